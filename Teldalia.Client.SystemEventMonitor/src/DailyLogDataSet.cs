using System.Data;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// The data of the log reports: device and host logs (EndPointLog) and system logs (EventLog).
    /// </summary>
    public class DailyLogDataSet : DataSet
    {
        public DailyLogDataSet()
        {
            DataSetName = "DailyLogDataSet";
            AddTable("EndPointLog", "EventDateTime", "EventType", "Device", "Description", "Host", "UserName", "UserRealName", "HostType");
            AddTable("EventLog", "EventDateTime", "EventType", "Device", "Description", "UserName", "Server");
        }

        private void AddTable(string name, params string[] columns)
        {
            DataTable table = Tables.Add(name);
            foreach (string column in columns) table.Columns.Add(column, typeof(string));
        }
    }
}
