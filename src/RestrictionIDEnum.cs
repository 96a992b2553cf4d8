/*
 * Restriction identifiers with explicit, gapped values, where each prefix keeps to its own range,
 * such as DBE in 301 to 399 and RG in 402 to 407.
 */
using CodeArchitects.VB6Library;

namespace C7mStrings
{
	[VB6ObjectAttribute("C7mStrings.RestrictionIDEnum")]
	public enum RestrictionIDEnum
	{
		RID_DM_ChangeAutoCalSetup = 203,
		RID_DM_ChangeGlobalOptions = 204,
		RID_DM_ChangePerUserOptions = 205,
		RID_DR_CloseManualConfirmation = 231,
		RID_DM_ResetAlarmsManualConfirmation = 233,
		RID_IOSW_EnterDebugMode = 250,
		RID_IOSW_EraseHDR = 251,
		RID_DBE_EditNewOccurs = 301,
		RID_DBE_EditAllOccurs = 302,
		RID_DBE_RebuildOccurs = 303,
		RID_DBE_EditDataValues = 304,
		RID_DBE_RebuildDataValues = 305,
		RID_DBE_ChangeAnalyzerInfo = 306,
		RID_DBE_EditCGALinearity = 307,
		RID_DBE_BackupOrRestoreDataDB = 308,
		/// <summary>
		/// No member uses 310 or 311. A new member should take a free number, because a duplicate
		/// value would make two names compare equal.
		/// </summary>
		RID_DBE_PurgeDataDB = 309 ,
		RID_DBE_EditShortAvgData = 312,
		RID_DBE_OpenSecurityForm = 398,
		RID_DBE_UseCalranexMenu = 399,
		RID_RG_SetupAutoReports = 402,
		RID_RG_CreateModifyCalranexReports = 403,
		RID_RG_CreateModifyUserReports = 404,
		RID_RG_ChangeFirstCemsDate = 405,
		RID_RG_ChangeGlobalOptions = 406,
        RID_RG_ChangePerUserOptions = 407
    }
}
