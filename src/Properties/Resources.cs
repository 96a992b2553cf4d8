using System.Drawing;

namespace C7mStrings.Properties
{
	/// <summary>
	/// The bitmaps embedded from this folder; bmp101 and bmp102 are blank 256-colour placeholders.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap bmp101 => LoadBitmap("bmp101");

		internal static Bitmap bmp102 => LoadBitmap("bmp102");

		private static Bitmap LoadBitmap(string strName)
		{
			return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("C7mStrings.Properties." + strName + ".bmp"));
		}
	}
}
