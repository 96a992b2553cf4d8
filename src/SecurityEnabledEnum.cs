/*
 * Four states numbered 0 to 3 that separate enabling by default from enabling or disabling by
 * configuration.
 */
using CodeArchitects.VB6Library;

namespace C7mStrings
{
	[VB6ObjectAttribute("C7mStrings.SecurityEnabledEnum")]
	public enum SecurityEnabledEnum
	{
		Enabled_Other = 0,
        Enabled_ByDefault = 1,
        Enabled_Configured = 2,
        Disabled_Configured = 3
    }
}
