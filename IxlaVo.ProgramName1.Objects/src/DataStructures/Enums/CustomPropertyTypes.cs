/*
 * Defines three custom property types; Double is zero and so the default value.
 */
using System;

namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum CustomPropertyTypes { Double, Integer, Calculation }
}
