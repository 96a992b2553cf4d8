/*
 * Tests the static CalranexStringsMain helpers against the installer product table, the registry,
 * the embedded bitmaps, a live message box and a settings file in a temporary folder. Installer
 * products are kept in a static table for the whole process, so a later Install with the same
 * product code overwrites the earlier product. The registry test and the folder test restore what
 * they change in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xunit;
using C7mStrings;

namespace C7mStrings.Tests
{
	public class CalranexStringsMainTests
	{
		private static void Install(string strUpgradeCode, string strProductCode, string strName)
		{
			new WindowsInstaller.Installer().AddProduct(strUpgradeCode, strProductCode, new Dictionary<string, string> { ["InstalledProductName"] = strName });
		}

		[Fact]
		public void ReleaseNumbersComeFromTheInstalledProducts()
		{
			// No test in this class has installed anything under the web upgrade code yet, so the
			// web release is empty.
			Assert.Equal("", CalranexStringsMain.GetCedarReleaseNumber(null, CedarReleaseEnum.CedarRelease_Web));

			Install("{F596D504-00A5-4BE7-AFBC-A30830CE503C}", "{P-CEDAR}", "Cedar 7.2.15");
			Install("{735DE8F5-AB0D-11D6-A282-0050DA8379D9}", "{P-SUPPORT}", "Cedar Support Files 7.2");
			Install("{454E039F-D4FF-4006-9A0F-06B1B935DBDF}", "{P-WEB}", "CedarWeb 7.2.3");
			// All of these come from "Cedar 7.2.15". Short keeps 7.2 with the "Release " prefix,
			// Full keeps 7.2.15 with the prefix, and FullNoPrefix drops the prefix. SupportFiles
			// and Web give the product name whole.
			Assert.Equal("Release 7.2", CalranexStringsMain.GetCedarReleaseNumber(null, CedarReleaseEnum.CedarRelease_Short));
			Assert.Equal("Release 7.2.15", CalranexStringsMain.GetCedarReleaseNumber(null, CedarReleaseEnum.CedarRelease_Full));
			Assert.Equal("7.2.15", CalranexStringsMain.GetCedarReleaseNumber(null, CedarReleaseEnum.CedarRelease_FullNoPrefix));
			Assert.Equal("Cedar Support Files 7.2", CalranexStringsMain.GetCedarReleaseNumber(null, CedarReleaseEnum.CedarRelease_SupportFiles));
			Assert.Equal("CedarWeb 7.2.3", CalranexStringsMain.GetCedarReleaseNumber(null, CedarReleaseEnum.CedarRelease_Web));

			// Reinstalling under the same product code replaces the name, and a name with no
			// version number gives "Release ??".
			Install("{F596D504-00A5-4BE7-AFBC-A30830CE503C}", "{P-CEDAR}", "Cedar");
			Assert.Equal("Release ??", CalranexStringsMain.GetCedarReleaseNumber(null, CedarReleaseEnum.CedarRelease_Full));
		}

		[Fact]
		public void LoadCedarBitmapGivesTheTwoLogos()
		{
			Assert.Equal(new System.Drawing.Size(60, 61), CalranexStringsMain.LoadCedarBitmap(CedarBitmapEnum.CedarBitmap_Logo_256Color_60x61).Size);
			Assert.Equal(new System.Drawing.Size(310, 140), CalranexStringsMain.LoadCedarBitmap(CedarBitmapEnum.CedarBitmap_Full_256Color_310x140).Size);
			// A value outside the enum gives null instead of throwing.
			Assert.Null(CalranexStringsMain.LoadCedarBitmap((CedarBitmapEnum)103));
		}

		[Fact]
		public void IsFactoryComputerReadsTheFactoryValue()
		{
			const string cstrKey = "HKEY_CURRENT_USER\\Software\\Calranex";
			try
			{
				// The flag follows the Factory value under this key: "1" gives true and "0" gives
				// false.
				Microsoft.Win32.Registry.SetValue(cstrKey, "Factory", "1");
				Assert.True(CalranexStringsMain.IsFactoryComputer);
				Microsoft.Win32.Registry.SetValue(cstrKey, "Factory", "0");
				Assert.False(CalranexStringsMain.IsFactoryComputer);
			}
			finally
			{
				// Passing false means no error is raised if the key is already gone.
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Calranex", false);
			}
		}

		[Fact]
		public void AsyncMsgBoxReturnsTheButtonClicked()
		{
			string strTitle = null;
			// A Forms timer ticks through this thread's message loop, so the handler can only run
			// while AsyncMsgBox is waiting with its box open.
			var objTimer = new Timer { Interval = 200 };
			objTimer.Tick += (sender, e) =>
			{
				Form objBox = Application.OpenForms.Cast<Form>().FirstOrDefault();
				// If the box is not open yet, the handler tries again on the next tick, 200 ms
				// later.
				if (objBox == null)
					return;
				objTimer.Stop();
				strTitle = objBox.Text;
				// A button's text may carry an & mnemonic, as in "&No", so the & is removed before
				// comparing.
				objBox.Controls.OfType<Button>().First(objButton => objButton.Text.Replace("&", "") == "No").PerformClick();
			};
			objTimer.Start();

			Assert.Equal(MsgBoxResult.No, CalranexStringsMain.AsyncMsgBox("Continue?", MsgBoxStyle.YesNo, "C7mStrings test"));
			Assert.Equal("C7mStrings test", strTitle);
		}

		[Fact]
		public void GetDahsIniEntriesReadsTheDahsSections()
		{
			string strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string strOldFolder = Environment.CurrentDirectory;
			Directory.CreateDirectory(strFolder);
			// Section names match "Dahs|" in any case, which gives IDs 3, 1 and 2, and
			// [AffinityMasks] is not a DAHS entry. Keys also match in any case, so DAHS 1 gets
			// role 1. DAHS 2 has no role and is standalone, and DAHS 3 with role 2 is
			// SecondaryDas, so two of the three entries are not secondary.
			File.WriteAllText(Path.Combine(strFolder, "Cedar5.INI"), "[Dahs|3]\nSiteID=A\nRedundantDasRole=2\n[Dahs|1]\nredundantdasrole=1\n[dahs|2]\nSiteID=B\n[AffinityMasks]\nIOS=1\nRedundantDasRole=2\n");
			try
			{
				// GetDahsIniEntries finds Cedar5.INI in the current folder.
				Environment.CurrentDirectory = strFolder;
				DahsIniEntries objEntries = CalranexStringsMain.GetDahsIniEntries();

				Assert.Equal(3, objEntries.Count);
				Assert.Equal(2, objEntries.CountOfNonSecondaryDahsEntries);
				// Entries come back sorted by DAHS ID, not in file order.
				Assert.Equal(new[] { 1, 2, 3 }, objEntries.Cast<DahsIniEntry>().Select(objEntry => objEntry.DahsID));
				// Item0 is indexed by position from 0, while Item is indexed by DAHS ID.
				Assert.Equal(2, objEntries.Item0(1).DahsID);
				Assert.Equal(RedundantDasRoleEnum.standalone, objEntries.Item(2).RedundantDasRole);
				Assert.Equal(RedundantDasRoleEnum.SecondaryDas, objEntries.Item(3).RedundantDasRole);
				Assert.Contains("Cannot find DAHS ID 9", Assert.Throws<Exception>(() => objEntries.Item(9)).Message);

				objEntries.Remove(1);
				objEntries.Remove(2, false);
				Assert.Equal(new[] { 2 }, objEntries.Cast<DahsIniEntry>().Select(objEntry => objEntry.DahsID));

				File.Delete(Path.Combine(strFolder, "Cedar5.INI"));
				// With no settings file the result is an empty collection, not an error.
				Assert.Equal(0, CalranexStringsMain.GetDahsIniEntries().Count);
			}
			finally
			{
				// Leaving the folder first lets Windows delete it, since Windows will not delete a
				// process's current directory.
				Environment.CurrentDirectory = strOldFolder;
				Directory.Delete(strFolder, true);
			}
		}
	}
}
