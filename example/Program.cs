/*
 * Runs the C7mStrings library from the command line. It registers two Cedar products with the
 * installer and prints three release strings, the sizes of both bitmaps, the factory flag and the
 * DAHS entries read from the settings file. It then replaces the level 1 to 3 account lists with
 * the three arguments and prints the alarm log entries that this produced. Program is also the
 * message sink that CalranexSecurity reports failures to. Main ends by showing a Yes/No box and
 * printing the button chosen.
 */
using System;
using System.Collections.Generic;
using C7mDBIL;
using C7mMsgs;
using C7mShared;
using C7mStrings;
using Microsoft.VisualBasic;

namespace C7mStringsExample
{
	// Usage: C7mStringsExample.exe L1SidList L2SidList L3SidList
	internal class Program : IRaiseMsg
	{
		public void RaiseMsg(MsgTypeEnum lngMsgType, string strMsg)
		{
			Console.WriteLine("Message " + lngMsgType + ": " + strMsg);
		}

		private static void Main(string[] args)
		{
			// IRaiseMsg is an instance interface, so the static Main needs an instance to hand to
			// the library as its message sink.
			var objProgram = new Program();

			// These upgrade codes are the ones the tests use for Cedar and its support files, so
			// GetCedarReleaseNumber finds these products by them. The product codes only have to
			// differ, since adding the same product code again replaces the earlier product.
			new WindowsInstaller.Installer().AddProduct("{F596D504-00A5-4BE7-AFBC-A30830CE503C}", "{7D3F5A10-0001-4C1B-9E2A-000000000001}", new Dictionary<string, string> { ["InstalledProductName"] = "Cedar 7.2.15" });
			new WindowsInstaller.Installer().AddProduct("{735DE8F5-AB0D-11D6-A282-0050DA8379D9}", "{7D3F5A10-0002-4C1B-9E2A-000000000002}", new Dictionary<string, string> { ["InstalledProductName"] = "Cedar Support Files 7.2" });
			foreach (CedarReleaseEnum lngRelease in new[] { CedarReleaseEnum.CedarRelease_Short, CedarReleaseEnum.CedarRelease_Full, CedarReleaseEnum.CedarRelease_SupportFiles })
				Console.WriteLine(lngRelease + ": " + CalranexStringsMain.GetCedarReleaseNumber(objProgram, lngRelease));

			Console.WriteLine("Logo bitmap: " + CalranexStringsMain.LoadCedarBitmap(CedarBitmapEnum.CedarBitmap_Logo_256Color_60x61).Size);
			Console.WriteLine("Full bitmap: " + CalranexStringsMain.LoadCedarBitmap(CedarBitmapEnum.CedarBitmap_Full_256Color_310x140).Size);
			Console.WriteLine("Factory computer: " + CalranexStringsMain.IsFactoryComputer);

			DahsIniEntries objEntries = CalranexStringsMain.GetDahsIniEntries();
			Console.WriteLine("DAHS entries: " + objEntries.Count + ", not secondary: " + objEntries.CountOfNonSecondaryDahsEntries);
			foreach (DahsIniEntry objEntry in objEntries)
				Console.WriteLine("  DAHS " + objEntry.DahsID + ": " + objEntry.RedundantDasRole);

			var objDBIL = new CedarDBIL();
			var objSecurity = new CalranexSecurity();
			var objAI = new AccountInfo();
			// Only SIDs added here translate to an account name; any other SID translates to "".
			objAI.AddAccount("S-1-5-21-7-1001", "CEMS\\alice");
			objAI.AddAccount("S-1-5-21-7-1002", "CEMS\\bob");
			objSecurity.Init(objProgram, objDBIL, "SITE1");
			// args must hold three comma-separated lists; with fewer arguments, indexing args
			// throws IndexOutOfRangeException before SetSidsForPrivilegeLevels runs.
			Console.WriteLine("Account lists set: " + objSecurity.SetSidsForPrivilegeLevels(args[0], args[1], args[2], objAI));
			foreach (AlarmLogEntry objEntry in objDBIL.CedarDBAlarms.AlarmLog)
				Console.WriteLine("  Alarm log " + objEntry.Severity + " " + objEntry.Code + ": " + objEntry.Message);

			Console.WriteLine("Answer: " + CalranexStringsMain.AsyncMsgBox("Is the example done?", MsgBoxStyle.YesNo, "C7mStrings example"));
		}
	}
}
