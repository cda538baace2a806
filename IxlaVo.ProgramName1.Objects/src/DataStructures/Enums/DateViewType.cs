/*
 * Defines three date view values; Week is zero and so the default value.
 */
namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum DateViewType { Week, Month, Year }
}
