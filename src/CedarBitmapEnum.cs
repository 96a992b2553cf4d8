/*
 * Picks the Cedar bitmap to load: the 60x61 logo or the 310x140 full image.
 */
using CodeArchitects.VB6Library;

namespace C7mStrings
{
	[VB6ObjectAttribute("C7mStrings.CedarBitmapEnum")]
	public enum CedarBitmapEnum
	{
		CedarBitmap_Logo_256Color_60x61 = 101,
		CedarBitmap_Full_256Color_310x140 = 102
	}
}
