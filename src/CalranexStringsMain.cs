/*
 * Static helpers in one global class: message and date prompts, release text built from the
 * Windows Installer COM object, bundled bitmaps, a registry flag, and parsing of DAHS entries from
 * an INI file in the Windows folder. Overloads marked as generated fill in trailing defaults and
 * forward to the longest form of the same method. GetDahsIniEntries fills a DahsIniEntries
 * collection through its internal Add, which keys each entry by DahsID. The class holds no fields,
 * so calls share no state and need no order.
 */
using System;
using CodeArchitects.VB6Library;
using C7mMsgs;

namespace C7mStrings
{
	[VB6AnnotationAttribute(GlobalClass = true), VB6ObjectAttribute("C7mStrings.CalranexStringsMain")]
	public static class CalranexStringsMain
	{
		[VB6AnnotationAttribute(GeneratedOverload = true)]
		public static Microsoft.VisualBasic.MsgBoxResult AsyncMsgBox(string Prompt, Microsoft.VisualBasic.MsgBoxStyle Buttons, string Title)
		{
			return AsyncMsgBox(Prompt, Buttons, Title, 0, false, 0);
		}
		[VB6AnnotationAttribute(GeneratedOverload = true)]
		public static Microsoft.VisualBasic.MsgBoxResult AsyncMsgBox(string Prompt, Microsoft.VisualBasic.MsgBoxStyle Buttons, string Title, int lngReserved)
		{
			return AsyncMsgBox(Prompt, Buttons, Title, lngReserved, false, 0);
		}
		[VB6AnnotationAttribute(GeneratedOverload = true)]
		public static Microsoft.VisualBasic.MsgBoxResult AsyncMsgBox(string Prompt, Microsoft.VisualBasic.MsgBoxStyle Buttons, string Title, int lngReserved, bool blnBeep)
		{
			return AsyncMsgBox(Prompt, Buttons, Title, lngReserved, blnBeep, 0);
		}
		[VB6AnnotationAttribute(ParamDefaultValues = new object[] { null, null, null, 0, false, 0 })]
		public static Microsoft.VisualBasic.MsgBoxResult AsyncMsgBox(string Prompt, Microsoft.VisualBasic.MsgBoxStyle Buttons, string Title, int lngReserved, bool blnBeep, int lngTimeout)
		{
			return VB6Helpers.MsgBox(Prompt, Buttons, Title);
		}
		public static void ShowCedarAboutBox(IRaiseMsg irm, string AppTitle)
		{
		}
		
		public static void ShowCedarSupportInfo(IRaiseMsg irm)
		{
			
		}
		[VB6AnnotationAttribute(GeneratedOverload = true)]
		public static System.DateTime GetDateFromUser(string Caption, System.DateTime InitialDate)
		{
			return GetDateFromUser(Caption, InitialDate, false, true, true);
		}
		[VB6AnnotationAttribute(GeneratedOverload = true)]
		public static System.DateTime GetDateFromUser(string Caption, System.DateTime InitialDate, bool GetDateOnly)
		{
			return GetDateFromUser(Caption, InitialDate, GetDateOnly, true, true);
		}
		[VB6AnnotationAttribute(GeneratedOverload = true)]
		public static System.DateTime GetDateFromUser(string Caption, System.DateTime InitialDate, bool GetDateOnly, bool GetMinutesAlso)
		{
			return GetDateFromUser(Caption, InitialDate, GetDateOnly, GetMinutesAlso, true);
		}
		[VB6AnnotationAttribute(ParamDefaultValues = new object[] { null, null, false, true, true })]
		public static System.DateTime GetDateFromUser(string Caption, System.DateTime InitialDate, bool GetDateOnly, bool GetMinutesAlso, bool DateCannotBeNull)
		{
			return VB6Helpers.EmptyDate;
		}
		
		public static System.DateTime GetTimeFromUser(string Caption, System.DateTime InitialTime, bool UserCancelled)
		{
			return VB6Helpers.EmptyDate;
		}
		
		public static string GetCedarReleaseNumber(IRaiseMsg irm, CedarReleaseEnum lngReleaseType)
		{
			var strReturn = default(string);
			dynamic objWindowsInstaller = null;
			string strNumber = default;
			int i = default;
			string strChar = default;
			int lngLastPeriod = default;
			
			// Placeholder text returned when the installer lookup yields a value that no parsing
			// branch replaces; Short and Full get the "Release " prefix below.
			switch (lngReleaseType)
			{
				case CedarReleaseEnum.CedarRelease_Short:
				case CedarReleaseEnum.CedarRelease_Full:
				case CedarReleaseEnum.CedarRelease_FullNoPrefix:
					strReturn = "??";
					break;
				case CedarReleaseEnum.CedarRelease_SupportFiles:
					strReturn = "S??";
					break;
				case CedarReleaseEnum.CedarRelease_Web:
					strReturn = "CedarWeb ??";
					break;
				default:
					strReturn = "??";
					break;
			}
			try
			{
				// The installer object is created late-bound. If creating it or the lookup throws,
				// the catch records and then clears the error and sets strNumber empty, so the
				// method returns an empty string.
				objWindowsInstaller = VB6Helpers.CreateObject("WindowsInstaller.Installer", "");
				// Each release type reads the installed product name for its own fixed code
				// string. Short, Full and FullNoPrefix share one code and differ only in how the
				// name is trimmed below.
				switch (lngReleaseType)
				{
					case CedarReleaseEnum.CedarRelease_Short:
					case CedarReleaseEnum.CedarRelease_Full:
					case CedarReleaseEnum.CedarRelease_FullNoPrefix:
						strNumber = WindowsInstallerFunctions.GetProductInfoForUpgradeCode(irm, objWindowsInstaller, "{F596D504-00A5-4BE7-AFBC-A30830CE503C}", ProductInfoEnum.InstalledProductName);
						break;
					case CedarReleaseEnum.CedarRelease_SupportFiles:
						strNumber = WindowsInstallerFunctions.GetProductInfoForUpgradeCode(irm, objWindowsInstaller, "{735DE8F5-AB0D-11D6-A282-0050DA8379D9}", ProductInfoEnum.InstalledProductName);
						break;
					case CedarReleaseEnum.CedarRelease_Web:
						strNumber = WindowsInstallerFunctions.GetProductInfoForUpgradeCode(irm, objWindowsInstaller, "{454E039F-D4FF-4006-9A0F-06B1B935DBDF}", ProductInfoEnum.InstalledProductName);
						break;
				}
				
			}
			catch (Exception exc)
			{
				VB6Helpers.SetError(exc);
				
				VB6Helpers.Err.Clear();
				strNumber = "";
			}
			
			// Drops the reference to the COM object once the name has been read; the parsing below
			// does not need it.
			objWindowsInstaller = null;
			// An empty name means no product was found or the lookup failed, so the caller gets an
			// empty string rather than the placeholder text.
			if (VB6Helpers.Len(strNumber) == 0)
			{
				return "";
			}
			switch (lngReleaseType)
			{
				case CedarReleaseEnum.CedarRelease_SupportFiles:
				case CedarReleaseEnum.CedarRelease_Web:
					strReturn = strNumber;
					break;
				case CedarReleaseEnum.CedarRelease_Short:
				case CedarReleaseEnum.CedarRelease_Full:
				case CedarReleaseEnum.CedarRelease_FullNoPrefix:
					// Keeps the text from the first digit onward. For a name "Cedar 5.2.1" the
					// first digit is at position 7, so strReturn becomes "5.2.1". A name with no
					// digit leaves the placeholder in strReturn.
					for (i = 1; i <= VB6Helpers.Len(strNumber); i++)
					{
						strChar = VB6Helpers.Mid(strNumber, i, 1);
						if (strChar == "0" || strChar == "1" || strChar == "2" || strChar == "3" || strChar == "4" || strChar == "5" || strChar == "6" || strChar == "7" || strChar == "8" || strChar == "9")
						{
							strReturn = VB6Helpers.Mid(strNumber, i);
							break;
						}
					}
					// Short cuts at the last period. For "5.2.1" InstrRev returns 4 and Left keeps
					// 3 characters, giving "5.2". Text with no period is kept whole.
					if (lngReleaseType == CedarReleaseEnum.CedarRelease_Short)
					{
						lngLastPeriod = VB6Helpers.InstrRev(strReturn, ".", -1, Microsoft.VisualBasic.CompareMethod.Binary);
						if (lngLastPeriod != 0)
						{
							strReturn = VB6Helpers.Left(strReturn, lngLastPeriod - 1);
						}
					}
					// Short and Full gain the prefix, giving "Release 5.2" or "Release 5.2.1".
					// FullNoPrefix returns the bare number "5.2.1".
					if (lngReleaseType != CedarReleaseEnum.CedarRelease_FullNoPrefix)
					{
						strReturn = "Release " + strReturn;
					}
					break;
			}
			
			// Clears any error state so the caller sees none after a successful call.
			VB6Helpers.Err.Clear();
			return strReturn;
		}
		
		public static System.Drawing.Image LoadCedarBitmap(CedarBitmapEnum BitmapID)
		{
			
			// Only two IDs map to embedded resources; any other value falls through and returns
			// null.
			switch (BitmapID)
			{
				case CedarBitmapEnum.CedarBitmap_Logo_256Color_60x61:
					return Properties.Resources.bmp101;
				case CedarBitmapEnum.CedarBitmap_Full_256Color_310x140:
					return Properties.Resources.bmp102;
			}
			
			return null;
		}
		public static bool IsFactoryComputer
		{
			get
			{
				// The flag is true only when the value is exactly "1"; a missing value reads as
				// "0". HKLM is read first, and HKCU is checked only when HKLM does not give "1",
				// so either hive can set the flag.
				bool blnFactory = C7mShared.VBMigration.GetCUtilInstance().Registry.GetString("HKLM\\Software\\Calranex", "Factory", "0") == "1";
				if (!blnFactory)
				{
					blnFactory = C7mShared.VBMigration.GetCUtilInstance().Registry.GetString("HKCU\\Software\\Calranex", "Factory", "0") == "1";
				}
				
				return blnFactory;
			}
		}
		
		/// <summary>
		/// Reads the "Dahs|" sections of Cedar5.INI in the Windows folder, one entry per section;
		/// section and key names are compared without case, and no file gives an empty list.
		/// </summary>
		public static DahsIniEntries GetDahsIniEntries()
		{
			var objEntries = new DahsIniEntries();
			DahsIniEntry objEntry = null;
			// The INI path is fixed to the Windows folder. The length of the section prefix is
			// taken once so each section name can be split into prefix and numeric ID.
			string strFileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), DahsIniConstants.cstrCedarIniFileName);
			int lngSectionLength = VB6Helpers.Len(DahsIniConstants.cstrIniFileSection_DahsX);
			
			if (!System.IO.File.Exists(strFileName))
			{
				return objEntries;
			}
			foreach (string strFileLine in System.IO.File.ReadAllLines(strFileName))
			{
				// Lines are trimmed first, so indented headers and keys are still recognised.
				string strLine = VB6Helpers.Trim(strFileLine);
				int lngEquals = strLine.IndexOf('=');
				if (VB6Helpers.Left(strLine, 1) == "[")
				{
					// Every new section resets objEntry. Keys in sections that are not DAHS
					// sections, and keys before the first section, are therefore ignored.
					string strSection = VB6Helpers.Trim(strLine.Trim('[', ']'));
					objEntry = null;
					if (VB6Helpers.StrComp(VB6Helpers.Left(strSection, lngSectionLength), DahsIniConstants.cstrIniFileSection_DahsX, Microsoft.VisualBasic.CompareMethod.Text) == 0)
					{
						// The text after the prefix must parse as an int, or int.Parse throws. A
						// repeated ID throws from the SortedList inside Add.
						objEntry = objEntries.Add(new DahsIniEntry { DahsID = int.Parse(VB6Helpers.Mid(strSection, lngSectionLength + 1)) });
					}
				}
				else if (objEntry != null && lngEquals > 0 && VB6Helpers.StrComp(VB6Helpers.Trim(VB6Helpers.Left(strLine, lngEquals)), DahsIniConstants.cstrIniFileItem_RedundantDasRole, Microsoft.VisualBasic.CompareMethod.Text) == 0)
				{
					// lngEquals is a 0-based index while Mid is 1-based, so lngEquals + 2 starts
					// just after the '='. For "RedundantDasRole=2" IndexOf gives 16 and Mid from
					// 18 yields "2". lngEquals > 0 in the test above rejects a line with an empty
					// key.
					objEntry.RedundantDasRole = (RedundantDasRoleEnum)int.Parse(VB6Helpers.Mid(strLine, lngEquals + 2));
				}
			}
			return objEntries;
		}
		
		[Obsolete("Use C7mCommonUI.DasSelector.GetDahsIDFromUser instead.")]
		public static bool GetDahsIDFromUser(int lngInitialDahsID, ref int lngUserSelectedDahsID)
		{
			// Each overload forwards to GetDahsIDFromUser4. The missing arguments default to
			// ignoring entries with blank connection strings and to allowing secondary and remote
			// DAS.
			return GetDahsIDFromUser4(lngInitialDahsID, ref lngUserSelectedDahsID, DahsEntryOptionsEnum.IgnoreEntriesWithBlankConnStrings, true, true);
		}
		[Obsolete("Use C7mCommonUI.DasSelector.GetDahsIDFromUser instead.")]
		public static bool GetDahsIDFromUser2(int lngInitialDahsID, ref int lngUserSelectedDahsID, DahsEntryOptionsEnum lngConnStringOption)
		{
			return GetDahsIDFromUser4(lngInitialDahsID, ref lngUserSelectedDahsID, lngConnStringOption, true, true);
		}
		[Obsolete("Use C7mCommonUI.DasSelector.GetDahsIDFromUser instead.")]
		public static bool GetDahsIDFromUser3(int lngInitialDahsID, ref int lngUserSelectedDahsID, DahsEntryOptionsEnum lngConnStringOption, bool blnAllowSecondaryDas)
		{
			return GetDahsIDFromUser4(lngInitialDahsID, ref lngUserSelectedDahsID, lngConnStringOption, blnAllowSecondaryDas, true);
		}
		[Obsolete("Use C7mCommonUI.DasSelector.GetDahsIDFromUser instead.")]
		public static bool GetDahsIDFromUser4(int lngInitialDahsID, ref int lngUserSelectedDahsID, DahsEntryOptionsEnum lngConnStringOption, bool blnAllowSecondaryDas, bool blnAllowRemoteDas)
		{
			try
			{
				lngUserSelectedDahsID = lngInitialDahsID;
				return false;
			}
			catch (Exception exc)
			{
				VB6Helpers.SetError(exc);
				return false;
			}
		}
		
	}
}
