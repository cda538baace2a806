/*
 * Whether the welcome screen is still to be shown.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	public class CustomerInformerConfiguration : ICloneable
	{
		public bool WelcomeScreenMustBeShowed = true;

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
