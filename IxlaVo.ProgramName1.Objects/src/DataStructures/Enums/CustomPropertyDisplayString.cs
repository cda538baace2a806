/*
 * Defines four display string kinds; Default is zero and so the default value.
 */
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects.DataStructures.Enums
{
    public enum CustomPropertyDisplayString { Default, HourMin, Integer, Currency };
}
