/*
 * The part of Logger that writes to the system's event log.
 */
using System;
using System.Diagnostics;

namespace IxlaVo.ProgramName1.Objects.Logging
{
    public partial class Logger
    {
        private void WriteToEventLog(string Source, string Message, EventLogEntryType Type)
        {
            EventLog.WriteEntry(Source, Message, Type);
        }
    }
}
