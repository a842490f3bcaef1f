using System;
using System.ComponentModel;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// One export job: who asked for it, from which server, the time range, format, options and
    /// target folder. It is serialized to the Export Monitor over IPC, so its listeners are not
    /// carried along. Property changes are raised under the names of ExportTaskItemProperty.
    /// </summary>
    [Serializable]
    public class ExportTaskItem : INotifyPropertyChanged
    {
        private Guid taskID = Guid.NewGuid();
        private User taskOwner;
        private string exportOwnerName = string.Empty;
        private ExportFormat exportFormat;
        private ExportOption exportOption;
        private string serverAddress = string.Empty;
        private int serverPort;
        private DateTime startTime = DateTime.Now.AddHours(-1);
        private DateTime endTime = DateTime.Now;
        private bool haveScheduledTime;
        private DateTime scheduledTime = DateTime.Now;
        private string exportPath = string.Empty;
        private bool isUnderStorageServer = true;
        private bool isVES;
        private VESItem encryptItem;

        /// <summary>
        /// Web and FTP host of the VES upload (a field, so that callers can set its members).
        /// </summary>
        public VESHostInfo veshost;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public ExportTaskItem()
        {
        }

        public ExportTaskItem(ExportFormat format, string serverAddress, int serverPort, DateTime startTime, DateTime endTime, DateTime scheduledTime)
        {
            this.exportFormat = format;
            this.serverAddress = serverAddress;
            this.serverPort = serverPort;
            this.startTime = startTime;
            this.endTime = endTime;
            this.scheduledTime = scheduledTime;
        }

        private void OnPropertyChanged(ExportTaskItemProperty property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property.ToString()));
        }

        public Guid TaskID
        {
            get { return taskID; }
        }

        /// <summary>
        /// Gives the item a new identity, so that it can be sent again as another task.
        /// </summary>
        public void UpdateTaskID()
        {
            taskID = Guid.NewGuid();
        }

        public User TaskOwner
        {
            get { return taskOwner; }
            set { taskOwner = value; OnPropertyChanged(ExportTaskItemProperty.TaskOwner); }
        }

        public string ExportOwnerName
        {
            get { return exportOwnerName; }
            set { exportOwnerName = value; }
        }

        public ExportFormat ExportFormat
        {
            get { return exportFormat; }
            set { exportFormat = value; OnPropertyChanged(ExportTaskItemProperty.ExportFormat); }
        }

        public ExportOption ExportOption
        {
            get { return exportOption; }
            set { exportOption = value; }
        }

        public string ServerAddress
        {
            get { return serverAddress; }
            set { serverAddress = value; OnPropertyChanged(ExportTaskItemProperty.ServerAddress); }
        }

        public int ServerPort
        {
            get { return serverPort; }
            set { serverPort = value; OnPropertyChanged(ExportTaskItemProperty.ServerPort); }
        }

        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; OnPropertyChanged(ExportTaskItemProperty.StartTime); }
        }

        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; OnPropertyChanged(ExportTaskItemProperty.EndTime); }
        }

        public bool HaveScheduledTime
        {
            get { return haveScheduledTime; }
            set { haveScheduledTime = value; OnPropertyChanged(ExportTaskItemProperty.HaveScheduledTime); }
        }

        public DateTime ScheduledTime
        {
            get { return scheduledTime; }
            set { scheduledTime = value; OnPropertyChanged(ExportTaskItemProperty.ScheduledTime); }
        }

        public string ExportPath
        {
            get { return exportPath; }
            set { exportPath = value; OnPropertyChanged(ExportTaskItemProperty.ExportPath); }
        }

        /// <summary>
        /// True while every camera of the task is recorded by a storage server.
        /// </summary>
        public bool IsUnderStorageServer
        {
            get { return isUnderStorageServer; }
            set { isUnderStorageServer = value; }
        }

        public bool IsVES
        {
            get { return isVES; }
            set { isVES = value; }
        }

        public VESItem EncryptItem
        {
            get { return encryptItem; }
            set { encryptItem = value; }
        }
    }
}
