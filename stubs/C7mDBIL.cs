// Stand-in for C7mDBIL, the Cedar data layer, kept in memory: lookup values and the alarm log.
using System;
using System.Collections.Generic;

namespace C7mDBIL
{
	public enum ConfigTableEnum
	{
		LT_ConfigVol
	}

	public enum AlarmSeverityEnum
	{
		SeverityClear,
		SeverityMinor
	}

	public class CedarDBIL
	{
		public CedarDBConfig CedarDBConfig = new CedarDBConfig();
		public readonly CedarDBAlarms CedarDBAlarms = new CedarDBAlarms();
	}

	public class CedarDBConfig
	{
		public readonly LookupCache LookupCache = new LookupCache();

		public string GetUserName(string strSiteID) => Environment.UserName;

		public virtual bool SaveLookupValue3(string strSiteID, ConfigTableEnum lngTable, string strTableName, string strItemName, object varValue, string strComment, bool blnOption1, bool blnOption2)
		{
			LookupCache.mcolValues[LookupCache.Key(strSiteID, lngTable, strTableName, strItemName)] = varValue;
			return true;
		}
	}

	public class LookupCache
	{
		internal readonly Dictionary<string, object> mcolValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		internal static string Key(string strSiteID, ConfigTableEnum lngTable, string strTableName, string strItemName) => strSiteID + "|" + lngTable + "|" + strTableName + "|" + strItemName;

		public LookupRecord GetLookupRecord(string strSiteID, ConfigTableEnum lngTable, string strTableName, string strItemName, object varDefault)
		{
			return new LookupRecord { ItemValue = mcolValues.TryGetValue(Key(strSiteID, lngTable, strTableName, strItemName), out object varValue) ? varValue : varDefault };
		}
	}

	public class LookupRecord
	{
		public object ItemValue;
	}

	public class AlarmLogEntry
	{
		public string SiteID;
		public DateTime Time;
		public string Message;
		public string Source;
		public AlarmSeverityEnum Severity;
		public string Code;
	}

	public class CedarDBAlarms
	{
		public readonly List<AlarmLogEntry> AlarmLog = new List<AlarmLogEntry>();

		public void WriteStrToAlarmLog(string strSiteID, DateTime dtmTime, string strMsg, string strSource, AlarmSeverityEnum lngSeverity, string strDetail, string strCode)
		{
			AlarmLog.Add(new AlarmLogEntry { SiteID = strSiteID, Time = dtmTime, Message = strMsg, Source = strSource, Severity = lngSeverity, Code = strCode });
		}
	}
}
