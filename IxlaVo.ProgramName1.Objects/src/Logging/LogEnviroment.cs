/*
 * Defines a one-member enum whose only value, WindowsEventLog, is zero.
 */
using IxlaVo.ProgramName1.Objects.DataStructures;

namespace IxlaVo.ProgramName1.Objects.Logging
{
    public enum LogEnviroment { WindowsEventLog }
}
