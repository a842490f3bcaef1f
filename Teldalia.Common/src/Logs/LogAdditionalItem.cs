namespace Teldalia.Common.Logs
{
    /// <summary>
    /// An extra piece of text written into an event log's XML beside the logged entity, such as
    /// the address of the client that caused the event.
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
