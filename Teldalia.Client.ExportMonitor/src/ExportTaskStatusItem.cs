/*
 * Wraps one queued export task for the monitor's list. The constructor records the local time it
 * was added and builds one ExportTaskStatusDetailItem for each device in the task's export option,
 * kept in a sorted binding list. Status and result are set from outside and raise PropertyChanged
 * only when the value changes; the other properties read through to the task item.
 * ExportStatusText, IsCompleted and IsRunningTask turn status and result into display text and
 * flags.
 */
using Teldalia.Client.ExportMonitor.Properties;
using Teldalia.Common.Generic;
using System;
using System.ComponentModel;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ExportMonitor
{
	public class ExportTaskStatusItem : INotifyPropertyChanged
	{
		private Shared.Export.ExportTaskItem exportTaskItem;
		private DateTime addedTime;
		private ExportTaskStatus taskStatus;
		private ExportTaskResult taskResult;
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propName)
		{
			if (PropertyChanged == null) return;
			PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}

		private SortedBindingList<ExportTaskStatusDetailItem> detailItems = new SortedBindingList<ExportTaskStatusDetailItem>();
		public ExportTaskStatusItem(Shared.Export.ExportTaskItem taskItem)
		{
			exportTaskItem = taskItem;
			addedTime = DateTime.Now;

			// Turned on before the rows are added; each detail item raises PropertyChanged for its
			// own progress, result and path.
			detailItems.EnableChangeNotification(true);
            // The device list is read once, here, and every detail row shares the same task item.
            foreach (Device device in exportTaskItem.ExportOption.GetAllDevices())
			{
				ExportTaskStatusDetailItem item = new ExportTaskStatusDetailItem(taskItem, device);
				detailItems.Add(item);
			}
		}

		public Shared.Export.ExportTaskItem ExportTaskItem { get { return this.exportTaskItem; } }
		public ExportTaskStatus TaskStatus
		{
			get { return taskStatus; }
			set
			{
				if (taskStatus == value) return;
				taskStatus = value;
				OnPropertyChanged("TaskStatus");
			}
		}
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

		public DateTime AddedTime { get { return addedTime; } }
		public Guid TaskID { get { return exportTaskItem.TaskID; } }
		public Shared.Export.ExportFormat ExportFormat { get { return exportTaskItem.ExportFormat; } }
		public string ExportFormatText
		{
			get
			{
				switch (ExportFormat)
				{
					case Shared.Export.ExportFormat.Avi: return Resources.Format_Avi;
					// Exe and any other format give an empty string here, unlike the detail item's
					// text, which also covers Exe.
					case Shared.Export.ExportFormat.Archive: return Resources.Format_Archive;
					default: return string.Empty;
				}
			}
		}
		public string ExportOwnerName { get { return exportTaskItem.ExportOwnerName; } }
		public string OwnerName { get { return exportTaskItem.TaskOwner.Name; } }
        public string ExportPath { get { return exportTaskItem.ExportPath; } }
		public DateTime StartTime { get { return exportTaskItem.StartTime; } }
		public DateTime EndTime { get { return exportTaskItem.EndTime; } }
		public SortedBindingList<ExportTaskStatusDetailItem> DetailItems { get { return detailItems; } }
		public string ExportStatusText
		{
			get
			{
				// While no result is set, the status drives the text; once a result is set, it
				// wins. For example, status Downloading with result None shows the downloading
				// text, but the same status with result Failed shows the failed text.
				if (taskResult == ExportTaskResult.None)
				{
					switch (taskStatus)
					{
						case ExportTaskStatus.Downloading: return Resources.Status_Downloading;
						case ExportTaskStatus.MakingAvi: return Resources.Status_MakingAvi;
						case ExportTaskStatus.MakingDigitalSignature: return Resources.Status_SignDigitalSignature;
						case ExportTaskStatus.Completed: return Resources.Status_Completed;
						// Statuses without a resource, such as None, show their enum name.
						default: return taskStatus.ToString();
					}
				}

				switch (taskResult)
				{
					case ExportTaskResult.Success: return Resources.Result_Success;
					case ExportTaskResult.Canceled: return Resources.Result_Canceled;
					case ExportTaskResult.Failed: return Resources.Result_Failed;
					case ExportTaskResult.Hold: return Resources.Result_Hold;
					// None has been handled above, so unlisted results such as DownLoad show their
					// enum name.
					default: return taskResult.ToString();
				}
			}
		}
		public bool IsCompleted { get { return (taskStatus == ExportTaskStatus.Completed) ? true : false; } }

		/// <summary>
		/// None counts as neither running nor completed, and every other status except Completed
		/// counts as running.
		/// </summary>
		public bool IsRunningTask { get { return (taskStatus != ExportTaskStatus.Completed && taskStatus != ExportTaskStatus.None) ? true : false; } }
	}
}
