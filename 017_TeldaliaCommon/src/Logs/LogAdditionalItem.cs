namespace Teldalia.Common.Logs
{
    /// <summary>
    /// An extra piece of information written with an event log entry, such as the address of the
    /// client that raised the event.
    /// </summary>
    public class LogAdditionalItem
    {
        public enum AdditionalLogType
        {
            Etc,
            ClientIPAddress
        }

        public LogAdditionalItem(string eventLogMessage, AdditionalLogType logType)
        {
            EventLogMessage = eventLogMessage;
            LogType = logType;
        }

        public string EventLogMessage { get; private set; }

        public AdditionalLogType LogType { get; private set; }
    }
}
