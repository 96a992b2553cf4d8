/*
 * Holds the fixed names used to find settings in the Cedar5.INI file: the file name, two section
 * names and the item keys read under them. The values, not the constant names, must match the INI
 * text, so a constant can be renamed freely but changing a value stops existing files from being
 * read. Database connection keys come in a regular pattern, while the directory and affinity mask
 * keys are plain single words.
 */
namespace C7mStrings
{
    internal static class DahsIniConstants
    {
        public const string cstrCedarIniFileName = "Cedar5.INI";
        /// <summary>
        /// The trailing pipe is part of the section name, so a lookup must pass this exact string
        /// and not just Dahs.
        /// </summary>
        public const string cstrIniFileSection_DahsX = "Dahs|";

        // .iniFile section: "Dahs|"
        public const string cstrIniFileItem_SiteID = "SiteID";
        public const string cstrIniFileItem_LanguageID = "LanguageID";
        public const string cstrIniFileItem_DahsComputerName = "DahsComputerName";
        public const string cstrIniFileItem_DahsDescription = "DahsDescription";
        /// <summary>
        /// The stored key is the short text HDR and not the constant's name, so searching an INI
        /// file for HDREnable finds nothing.
        /// </summary>
        public const string cstrIniFileItem_HDREnable = "HDR";
        public const string cstrIniFileItem_AutoOutputEnabled = "AutoOutputEnabled";
        /// <summary>
        /// The key text is TraceEnabled, which differs from the constant name; existing INI files
        /// stay readable only while this value is unchanged.
        /// </summary>
        public const string cstrIniFileItem_ExtraTraceMsgsEnabled = "TraceEnabled";
        public const string cstrIniFileItem_LogFlushEnabled = "LogFlushEnabled";
        public const string cstrIniFileItem_ReportsURL = "ReportsURL";
        public const string cstrIniFileItem_RedundantDasRole = "RedundantDasRole";
        public const string cstrIniFileItem_RedundantDasSyncStagingEnabled = "RedundantDasSyncStagingEnabled";
        public const string cstrIniFileItem_RedundantDasSyncCompareEnabled = "RedundantDasSyncCompareEnabled";
        /// <summary>
        /// This key spells DAS in capitals where its two neighbours use Das, and the value is kept
        /// exactly as written.
        /// </summary>
        public const string cstrIniFileItem_RedundantDASSyncMergeEnabled = "RedundantDASSyncMergeEnabled";
        public const string cstrIniFileItem_DRCurrentHealthTimeouts = "DRCurrentHealthTimeouts";

        /// <summary>
        /// Each database has a plain key and a Noninteractive key, the second formed by adding
        /// Noninteractive after the database name, for example SQLAlarms and
        /// SQLAlarmsNoninteractive.
        /// </summary>
        public const string cstrIniFileItem_SQLConnectionString_Alarms_ADO = "SQLAlarms";
        public const string cstrIniFileItem_SQLConnectionString_Config_ADO = "SQLConfig";
        public const string cstrIniFileItem_SQLConnectionString_Data_ADO = "SQLData";
        public const string cstrIniFileItem_SQLConnectionString_DataShortTerm_ADO = "SQLDataShortTerm";
        public const string cstrIniFileItem_SQLConnectionString_Realtime_ADO = "SQLRealtime";
        public const string cstrIniFileItem_SQLConnectionString_Breeze_ADO = "SQLBreeze";
        public const string cstrIniFileItem_SQLConnectionString_AlarmsNoninteractive_ADO = "SQLAlarmsNoninteractive";
        public const string cstrIniFileItem_SQLConnectionString_ConfigNoninteractive_ADO = "SQLConfigNoninteractive";
        public const string cstrIniFileItem_SQLConnectionString_DataNoninteractive_ADO = "SQLDataNoninteractive";
        public const string cstrIniFileItem_SQLConnectionString_DataShortTermNoninteractive_ADO = "SQLDataShortTermNoninteractive";
        public const string cstrIniFileItem_SQLConnectionString_RealtimeNoninteractive_ADO = "SQLRealtimeNoninteractive";
        public const string cstrIniFileItem_SQLConnectionString_BreezeNoninteractive_ADO = "SQLBreezeNoninteractive";

        /// <summary>
        /// This set repeats every key above with a .NET suffix, so each database has four keys in
        /// all, for example SQLData, SQLDataNoninteractive, SQLData.NET and
        /// SQLDataNoninteractive.NET.
        /// </summary>
        public const string cstrIniFileItem_SQLConnectionString_Alarms_DotNet = "SQLAlarms.NET";
        public const string cstrIniFileItem_SQLConnectionString_Config_DotNet = "SQLConfig.NET";
        public const string cstrIniFileItem_SQLConnectionString_Data_DotNet = "SQLData.NET";
        public const string cstrIniFileItem_SQLConnectionString_DataShortTerm_DotNet = "SQLDataShortTerm.NET";
        public const string cstrIniFileItem_SQLConnectionString_Realtime_DotNet = "SQLRealtime.NET";
        public const string cstrIniFileItem_SQLConnectionString_Breeze_DotNet = "SQLBreeze.NET";
        public const string cstrIniFileItem_SQLConnectionString_AlarmsNoninteractive_DotNet = "SQLAlarmsNoninteractive.NET";
        public const string cstrIniFileItem_SQLConnectionString_ConfigNoninteractive_DotNet = "SQLConfigNoninteractive.NET";
        public const string cstrIniFileItem_SQLConnectionString_DataNoninteractive_DotNet = "SQLDataNoninteractive.NET";
        public const string cstrIniFileItem_SQLConnectionString_DataShortTermNoninteractive_DotNet = "SQLDataShortTermNoninteractive.NET";
        public const string cstrIniFileItem_SQLConnectionString_RealtimeNoninteractive_DotNet = "SQLRealtimeNoninteractive.NET";
        public const string cstrIniFileItem_SQLConnectionString_BreezeNoninteractive_DotNet = "SQLBreezeNoninteractive.NET";

        /// <summary>
        /// The key text is BackupDir, without the Primary that appears in the constant name.
        /// </summary>
        public const string cstrIniFileItem_PrimaryBackupDir = "BackupDir";
        public const string cstrIniFileItem_CedarDir = "CedarDir";
        public const string cstrIniFileItem_LogsDir = "LogsDir";
        /// <summary>
        /// Unlike Dahs| this section name has no trailing pipe; the five short keys grouped after
        /// it name the entries inside this section.
        /// </summary>
        public const string cstrIniFileSection_AffinityMasks = "AffinityMasks";
        public const string cstrIniFileItem_AffinityMask_IOS = "IOS";
        public const string cstrIniFileItem_AffinityMask_DR = "DR";
        public const string cstrIniFileItem_AffinityMask_DM = "DM";
        public const string cstrIniFileItem_AffinityMask_RG = "RG";
        public const string cstrIniFileItem_AffinityMask_DBE = "DBE";
    }
}
