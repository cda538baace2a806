/*
 * The "Remind Me" settings the program reads: where the capture service leaves its screenshots
 * and window-title records, how many days are kept, and the file of the screenshot display
 * filters (in MainConfiguration.Directory).
 */
using System;
using System.IO;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	public class RemindMeConfiguration : ICloneable
	{
		public string ScreenshotDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Screenshots");
		public string MetaDataDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MetaData");
		public int DaysScreenshotsSaved = 7;
		public bool AdvancedTitleSelection;
		public int NrVisibleHours = 8;
		public string ScreenShotDisplayFilterListFileName = "ScreenShotDisplayFilters.xml";

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
