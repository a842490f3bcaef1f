/*
 * Holds the options chosen for copying schedule settings to other devices: the copy method, which
 * setting groups to include, the target devices and the related schedules. The setters for the
 * method and the include flags raise PropertyChanged with the property's name only when the value
 * really changes, so bound views refresh once per actual edit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class CopyScheduleOption:INotifyPropertyChanged
    {
        private CopyMethodType copyMethodType;

        #region Parameters

        /// <summary>
        /// All three include flags start as true, so a new option copies continuous recording,
        /// event recording and alarm settings unless they are cleared.
        /// </summary>
        private bool includeContinuousRecordingSettings=true;
        private bool includeEventRecordingSettings=true;
        private bool includeAlarmSettings=true;
        private List<Device> targetDevices=new List<Device>();
        private  List<Schedule> relatedSchedules=new List<Schedule>();

        #endregion

        /// <summary>
        /// Computed from copyMethodType on every read. Only CopyMethodType is announced when the
        /// method changes; this property raises no event of its own.
        /// </summary>
        public bool IsOverwriteMethod
        {
            get
            {
                if (copyMethodType == CopyMethodType.Overwrite)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Plain auto-properties, so changing the smart flags raises no PropertyChanged.
        /// </summary>
        public bool IsSmartSensorCopy
        { get; set; }

        public bool IsSmartAlarmTriggerCopy
        { get; set; }

        public bool IsAppendMethod
        {
            get
            {
                if (copyMethodType == CopyMethodType.Append)
                {
                    return true;
                }
                return false;
            }
        }

        public CopyMethodType CopyMethodType
        {
            get { return copyMethodType; }
            set
            {
                // Assigning the current value returns here without an event, and the include flags
                // below follow the same pattern. For example, setting IncludeAlarmSettings from
                // its default true to false raises one event, and setting it to false again raises
                // none.
                if (copyMethodType == value)
                {
                    return;
                }
                copyMethodType = value;
                OnPropertyChanged("CopyMethodType");
            }
        }

        public bool IncludeContinuousRecordingSettings
        {
            get { return includeContinuousRecordingSettings; }
            set
            {
                if (includeContinuousRecordingSettings == value)
                {
                    return;
                }
                includeContinuousRecordingSettings = value;
                OnPropertyChanged("IncludeContinuousRecordingSettings");
            }
        }

        public bool IncludeEventRecordingSettings
        {
            get { return includeEventRecordingSettings; }
            set
            {
                if (includeEventRecordingSettings==value)
                {
                    return;
                }
                includeEventRecordingSettings = value;
                OnPropertyChanged("IncludeEventRecordingSettings");
            }
        }

        public bool IncludeAlarmSettings
        {
            get { return includeAlarmSettings; }
            set
            {
                if (includeAlarmSettings==value)
                {
                    return;
                }
                includeAlarmSettings = value;
                OnPropertyChanged("IncludeAlarmSettings");
            }
        }

        /// <summary>
        /// Returns the same list instance and has no setter, so callers fill it by adding or
        /// removing items, and those edits raise no notification.
        /// </summary>
        public List<Device> TargetDevices
        {
            get { return targetDevices; }
        }

        public List<Schedule> RelatedSchedules
        {
            get { return relatedSchedules; }
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName)
        {
            // With no subscribers the event is null, so the notification is skipped.
            if (PropertyChanged==null)
            {
                return;
            }
            PropertyChanged(this,new PropertyChangedEventArgs(propName));
        }

        #endregion
    }
}
