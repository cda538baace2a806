/*
 * Defines three run types; Light is zero and so the default value.
 */
namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum RunTypes { Light, Trial, Full }
}
