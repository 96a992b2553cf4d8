// Stand-in for the Windows Installer's product database, the class that
// CreateObject("WindowsInstaller.Installer") makes. Products added to it are kept for the process.
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsInstaller
{
	public class Installer
	{
		private class Product
		{
			public string UpgradeCode;
			public Dictionary<string, string> Attributes;
		}

		private static readonly Dictionary<string, Product> mcolProducts = new Dictionary<string, Product>(StringComparer.OrdinalIgnoreCase);

		// Adding a product code again replaces what was installed under it.
		public void AddProduct(string strUpgradeCode, string strProductCode, Dictionary<string, string> colAttributes)
		{
			mcolProducts[strProductCode] = new Product { UpgradeCode = strUpgradeCode, Attributes = colAttributes };
		}

		public string[] RelatedProducts(string strUpgradeCode)
		{
			return mcolProducts.Where(objProduct => string.Equals(objProduct.Value.UpgradeCode, strUpgradeCode, StringComparison.OrdinalIgnoreCase)).Select(objProduct => objProduct.Key).ToArray();
		}

		public string ProductInfo(string strProductCode, string strAttribute)
		{
			if (!mcolProducts.TryGetValue(strProductCode, out Product objProduct))
				throw new ArgumentException("Unknown product " + strProductCode);
			return objProduct.Attributes[strAttribute];
		}
	}
}
