/*
 * The button images: the folder (under MainConfiguration.Directory) and the file of each state.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.Configuration
{
	public class ImageConfiguration : ICloneable
	{
		public string FolderName = "Images";
		public string QuestionmarkStandardButtonFileName = "QuestionmarkStandard.png";
		public string QuestionmarkHoverButtonFileName = "QuestionmarkHover.png";
		public string QuestionmarkClickButtonFileName = "QuestionmarkClick.png";
		public string ZoomInStandardButtonFileName = "ZoomInStandard.png";
		public string ZoomInHoverButtonFileName = "ZoomInHover.png";
		public string ZoomInClickButtonFileName = "ZoomInClick.png";
		public string ZoomOutStandardButtonFileName = "ZoomOutStandard.png";
		public string ZoomOutHoverButtonFileName = "ZoomOutHover.png";
		public string ZoomOutClickButtonFileName = "ZoomOutClick.png";
		public string BlueRoundNextStandardButtonFileName = "BlueRoundNextStandard.png";
		public string BlueRoundNextHoverButtonFileName = "BlueRoundNextHover.png";
		public string BlueRoundNextClickButtonFileName = "BlueRoundNextClick.png";
		public string BlueRoundBackStandardButtonFileName = "BlueRoundBackStandard.png";
		public string BlueRoundBackHoverButtonFileName = "BlueRoundBackHover.png";
		public string BlueRoundBackClickButtonFileName = "BlueRoundBackClick.png";

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
