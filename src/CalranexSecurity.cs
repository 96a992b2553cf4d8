/*
 * Replaces the account identifiers stored for one of three privilege levels inside a single XML
 * document kept as a site configuration lookup value. The stored text is decoded and parsed; when
 * none exists a fresh root is created. The level's old elements are read into a list, removed and
 * rebuilt from a comma-separated input, with a display name for SID-form entries. Only when the
 * rebuilt list differs is a History element appended, the document encoded and saved, and two
 * security alarm-log entries written.
 */
using System;
using System.Xml;
using Microsoft.VisualBasic;
using CodeArchitects.VB6Library;
using C7mShared;
using C7mDBIL;

namespace C7mStrings
{
    public partial class CalranexSecurity
    {
        /// <summary>
        /// strSidList is a comma-separated list and objAI resolves account names; when objAI is
        /// null, entries are stored without a name attribute.
        /// </summary>
        private bool SetSidsForOnePrivilegeLevel(PrivilegeLevelEnum lngPrivLevel, string strSidList, dynamic objAI)
        {
            bool bnChanged = default;
            var strMsg = "";
            string strComment = "";
            string strLevelXpath = "";
            string strLevelNode = "";
            string strXml = "";
            XmlDocument objDoc = default;
            XmlNode objNewChildNode = default;
            string strExistingSidList = "";
            string strStoredData = default;
            string strNewSidList = "";
            string uName;

            bool functionReturnValue = false;
            try
            {

                C7mShared.VBMigration.DebugAssertDynamic(objAI != null);

                // This guard already rejects other levels, so the switch default below is not
                // reached by any value that passes here.
                if (lngPrivLevel != PrivilegeLevelEnum.PrivLevel_1 && lngPrivLevel != PrivilegeLevelEnum.PrivLevel_2 && lngPrivLevel != PrivilegeLevelEnum.PrivLevel_3High)
                {
                    RaiseMsg(C7mMsgs.MsgTypeEnum.gmeCrit, "Invalid privilege level [STR-0124]");
                    return functionReturnValue;
                }

                // The same user name fills the alarm comment and the History "by" attribute.
                uName = mobjDBIL.CedarDBConfig.GetUserName(mstrSiteID);

                switch (lngPrivLevel)
                {
                    case PrivilegeLevelEnum.PrivLevel_1:
                        {
                            strLevelXpath = "/*/L1";
                            strLevelNode = "L1";
                            strComment = "Account list for CeDAR Level 1 was changed by '$username$'";
                            break;
                        }

                    case PrivilegeLevelEnum.PrivLevel_2:
                        {
                            strLevelXpath = "/*/L2";
                            strLevelNode = "L2";
                            strComment = "Account list for CeDAR Level 2 was changed by '$username$'";
                            break;
                        }

                    case PrivilegeLevelEnum.PrivLevel_3High:
                        {
                            strLevelXpath = "/*/L3";
                            strLevelNode = "L3";
                            strComment = "Account list for CeDAR Level 3 was changed by '$username$'";
                            break;
                        }

                    default:
                        {
                            RaiseMsg(C7mMsgs.MsgTypeEnum.gmeCrit, "Invalid privilege level [STR-0125]");
                            return functionReturnValue;
                        }
                }

                // Start 1 and count -1 replace every occurrence of the placeholder.
                strComment = VB6Helpers.Replace(strComment, "$username$", uName, 1, -1, CompareMethod.Binary);

                // All three levels and their history share this one lookup item, so every write
                // rewrites the whole document.
                strStoredData = VB6Helpers.Trim(VB6Helpers.CStr(UtilityFunctions.Nz_(mobjDBIL.CedarDBConfig.LookupCache.GetLookupRecord(mstrSiteID, ConfigTableEnum.LT_ConfigVol, "C5LOOKUP", cstrSecurityLevelSidsItemName, "").ItemValue)));
                if (VB6Helpers.Len(strStoredData) != 0)
                {
                    strXml = VB6Helpers.Trim(Deobfuscate(strStoredData));
                    objDoc = UtilityXMLDOMFunctions.ParseXmlDocument(this, strXml);
                    if (objDoc is null)
                        RaiseMsg(C7mMsgs.MsgTypeEnum.gmeCrit, "Can't parse XML [STR-0126]");
                }
                // With nothing stored, a root holding only a creation timestamp comment is used,
                // so the first call for any level starts from an empty list.
                if (VB6Helpers.Len(strXml) == 0)
                    strXml = "<root>" + " <!--Created " + VB6Helpers.Format(DateTime.Now, "yyyy-MM-dd HH:mm:ss") + "-->" + " </root>";
                objDoc = UtilityXMLDOMFunctions.ParseXmlDocument(this, strXml);

                strExistingSidList = GetSidsForPrivilegeLevels_GetSidList(objDoc, strLevelXpath);

                // Only this level's elements are removed; the other levels and earlier History
                // elements stay, so history grows with each change.
                UtilityXMLDOMFunctions.RemoveElements(objDoc.DocumentElement, strLevelXpath);

                // Entries are not trimmed or de-duplicated: for "S-1,,S-2" the empty middle entry
                // is skipped, and a repeated identifier produces two elements.
                dynamic ids = VB6Helpers.Split(strSidList, ",", -1, CompareMethod.Binary);
                int i = 0;
                if (ids != null && VB6Helpers.IsArray(ids))
                {
                    for (i = VB6Helpers.LBound(ids); i <= VB6Helpers.UBound(ids); i++)
                    {
                        string sid = VB6Helpers.CStr(ids[i]);
                        if (VB6Helpers.Len(sid) != 0)
                        {
                            // add new element
                            objNewChildNode = UtilityXMLDOMFunctions.CreateElement(objDoc.DocumentElement, strLevelNode, sid);

                            // A name is looked up only for entries beginning exactly with "S-"; an
                            // entry such as " S-1" with a leading space is stored without one.
                            if (objNewChildNode is object && objAI != null && VB6Helpers.Left(sid, 2) == "S-")
                            {
                                UtilityXMLDOMFunctions.SetAttributeText(objNewChildNode, "name", VB6Helpers.CStr(objAI.TranslateSidToAccountName(sid)));
                            }
                        }
                    }
                }
                // save as new xml

                strNewSidList = GetSidsForPrivilegeLevels_GetSidList(objDoc, strLevelXpath);

                // Binary comparison is case-sensitive, so identifiers differing only in letter
                // case count as a change.
                if (VB6Helpers.StrComp(strExistingSidList, strNewSidList, CompareMethod.Binary) != 0)
                {
                    bnChanged = true;

                    // This text is built before the document is saved, but it is written to the
                    // alarm log only after a successful save.
                    strMsg = "Changed " + strLevelNode + " SID list " + VB6Helpers.Format(DateTime.Now, "yyyy-MM-dd HH:mm:ss") + ": original=\"" + strExistingSidList + "\" new=\"" + strNewSidList + "\"";

                    // add history entry too
                    var objHistoryNode = UtilityXMLDOMFunctions.CreateElement(objDoc.DocumentElement, "History", "");
                    UtilityXMLDOMFunctions.SetAttributeText(objHistoryNode, "level", strLevelNode);
                    UtilityXMLDOMFunctions.SetAttributeText(objHistoryNode, "tstamp", VB6Helpers.Format(DateTime.Now, "yyyy-MM-dd HH:mm:ss"));
                    UtilityXMLDOMFunctions.SetAttributeText(objHistoryNode, "old", strExistingSidList);
                    UtilityXMLDOMFunctions.SetAttributeText(objHistoryNode, "new", strNewSidList);
                    UtilityXMLDOMFunctions.SetAttributeText(objHistoryNode, "by", uName);
                }

                // When nothing changed, nothing is saved or logged and the method still returns
                // true.
                if (bnChanged)
                {
                    strStoredData = Obfuscate(objDoc.OuterXml);

                    // If the save fails, a critical message is raised and the method returns false
                    // without writing the alarm-log entries below.
                    if (!mobjDBIL.CedarDBConfig.SaveLookupValue3(mstrSiteID, ConfigTableEnum.LT_ConfigVol, "C5LOOKUP", cstrSecurityLevelSidsItemName, strStoredData, "", true, true))
                    {
                        RaiseMsg(C7mMsgs.MsgTypeEnum.gmeCrit, "Can't save XML [STR-0127]");
                        return functionReturnValue;
                    }


                    // The first entry carries the old and new lists at clear severity; the second
                    // carries the user comment at minor severity.
                    mobjDBIL.CedarDBAlarms.WriteStrToAlarmLog(mstrSiteID, DateTime.Now, strMsg, "SECURITY", AlarmSeverityEnum.SeverityClear, "", "STR-0128");
                    mobjDBIL.CedarDBAlarms.WriteStrToAlarmLog(mstrSiteID, DateTime.Now, strComment, "SECURITY", AlarmSeverityEnum.SeverityMinor, "", "STR-0144");
                }
                // True means the method ran without an exception, whether or not anything changed.
                // Invalid levels, failed saves and exceptions return false.
                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                // Any exception, including a null document after a failed parse, ends here and
                // yields false.
                VB6Helpers.SetError(ex);
                RaiseMsg(C7mMsgs.MsgTypeEnum.gmeCrit, "STR-0129: " + VB6Helpers.CStr(VB6Helpers.Err.Number) + ", " + VB6Helpers.Err.Description);
                return functionReturnValue;
            }

            return functionReturnValue;
        }
    }
}
