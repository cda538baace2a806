/*
 * The part of CustomProperty that tells a plain text value from a number or a calculation.
 */
using System.Globalization;

namespace IxlaVo.ProgramName1.Objects.DataStructures
{
    public partial class CustomProperty
    {
        /// <summary>
        /// True when the value is neither a number nor a calculation that holds #commands#.
        /// </summary>
        public bool IsValueAstring(string Value)
        {
            double Number;
            bool Output = !(double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out Number) || Value.Contains("#"));
            return Output;
        }
    }
}
