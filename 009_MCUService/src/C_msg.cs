using System;
using System.Diagnostics;

namespace MCUService
{
    /// <summary>
    /// One event for the message lists: text key (see CLang.getMsgStrings), its parameters, the
    /// event log type, the event id and the time it was made.
    /// </summary>
    public class C_msg
    {
        public string msg;
        public object[] parameter;
        public EventLogEntryType type;
        public int number;
        public DateTime time = DateTime.Now;

        public C_msg(string msg, object[] parameter, EventLogEntryType type, int number)
        {
            this.msg = msg;
            this.parameter = parameter;
            this.type = type;
            this.number = number;
        }
    }
}
