/*
 * The week calendar's settings: the first day of the week and how many days are shown (5 or 7).
 */
using System;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	public class CalanderConfiguration : ICloneable
	{
		public IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek StartDayOfWeek;
		public int NrOfVisibleDays;

		public CalanderConfiguration()
		{
			StartDayOfWeek = IxlaVo.ProgramName1.Objects.DataStructures.Enums.DayOfWeek.Monday;
			NrOfVisibleDays = 7;
		}

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
