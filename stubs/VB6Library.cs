// Stand-in for CodeArchitects.VB6Library, the VB6 migration runtime: the attributes and the
// VB6Helpers members that C7mStrings calls, handed on to Microsoft.VisualBasic.
using System;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CodeArchitects.VB6Library
{
	[AttributeUsage(AttributeTargets.All)]
	public sealed class VB6AnnotationAttribute : Attribute
	{
		public bool GlobalClass { get; set; }
		public bool GeneratedOverload { get; set; }
		public object[] ParamDefaultValues { get; set; }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class VB6ObjectAttribute : Attribute
	{
		public VB6ObjectAttribute(string strProgID)
		{
			ProgID = strProgID;
		}
		public string ProgID { get; }
	}

	public static class VB6Helpers
	{
		public static readonly DateTime EmptyDate = DateTime.FromOADate(0);

		public static ErrObject Err => Information.Err();

		public static void SetError(Exception exc) => ProjectData.SetProjectError(exc);

		public static string Trim(string strValue) => Strings.Trim(strValue);

		public static string CStr(object varValue) => Conversions.ToString(varValue);

		public static int Len(string strValue) => Strings.Len(strValue);

		public static string Left(string strValue, int lngLength) => Strings.Left(strValue, lngLength);

		public static string Mid(string strValue, int lngStart) => Strings.Mid(strValue, lngStart);

		public static string Mid(string strValue, int lngStart, int lngLength) => Strings.Mid(strValue, lngStart, lngLength);

		public static int InstrRev(string strCheck, string strMatch, int lngStart, CompareMethod lngCompare) => Strings.InStrRev(strCheck, strMatch, lngStart, lngCompare);

		public static int StrComp(string strValue1, string strValue2, CompareMethod lngCompare) => Strings.StrComp(strValue1, strValue2, lngCompare);

		public static string Replace(string strValue, string strFind, string strReplacement, int lngStart, int lngCount, CompareMethod lngCompare) => Strings.Replace(strValue, strFind, strReplacement, lngStart, lngCount, lngCompare);

		public static string Format(object varValue, string strFormat) => Strings.Format(varValue, strFormat);

		public static string[] Split(string strValue, string strDelimiter, int lngLimit, CompareMethod lngCompare) => Strings.Split(strValue, strDelimiter, lngLimit, lngCompare);

		public static bool IsArray(object varValue) => Information.IsArray(varValue);

		public static int LBound(Array arrValue) => Information.LBound(arrValue);

		public static int UBound(Array arrValue) => Information.UBound(arrValue);

		public static MsgBoxResult MsgBox(string strPrompt, MsgBoxStyle lngButtons, string strTitle) => Interaction.MsgBox(strPrompt, lngButtons, strTitle);

		// There is no COM here: the ProgID names a loaded public class, as "WindowsInstaller.Installer".
		public static object CreateObject(string strProgID, string strServerName)
		{
			// strServerName is ignored here, whereas Visual Basic's CreateObject uses a server
			// name to create the object on that remote machine.
			Type objType = AppDomain.CurrentDomain.GetAssemblies()
				.Select(objAssembly => objAssembly.GetType(strProgID, false))
				.FirstOrDefault(objFound => objFound != null && objFound.IsPublic);
			if (objType == null)
				throw ProjectData.CreateProjectError(429);
			return Activator.CreateInstance(objType);
		}
	}
}
