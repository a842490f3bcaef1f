using System;
using System.Globalization;
using Teldalia.InteropServer.Interfaces;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// A device log line in CSV form: the time in the first field, the message in the rest
    /// ("2024-01-02 15:30:00,Video loss,CH1").
    /// </summary>
    public class CSVLogParser : ILogFileParser
    {
        private DateTime logDateTime;
        private string logContent;

        public static bool IsParsable(string log)
        {
            DateTime time;
            int comma = string.IsNullOrEmpty(log) ? -1 : log.IndexOf(',');
            return comma > 0 && TryParseTime(log.Substring(0, comma), out time);
        }

        public void Parse(string log)
        {
            int comma = log.IndexOf(',');
            if (comma <= 0 || !TryParseTime(log.Substring(0, comma), out logDateTime))
            {
                logDateTime = DateTime.Now;
                logContent = log;
                return;
            }
            logContent = log.Substring(comma + 1).Trim();
        }

        public DateTime LogDateTime
        {
            get { return logDateTime; }
        }

        public string LogContent
        {
            get { return logContent; }
        }

        private static bool TryParseTime(string text, out DateTime time)
        {
            return DateTime.TryParse(text.Trim().Trim('"'), CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out time);
        }
    }
}
