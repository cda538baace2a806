/*
 * Defines four RemindMeEvents values; None is zero and so the default value.
 */
namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum RemindMeEvents { None, TitleCurrentProgramChanged, OtherProgramSelected, IntervalScreenshot }
}
