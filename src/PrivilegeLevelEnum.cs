/*
 * Implicit values run from 51 to 56 after None at 50, while ManualConfirmation stands apart at 33.
 */
using CodeArchitects.VB6Library;

namespace C7mStrings
{
	[VB6ObjectAttribute("C7mStrings.PrivilegeLevelEnum")]
	public enum PrivilegeLevelEnum
	{
		PrivLevel_ManualConfirmation = 33,
		PrivLevel_None = 50,
		PrivLevel_1 = 51,
		PrivLevel_2,
		PrivLevel_OSAdmin,
		PrivLevel_3Low,
		PrivLevel_3High,
		PrivLevel_Master
	}
}
