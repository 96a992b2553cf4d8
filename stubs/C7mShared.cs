// Stand-in for C7mShared, the sibling library of shared helpers: the registry reader, Nz_, the
// XML helpers, and AccountInfo in place of Windows' account lookup, which this machine lacks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using C7mMsgs;

namespace C7mShared
{
	public static class VBMigration
	{
		private static readonly CUtil mobjCUtil = new CUtil();

		public static void DebugAssertDynamic(bool blnCondition) => Debug.Assert(blnCondition);

		public static CUtil GetCUtilInstance() => mobjCUtil;
	}

	public class CUtil
	{
		public readonly CUtilRegistry Registry = new CUtilRegistry();
	}

	public class CUtilRegistry
	{
		// strKey is "HKLM\..." or "HKCU\..."; a missing key or value gives strDefault.
		public string GetString(string strKey, string strValueName, string strDefault)
		{
			string strFullKey = strKey.StartsWith("HKLM\\", StringComparison.OrdinalIgnoreCase)
				? "HKEY_LOCAL_MACHINE" + strKey.Substring(4)
				: "HKEY_CURRENT_USER" + strKey.Substring(4);
			object varValue = Microsoft.Win32.Registry.GetValue(strFullKey, strValueName, null);
			return varValue == null ? strDefault : varValue.ToString();
		}
	}

	public static class UtilityFunctions
	{
		public static object Nz_(object varValue) => varValue == null || varValue is DBNull ? "" : varValue;
	}

	public static class UtilityXMLDOMFunctions
	{
		public static XmlDocument ParseXmlDocument(IRaiseMsg irm, string strXml)
		{
			var objDoc = new XmlDocument();
			try
			{
				objDoc.LoadXml(strXml);
				return objDoc;
			}
			catch (XmlException)
			{
				return null;
			}
		}

		public static void RemoveElements(XmlNode objNode, string strXpath)
		{
			foreach (XmlNode objFound in objNode.SelectNodes(strXpath).Cast<XmlNode>().ToList())
				objFound.ParentNode.RemoveChild(objFound);
		}

		public static XmlElement CreateElement(XmlNode objParent, string strName, string strText)
		{
			XmlElement objElement = objParent.OwnerDocument.CreateElement(strName);
			objElement.InnerText = strText;
			objParent.AppendChild(objElement);
			return objElement;
		}

		public static void SetAttributeText(XmlNode objNode, string strName, string strValue) => ((XmlElement)objNode).SetAttribute(strName, strValue);
	}

	public class AccountInfo
	{
		private readonly Dictionary<string, string> mcolNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public void AddAccount(string strSid, string strAccountName) => mcolNames[strSid] = strAccountName;

		public string TranslateSidToAccountName(string strSid) => mcolNames.TryGetValue(strSid, out string strName) ? strName : "";
	}
}
