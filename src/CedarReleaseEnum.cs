/*
 * Selects which form of the installed release text GetCedarReleaseNumber returns, such as "Release
 * 7.2" or "7.2.15".
 */
using CodeArchitects.VB6Library;

namespace C7mStrings
{
	[VB6ObjectAttribute("C7mStrings.CedarReleaseEnum")]
	public enum CedarReleaseEnum
	{
		CedarRelease_Short,
		CedarRelease_Full,
		CedarRelease_FullNoPrefix,
		CedarRelease_SupportFiles,
		CedarRelease_Web
	}
}
