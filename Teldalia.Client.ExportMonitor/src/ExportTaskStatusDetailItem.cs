/*
 * Holds the per-device state of one export task for display. The task item and device are fixed at
 * construction, while progress, result and result path are set later and raise PropertyChanged
 * when they change. Display text for the time range, format and result is computed again on each
 * read.
 */
using Teldalia.Client.ExportMonitor.Properties;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.SharedResources;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using SR = Teldalia.SharedResources.OEMResourcesEx;

namespace Teldalia.Client.ExportMonitor
{
	public class ExportTaskStatusDetailItem : INotifyPropertyChanged
	{
		private Shared.Export.ExportTaskItem exportTaskItem;
		private Device exportDevice;
		private double progressPercent;
		private List<FileInformation> errorFileInformations;
		private ExportTaskResult taskResult;
        private string resultPath;
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propName)
		{
			if (PropertyChanged == null) return;
			PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}

		public ExportTaskStatusDetailItem(Shared.Export.ExportTaskItem taskItem, Device device)
		{
			exportTaskItem = taskItem;
			exportDevice = device;
			// A new item starts as None, which TaskResultText shows as the waiting text.
			taskResult = ExportTaskResult.None;
		}

		public Device Device { get { return exportDevice; } }
		public string DisplayText { get { return exportDevice.DisplayText; } }
		public double ProgressPercent
		{
			get { return progressPercent;}
			set
			{
				// The comparison is exact: setting the same value raises nothing, and any
				// different double raises one notification.
				if (progressPercent == value) return;
				progressPercent = value;
				OnPropertyChanged("ProgressPercent");
			}
		}
		public List<FileInformation> ErrorFileInformations { get { return errorFileInformations; } set { errorFileInformations = value; } }
		/// <summary>
		/// Zero when no error list has been assigned.
		/// </summary>
		public int ErrorFileCount { get { return errorFileInformations == null ? 0 : errorFileInformations.Count; } }
        /// <summary>
        /// Defaults to true and changes without a notification.
        /// </summary>
        bool exitDownloadFiles = true;
        public bool ExistDownloadFiles { get { return exitDownloadFiles; } set { exitDownloadFiles = value; } }
		public string ExportPath { get { return ExportTaskItem.ExportPath; } }
        public string ResultPath
        {
            get { return resultPath; }
            set
            {
                if (resultPath == value) return;
                resultPath = value;
                OnPropertyChanged("ResultPath");
            }
        }
        public string ExportTimeText
        {
            // The fixed en-US culture keeps the AM/PM marker from "tt" in English whatever the
            // user's locale; a time of 14:05:09 prints as "PM 02:05:09" after the date.
            get { return string.Format(CultureInfo.GetCultureInfo("en-US"), "{0:yyyy-MM-dd tt hh:mm:ss} ~ {1:yyyy-MM-dd tt hh:mm:ss}", exportTaskItem.StartTime, exportTaskItem.EndTime); }
        }
        public string ExportFormatText
        {
            get
            {
                switch (ExportFormat)
                {
                    case Shared.Export.ExportFormat.Avi: return Resources.Format_Avi;
                    // Only Archive goes through SR, with the key "ArchiveFormat" and the local
                    // resource as the second argument; formats outside these three give an empty
                    // string.
                    case Shared.Export.ExportFormat.Archive: return SR.GetString("ArchiveFormat", Resources.Format_Archive);
                    case Shared.Export.ExportFormat.Exe: return Resources.Format_Exe;
                    default: return string.Empty;
                }
            }
        }
		public Shared.Export.ExportFormat ExportFormat { get { return exportTaskItem.ExportFormat; } }
		public ExportTaskResult TaskResult
		{
			get { return taskResult; }
			set
			{
				if (taskResult == value) return;
				taskResult = value;
				OnPropertyChanged("TaskResult");
			}
		}
		public string TaskResultText
		{
			get
			{
				switch (taskResult)
				{
					case ExportTaskResult.None: return Resources.Result_Waiting;
					case ExportTaskResult.Success: return Resources.Result_Success;
					case ExportTaskResult.Canceled: return Resources.Result_Canceled;
					case ExportTaskResult.Failed: return Resources.Result_Failed;
					case ExportTaskResult.Hold: return Resources.Result_Hold;
					case ExportTaskResult.DownLoad: return Resources.Status_Downloading;
					// DownLoad maps to the downloading status text, and any value not listed shows
					// its enum name.
					default: return taskResult.ToString();
				}
			}
		}

        /// <summary>
        /// Returns the task's ExportOwnerName, whereas ExportTaskStatusItem.OwnerName reads
        /// TaskOwner.Name.
        /// </summary>
        public string OwnerName { get { return exportTaskItem.ExportOwnerName; } }
		public Shared.Export.ExportTaskItem ExportTaskItem { get { return exportTaskItem; } }
	}
}
