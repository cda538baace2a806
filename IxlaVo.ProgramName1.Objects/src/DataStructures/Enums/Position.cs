/*
 * Defines three positions; Middle, not Top, is zero and the default value.
 */
namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum Position { Middle, Top, Bottom }
}
