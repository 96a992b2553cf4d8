/*
 * Checks CalranexSecurity.SetSidsForPrivilegeLevels against the in-memory data layer. A changed
 * list must be saved and logged once, an unreadable stored value must stop the call, and a failed
 * save must stop it before any alarm entry is written. xUnit makes a new instance for each test,
 * so the data layer, account map and message list start empty every time. The class is its own
 * message sink and records each message as its type followed by its text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C7mDBIL;
using C7mMsgs;
using C7mShared;
using Xunit;

namespace C7mStrings.Tests
{
	public class CalranexSecurityTests : IRaiseMsg
	{
		private readonly List<string> mcolMessages = new List<string>();
		private readonly CedarDBIL mobjDBIL = new CedarDBIL();
		private readonly CalranexSecurity mobjSecurity = new CalranexSecurity();
		private readonly AccountInfo mobjAI = new AccountInfo();

		public CalranexSecurityTests()
		{
			mobjSecurity.Init(this, mobjDBIL, "SITE1");
		}

		void IRaiseMsg.RaiseMsg(MsgTypeEnum lngMsgType, string strMsg)
		{
			mcolMessages.Add(lngMsgType + " " + strMsg);
		}

		private class FailingConfig : CedarDBConfig
		{
			/// <summary>
			/// Reports every save as failed without storing anything.
			/// </summary>
			public override bool SaveLookupValue3(string strSiteID, ConfigTableEnum lngTable, string strTableName, string strItemName, object varValue, string strComment, bool blnOption1, bool blnOption2) => false;
		}

		[Fact]
		public void ChangedListsAreSavedAndLoggedOnce()
		{
			mobjAI.AddAccount("S-1-5-21-7-1001", "CEMS\\alice");
			// The log messages name the user that the data layer reports, so the expected text is
			// built from the same call.
			string strUser = mobjDBIL.CedarDBConfig.GetUserName("SITE1");

			// The L1 list comes back as "S-1-5-21-7-1001,S-1-5-21-7-1002", with its empty items
			// dropped. L2 is empty both before and after, so only L1 and L3 change. Each changed
			// level gives two entries: a SeverityClear detail line and then a SeverityMinor
			// notice.
			Assert.True(mobjSecurity.SetSidsForPrivilegeLevels("S-1-5-21-7-1001,,S-1-5-21-7-1002,", "", "OPERATOR", mobjAI));

			List<AlarmLogEntry> colLog = mobjDBIL.CedarDBAlarms.AlarmLog;
			Assert.Equal(4, colLog.Count);
			Assert.Equal(AlarmSeverityEnum.SeverityClear, colLog[0].Severity);
			Assert.Contains("Changed L1 SID list", colLog[0].Message);
			Assert.EndsWith("original=\"\" new=\"S-1-5-21-7-1001,S-1-5-21-7-1002\"", colLog[0].Message);
			Assert.Equal(AlarmSeverityEnum.SeverityMinor, colLog[1].Severity);
			Assert.Equal("Account list for CeDAR Level 1 was changed by '" + strUser + "'", colLog[1].Message);
			Assert.EndsWith("original=\"\" new=\"OPERATOR\"", colLog[2].Message);
			Assert.Equal("Account list for CeDAR Level 3 was changed by '" + strUser + "'", colLog[3].Message);
			Assert.Empty(mcolMessages);

			// Sending the same lists a second time changes nothing, so no new log entries are
			// written.
			Assert.True(mobjSecurity.SetSidsForPrivilegeLevels("S-1-5-21-7-1001,,S-1-5-21-7-1002,", "", "OPERATOR", mobjAI));
			Assert.Equal(4, colLog.Count);
		}

		[Fact]
		public void UnreadableStoredListFails()
		{
			// Stores the Base64 of unclosed XML under the item that CalranexSecurity reads, so
			// parsing the stored value fails.
			mobjDBIL.CedarDBConfig.SaveLookupValue3("SITE1", ConfigTableEnum.LT_ConfigVol, "C5LOOKUP", CalranexSecurity.cstrSecurityLevelSidsItemName, Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("<root><L1>")), "", true, true);

			Assert.False(mobjSecurity.SetSidsForPrivilegeLevels("S-1-5-21-7-1001", "", "", mobjAI));
			Assert.Contains("gmeCrit Can't parse XML [STR-0126]", mcolMessages);
		}

		[Fact]
		public void FailedSaveFailsWithoutAlarmLogEntries()
		{
			// Every save now fails, so level 1 returns false and the && chain never reaches levels
			// 2 and 3, which leaves exactly one message.
			mobjDBIL.CedarDBConfig = new FailingConfig();

			Assert.False(mobjSecurity.SetSidsForPrivilegeLevels("S-1-5-21-7-1001", "", "", mobjAI));
			Assert.Equal(new[] { "gmeCrit Can't save XML [STR-0127]" }, mcolMessages);
			Assert.Empty(mobjDBIL.CedarDBAlarms.AlarmLog);
		}
	}
}
