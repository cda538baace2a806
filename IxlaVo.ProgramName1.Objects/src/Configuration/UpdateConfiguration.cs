/*
 * How updates are looked for: the preference, the location the update information is fetched
 * from, and the file it is kept in beside the program.
 */
using System;
using IxlaVo.ProgramName1.Objects.DataStructures.Enums;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	public class UpdateConfiguration : ICloneable
	{
		public UpdatePreferences Preference = UpdatePreferences.Manual;
		public string UpdateInfoLocation = "";
		public string UpdateInfoFilename = "UpdateInfo.xml";

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
