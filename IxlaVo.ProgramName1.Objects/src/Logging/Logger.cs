/*
 * Writes log messages to the target chosen when the Logger is created, defaulting to the Windows
 * event log. Both Write methods switch on that target and pass source, text and entry type to
 * WriteToEventLog. Any other target value writes nothing and raises no error.
 */
using System;
using System.Diagnostics;

namespace IxlaVo.ProgramName1.Objects.Logging
{
    public partial class Logger
    {
        LogEnviroment Enviroment;
        public Logger(LogEnviroment LogEnviroment)
        {
            this.Enviroment = LogEnviroment;
        }
        public Logger()
        {
            this.Enviroment = LogEnviroment.WindowsEventLog;
        }
        /// <summary>
        /// Wraps e in a new Exception carrying Message, so ToString gives the message followed by
        /// the inner exception's details in one entry; with a null e only the message text is
        /// logged.
        /// </summary>
        public void Write(string Source, string Message ,Exception e, EventLogEntryType  Type)
        {
            Exception ex = null;
            switch (Enviroment)
            {
                case LogEnviroment.WindowsEventLog:
                    ex = new Exception(Message, e);
                    this.WriteToEventLog(Source, ex.ToString(), Type);
                    break;
                
            }
        }

        public void Write(string Source, string Message,  EventLogEntryType Type)
        {
            switch (Enviroment)
            {
                case LogEnviroment.WindowsEventLog:
                    this.WriteToEventLog(Source, Message, Type);
                    break;

            }
        }
    }

}
