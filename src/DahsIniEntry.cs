using CodeArchitects.VB6Library;

namespace C7mStrings
{
	/// <summary>
	/// One acquisition system of the settings file: its "Dahs|" section's ID and redundancy role.
	/// </summary>
	[VB6ObjectAttribute("C7mStrings.DahsIniEntry")]
	public class DahsIniEntry
	{
		public int DahsID;
		public RedundantDasRoleEnum RedundantDasRole;
	}
}
