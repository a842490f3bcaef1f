using System;
using System.Globalization;
using Teldalia.InteropServer.Interfaces;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// A device log line that starts with its time, bare or in brackets, and goes on with the
    /// message ("2024-01-02 15:30:00 Video loss" or "[2024-01-02 15:30:00] Video loss").
    /// </summary>
    public class GenericLogParser : ILogFileParser
    {
        private DateTime logDateTime;
        private string logContent;

        public static bool IsParsable(string log)
        {
            DateTime time;
            string content;
            return Split(log, out time, out content);
        }

        public void Parse(string log)
        {
            if (!Split(log, out logDateTime, out logContent))
            {
                logDateTime = DateTime.Now;
                logContent = log;
            }
        }

        public DateTime LogDateTime
        {
            get { return logDateTime; }
        }

        public string LogContent
        {
            get { return logContent; }
        }

        private static bool Split(string log, out DateTime time, out string content)
        {
            time = DateTime.MinValue;
            content = null;
            if (string.IsNullOrEmpty(log))
                return false;

            string line = log.Trim();
            if (line.StartsWith("["))
            {
                int close = line.IndexOf(']');
                if (close < 0 || !TryParseTime(line.Substring(1, close - 1), out time))
                    return false;
                content = line.Substring(close + 1).Trim();
                return true;
            }

            // Date and time are the first two words.
            string[] words = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2 || !TryParseTime(words[0] + " " + words[1], out time))
                return false;
            content = words.Length > 2 ? words[2].Trim() : string.Empty;
            return true;
        }

        private static bool TryParseTime(string text, out DateTime time)
        {
            return DateTime.TryParse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out time);
        }
    }
}
