/*
 * The three tray icon menu items: whether each is used, and the project and task category it
 * starts.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	public class TrayIconConfiguration : ICloneable
	{
		public bool Item1Used;
		public int Item1Project = -1;
		public int Item1CatTask = -1;
		public bool Item2Used;
		public int Item2Project = -1;
		public int Item2CatTask = -1;
		public bool Item3Used;
		public int Item3Project = -1;
		public int Item3CatTask = -1;

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
