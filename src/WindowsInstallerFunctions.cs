using CodeArchitects.VB6Library;
using C7mMsgs;

namespace C7mStrings
{
	internal static class WindowsInstallerFunctions
	{
		/// <summary>
		/// The attribute named as lngInfo ("InstalledProductName", "InstallDate") of the first
		/// product installed under the upgrade code; "" when none is installed.
		/// </summary>
		public static string GetProductInfoForUpgradeCode(IRaiseMsg irm, dynamic objInstaller, string strUpgradeCode, ProductInfoEnum lngInfo)
		{
			foreach (string strProductCode in objInstaller.RelatedProducts(strUpgradeCode))
			{
				return VB6Helpers.CStr(objInstaller.ProductInfo(strProductCode, lngInfo.ToString()));
			}
			return "";
		}
	}
}
