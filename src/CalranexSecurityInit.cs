/*
 * Holds what CalranexSecurity's privilege-level methods work from: the message sink, the data
 * layer and the site ID, all set by Init. It sets the account lists of levels 1, 2 and 3 in turn.
 * RaiseMsg forwards to the stored sink, so it throws NullReferenceException until Init has run.
 * Stored lists are XML kept as UTF-8 Base64 text.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using CodeArchitects.VB6Library;
using C7mMsgs;
using C7mDBIL;

namespace C7mStrings
{
    [VB6ObjectAttribute("C7mStrings.CalranexSecurity")]
    public partial class CalranexSecurity : IRaiseMsg
    {
        /// <summary>
        /// The C5LOOKUP item that holds the obfuscated security XML.
        /// </summary>
        internal const string cstrSecurityLevelSidsItemName = "SecurityLevelSids";

        private IRaiseMsg mobjRaiseMsg;
        private CedarDBIL mobjDBIL;
        /// <summary>
        /// Stays "" until Init supplies the site.
        /// </summary>
        private string mstrSiteID = "";

        public void Init(IRaiseMsg irm, CedarDBIL objDBIL, string strSiteID)
        {
            mobjRaiseMsg = irm;
            mobjDBIL = objDBIL;
            mstrSiteID = strSiteID;
        }

        public void RaiseMsg(MsgTypeEnum lngMsgType, string strMsg)
        {
            mobjRaiseMsg.RaiseMsg(lngMsgType, strMsg);
        }

        /// <summary>
        /// Replaces the account lists of levels 1, 2 and 3; stops at the first level that fails.
        /// </summary>
        public bool SetSidsForPrivilegeLevels(string strL1SidList, string strL2SidList, string strL3SidList, dynamic objAI)
        {
            // The third list goes to PrivLevel_3High, the level that the alarm log calls Level 3.
            return SetSidsForOnePrivilegeLevel(PrivilegeLevelEnum.PrivLevel_1, strL1SidList, objAI)
                && SetSidsForOnePrivilegeLevel(PrivilegeLevelEnum.PrivLevel_2, strL2SidList, objAI)
                && SetSidsForOnePrivilegeLevel(PrivilegeLevelEnum.PrivLevel_3High, strL3SidList, objAI);
        }

        /// <summary>
        /// Joins the text of every node the XPath selects: nodes "S-1" and "S-2" give "S-1,S-2",
        /// and no match gives "".
        /// </summary>
        private static string GetSidsForPrivilegeLevels_GetSidList(XmlDocument objDoc, string strXpath)
        {
            var colSids = new List<string>();
            foreach (XmlNode objNode in objDoc.SelectNodes(strXpath))
                colSids.Add(objNode.InnerText);
            return string.Join(",", colSids);
        }

        private static string Obfuscate(string strText)
        {
            return System.Convert.ToBase64String(Encoding.UTF8.GetBytes(strText));
        }

        private static string Deobfuscate(string strData)
        {
            // FromBase64String throws FormatException on text that is not valid Base64.
            return Encoding.UTF8.GetString(System.Convert.FromBase64String(strData));
        }
    }
}
