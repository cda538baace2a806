/*
 * Defines four date notation values; American is zero and so the default value.
 */
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum DateNotation { American, European, International, NonFixed }
}
