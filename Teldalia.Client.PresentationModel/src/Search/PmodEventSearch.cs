/*
 * Holds the state of an event search screen and announces changes through PropertyChanged for data
 * binding. That state is the searched day range, the cameras shown on a display control's tiles,
 * the resulting log list and the user's search options. Every constructor goes through Initialize,
 * which copies the range into the option's custom times and builds new event and log lists.
 * Attaching a display control subscribes to its tile changes. Each tile change or option update
 * rebuilds the camera list and then refreshes the logs through UpdateLogItems, which picks the
 * custom or default range by UseCustomTime.
 */
namespace Teldalia.Client.PresentationModel.Search
{
    using System;
    using System.Text;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.Serialization;

    using Teldalia.Common;
    using Teldalia.Common.Entities;    
    using Teldalia.Common.Generic;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Controls;
    using Teldalia.Client.Shared.Controls.DisplayControl;    
    using Teldalia.Client.Shared.EventHandlers;
    using Teldalia.Common.VideoSystem;


    public class PmodEventSearch : IPresentationModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Created with the instance so that Initialize can write the custom start and end times
        /// into it before any caller supplies its own option.
        /// </summary>
        private EventSearchOption searchOption = new PresentationModel.Search.EventSearchOption();
        public EventSearchOption EventSearchOption
        {
            get { return searchOption; }
            set
            {
                // There is no equality guard, so assigning the same instance still raises
                // EventSearchOption. The option is stored by reference, so later edits by the
                // caller show through here.
                searchOption = value;
                this.OnPropertyChanged("EventSearchOption");
            }
        }

        /// <summary>
        /// Searches the whole current local day. At 14:30 on some day, the range becomes 00:00:00
        /// to 23:59:59 of that day, with no cameras assigned.
        /// </summary>
        public PmodEventSearch(BRANELORConnection connection, SearchCommands commands)
        {
            DateTime now = DateTime.Now;
            DateTime startTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            DateTime endTime = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            this.Initialize(connection, commands, startTime, endTime, new SortedBindingList<Device>());
        }

        /// <summary>
        /// Uses the same whole-day range as the parameterless form, but for the calendar day of
        /// searchTime. Its time of day is dropped, so 08:00 and 14:00 on one day give the same
        /// range.
        /// </summary>
        public PmodEventSearch(BRANELORConnection connection, SearchCommands commands, DateTime searchTime)
        {
            DateTime startTime = new DateTime(searchTime.Year, searchTime.Month, searchTime.Day, 0, 0, 0);
            DateTime endTime = new DateTime(searchTime.Year, searchTime.Month, searchTime.Day, 23, 59, 59);
            this.Initialize(connection, commands, startTime, endTime, new SortedBindingList<Device>());
        }

        public PmodEventSearch(BRANELORConnection connection, SearchCommands commands,
            DateTime startTime, DateTime endTime, SortedBindingList<Device> cameras)
        {
            // Takes the range and camera list as given. Nothing here checks that startTime
            // precedes endTime or that cameras is non-null.
            this.Initialize(connection, commands, startTime, endTime, cameras);
        }

        // Event 데이타 바인딩
        public DataModel DataModel
        {
            // The as cast yields null when the connection's Data is not a DataModel, so binders
            // must accept a null source.
            get { return branelorConnection.Data as DataModel; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Search Presentation Model members

        private BRANELORConnection branelorConnection;

        public SearchCommands CommandModels
        {
            get { return searchCommands; }
        }

        private SearchCommands searchCommands;

        /// <summary>
        /// Initialize writes these fields directly, so construction raises no StartSearchTime or
        /// EndSearchTime notices.
        /// </summary>
        private DateTime startSearchTime, endSearchTime;

        public DateTime StartSearchTime
        {
            get { return startSearchTime; }
            set
            {
                // An equal value returns early, so bound controls are not refreshed by a no-op
                // assignment.
                if (startSearchTime == value)
                {
                    return;
                }

                startSearchTime = value;
                this.OnPropertyChanged("StartSearchTime");
            }
        }

        public DateTime EndSearchTime
        {
            get { return endSearchTime; }
            set
            {
                if (endSearchTime == value)
                {
                    return;
                }

                endSearchTime = value;
                this.OnPropertyChanged("EndSearchTime");
            }
        }

        private SortedBindingList<Device> assignedCamera;

        public SortedBindingList<Device> AssignedCamera
        {
            get { return assignedCamera; }
            set 
            { 
                assignedCamera = value;
                this.OnPropertyChanged("AssignedCamera");
            }
        }

        private SortedBindingList<ActionLog> logItems;

        public SortedBindingList<ActionLog> LogItems
        {
            get { return logItems; }
            set
            {
                logItems = value;
                this.OnPropertyChanged("LogItems");
            }
        }

        // DisplayControl
        private IDisplayControl displayControl;

        public IDisplayControl DisplayControl
        {
            get { return displayControl; }
            set
            {
                // Reassigning the same control returns here. Without this check the handler below
                // would be attached a second time, and every tile change would run twice.
                if (displayControl == value)
                {
                    return;
                }

                if (displayControl != null)
                {
                    // Removing through a new delegate works because delegates compare equal by
                    // target and method. Without this step the old control would keep calling into
                    // this model.
                    displayControl.TileAssignmentChanged -= new TileChangeHandler(displayControl_TileAssignmentChanged);
                }

                displayControl = value;

                if (value != null)
                {
                    displayControl.TileAssignmentChanged += new TileChangeHandler(displayControl_TileAssignmentChanged);
                }

                // The camera list is rebuilt and the logs refreshed even when the control is set
                // to null, in which case the camera list becomes empty.
                this.AssignedCamera = this.GetAssignedCameras();
                this.UpdateLogItems();
            }
        }
        #endregion

        /// <summary>
        /// Shared by all constructors. Fields are written directly rather than through the
        /// properties, so no change notices are raised for them. The CommandExecuted subscription
        /// is never removed in this class.
        /// </summary>
        private void Initialize(BRANELORConnection connection, SearchCommands commands,
            DateTime startTime, DateTime endTime, SortedBindingList<Device> cameras)
        {
            branelorConnection = connection;
            searchCommands = commands;

            startSearchTime = startTime;
            endSearchTime = endTime;

            assignedCamera = cameras;

            // Seeds the option's custom range with the default range. Switching UseCustomTime on
            // without editing the times therefore searches the same day.
            searchOption.CustomStartTime = this.startSearchTime;
            searchOption.CustomEndTime = this.endSearchTime;

            searchCommands.CommandExecuted += new CommandEventHandler(searchCommands_CommandExecuted);

            this.MakeRecordingEvents();
            this.MakeLogItems(startTime, endTime);
        }

        /// <summary>
        /// Replaces the option's RecordingEvents with a new list holding one selected EventItem per
        /// relation in the local relations list.
        /// </summary>
        private void MakeRecordingEvents()
        { 
            SortedBindingList<EventActionRelation> relations = new SortedBindingList<EventActionRelation>();
            this.searchOption.RecordingEvents = new SortedBindingList<EventItem>();
            foreach (EventActionRelation er in relations)
            {
                searchOption.RecordingEvents.Add(new EventItem(true, er.EventTypeID, er.EventType.EventTypeName));
            }
        }

        private void MakeLogItems(DateTime startTime, DateTime endTime)
        { 
            // Assigning through the property raises LogItems, so bound views rebind to the new
            // list.
            LogItems = new SortedBindingList<ActionLog>();
        }

        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// Builds a new list on each call rather than editing the current one, so setting
        /// AssignedCamera swaps the whole collection. Without a display control the result is
        /// empty.
        /// </summary>
        private SortedBindingList<Device> GetAssignedCameras()
        {
            SortedBindingList<Device> newCameras = new SortedBindingList<Device>();

            if (this.displayControl == null)
            {
                return newCameras;
            }

            foreach (TileBinding tb in this.displayControl.TileBindings)
            {
                // Tiles with no assignment object, or with an empty assignment, are skipped, so
                // only tiles showing a camera contribute a device.
                if (tb.TileAssignment == null || !tb.TileAssignment.HasAssignment)                
                    continue;

                newCameras.Add(tb.TileAssignment.Camera.Device);
            }
            return newCameras;
        }

        public void UpdateLogItems()
        {
            // When UseCustomTime is false, the model's own StartSearchTime to EndSearchTime range
            // is used. When it is true, the option's custom range is used.
            if (this.searchOption.UseCustomTime == false)
            {
                this.MakeLogItems(this.StartSearchTime, EndSearchTime);
            }
            else
            {
                this.MakeLogItems(this.searchOption.CustomStartTime, searchOption.CustomEndTime);
            }
        }

        public void UpdateLogItems(EventSearchOption option)
        {
            // Goes through the property so that EventSearchOption is raised before the refresh.
            // The passed object itself is kept, so pass a Clone if the caller will keep editing
            // its own copy.
            this.EventSearchOption = option;

            UpdateLogItems();
        }

        private void searchCommands_CommandExecuted(object sender, CommandEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every tile assignment change. It repeats the same rebuild-and-refresh sequence
        /// as attaching a new display control.
        /// </summary>
        private void displayControl_TileAssignmentChanged(object sender, TileBinding tb)
        {
            this.AssignedCamera = this.GetAssignedCameras();
            this.UpdateLogItems();
        }
    }

    /// <summary>
    /// One event type entry in the search options, with a selection flag. Fields are serialized
    /// under the keys IsSelected, EventTypeID and DisplayText, which must match between
    /// GetObjectData and the deserialization constructor.
    /// </summary>
    [Serializable()]
    public class EventItem : ISerializable
    {
        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        private int eventTypeID;
        public int EventTypeID
        {
            get { return eventTypeID; }
            set { eventTypeID = value; }
        }

        private string eventTypeName;
        /// <summary>
        /// DisplayText reads and writes the event type name field.
        /// </summary>
        public string DisplayText
        {
            get { return eventTypeName; }
            set { eventTypeName = value; }
        }

        public EventItem(bool select, int id, string typeName)
        {
            this.isSelected = select;
            this.eventTypeID = id;
            this.eventTypeName = typeName;
        }

        /// <summary>
        /// Each field is read in its own try block. A missing or mistyped entry resets only that
        /// field, to false, 0 or an empty string, instead of failing the whole object.
        /// </summary>
        public EventItem(SerializationInfo info, StreamingContext context)
        {
            try
            {
                isSelected = info.GetBoolean("IsSelected");
            }
            catch
            {
                this.isSelected = false;
            }

            try
            {
                eventTypeID = info.GetInt32("EventTypeID");
            }
            catch
            {
                this.eventTypeID = 0;
            }

            try
            {
                eventTypeName = info.GetString("DisplayText");
            }
            catch
            {
                this.eventTypeName = "";
            }            
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("IsSelected", this.isSelected);
            info.AddValue("EventTypeID", this.eventTypeID);
            info.AddValue("DisplayText", this.eventTypeName);
        }     
    }

    /// <summary>
    /// Search settings: whether to use a custom range, that range, and the selectable recording
    /// event types. The setters only skip equal values and raise no notifications, so a parent
    /// model must raise its own.
    /// </summary>
    [Serializable()]
    public class EventSearchOption : ISerializable
    {
        private bool useCustomTime;
        public bool UseCustomTime
        {
            get { return useCustomTime; }
            set
            {
                if (useCustomTime == value)
                {
                    return;
                }
               
                useCustomTime = value;
            }
        }

        private DateTime customStartTime;
        public DateTime CustomStartTime
        {
            get { return customStartTime; }
            set
            {
                if (customStartTime == value)
                {
                    return;
                }

                customStartTime = value;
            }
        }

        private DateTime customEndTime;
        public DateTime CustomEndTime
        {
            get { return customEndTime; }
            set
            {
                if (customEndTime == value)
                {
                    return;
                }

                customEndTime = value;
            }
        }

        // Recording시 생성되어지는 Event Type의 결과 Items
        private SortedBindingList<EventItem> recordingEvents;
        public SortedBindingList<EventItem> RecordingEvents
        {
            get { return recordingEvents; }
            set { recordingEvents = value; }
        }

        /// <summary>
        /// Leaves RecordingEvents null and both custom times at DateTime.MinValue until they are
        /// set.
        /// </summary>
        public EventSearchOption()
        { 
        
        }

        /// <summary>
        /// Missing entries fall back per field: false for UseCustomTime, the current local time for
        /// each custom time, and null for RecordingEvents. A restored option can therefore have a
        /// null list.
        /// </summary>
        public EventSearchOption(SerializationInfo info, StreamingContext context)
        {
            try
            {
                useCustomTime = info.GetBoolean("UseCustomTime");
            }
            catch
            {
                useCustomTime = false;
            }

            try
            {
                customStartTime = (DateTime)info.GetValue("CustomStartTime", typeof(DateTime));
            }
            catch
            {
                customStartTime = DateTime.Now;
            }

            try
            {
                customEndTime = (DateTime)info.GetValue("CustomEndTime", typeof(DateTime));
            }
            catch
            {
                customEndTime = DateTime.Now;
            }

            try
            {
                recordingEvents = (SortedBindingList<EventItem>)info.GetValue("RecordingEvents", typeof(SortedBindingList<EventItem>));
            }
            catch
            {
                recordingEvents = null;
            }
        }

        /// <summary>
        /// Makes a deep copy: the list and each EventItem are new objects, so editing the clone's
        /// selections leaves this option unchanged. A null list stays null, and null items stay
        /// null.
        /// </summary>
        public EventSearchOption Clone()
        {
            EventSearchOption clone = new EventSearchOption();
            clone.useCustomTime = this.useCustomTime;
            clone.customStartTime = this.customStartTime;
            clone.customEndTime = this.customEndTime;

            if (this.recordingEvents != null)
            {
                clone.recordingEvents = new SortedBindingList<EventItem>();
                foreach (EventItem item in this.recordingEvents)
                {
                    clone.recordingEvents.Add(item == null ? null : new EventItem(item.IsSelected, item.EventTypeID, item.DisplayText));
                }
            }

            return clone;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These key names must match the ones read by the deserialization constructor.
            info.AddValue("UseCustomTime", this.useCustomTime);
            info.AddValue("CustomStartTime", this.customStartTime);
            info.AddValue("CustomEndTime", this.customEndTime);
            info.AddValue("RecordingEvents", recordingEvents);
        }
    }
}
