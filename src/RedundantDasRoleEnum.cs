/*
 * Three redundancy roles with fixed values 0, 1 and 2, where standalone is zero.
 */
using CodeArchitects.VB6Library;

namespace C7mStrings
{
	[VB6ObjectAttribute("C7mStrings.RedundantDasRoleEnum")]
	public enum RedundantDasRoleEnum
	{
		standalone = 0,
        PrimaryDas = 1,
        SecondaryDas = 2
    }
}
