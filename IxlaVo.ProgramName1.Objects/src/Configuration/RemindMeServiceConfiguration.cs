/*
 * The settings of the separate capture service (ServiceConfiguration.xml): the folders it writes
 * to and how many days of screenshots and records it keeps.
 */
using System;
using System.IO;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	public class RemindMeServiceConfiguration : ICloneable
	{
		public string ScreenshotDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Screenshots");
		public string MetaDataDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MetaData");
		public int DaysScreenshotsSaved = 7;
		public int DaysMetaDataSaved = 30;

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
