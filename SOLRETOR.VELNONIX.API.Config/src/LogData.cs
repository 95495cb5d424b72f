using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Config
{
    /// <summary>
    /// One entry of an API log file: the header line's time, level (DBG, INF, WRN, ERR) and message,
    /// and the lines that follow it up to the next header.
    /// </summary>
    public class LogData
    {
        public DateTime Date { get; }
        public string Level { get; }
        public string Message { get; }
        public List<string> Lines { get; } = new List<string>();

        public LogData(DateTime date, string level, string message)
        {
            Date = date;
            Level = level;
            Message = message;
        }
    }
}
