/*
 * An option set for reading DAHS entries, with a single member.
 */
using CodeArchitects.VB6Library;

namespace C7mStrings
{
	[VB6ObjectAttribute("C7mStrings.DahsEntryOptionsEnum")]
	public enum DahsEntryOptionsEnum
	{
		IgnoreEntriesWithBlankConnStrings
	}
}
