/*
 * Defines two time notation values; Twelve is zero and so the default value.
 */
namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum TimeNotation { Twelve, TwentyFour }
}
