using System;
using System.Collections.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// The devices a schedule drives while it runs, as PageInterlockingScheduleSettings edits
    /// them: a relay is interlocked with a schedule by a relay-on action on the schedule's start
    /// event (Event of ScheduleRise from the schedule, EventAction, ActionItem of RelayOn on the
    /// relay's device). The page lists those relays in RelayBindingList; SaveChanges stores the
    /// actions of the relays added and deletes those of the relays removed.
    /// </summary>
    public class PmodInterlockingScheduleSettings : PmodPageBase
    {
        public enum InterlockingType
        {
            Relay,
            Recognition,
            GISRadar
        }

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;

        private readonly List<GenericListItem> viewTypes = new List<GenericListItem>();
        private readonly SortedBindingList<Relay> relayBindingList = new SortedBindingList<Relay>();
        private InterlockingType currentInterlockingType = InterlockingType.Relay;

        public PmodInterlockingScheduleSettings(PmodConfigManager model)
            : base(model)
        {
        }

        public Schedule SelectedSchedule
        {
            get { return SelectedEntity as Schedule; }
        }

        public InterlockingType CurrentInterlockingType
        {
            get { return currentInterlockingType; }
            set { currentInterlockingType = value; }
        }

        /// <summary>
        /// The associated views the page offers; each Tag is the index of its tab page.
        /// </summary>
        public List<GenericListItem> ViewTypes
        {
            get { return viewTypes; }
        }

        /// <summary>
        /// The relays of the system, as the relay tree lists them.
        /// </summary>
        public List<ITeldaliaTreeNode> RelayGroupView
        {
            get
            {
                List<ITeldaliaTreeNode> relays = new List<ITeldaliaTreeNode>();
                foreach (Device device in DataModel.Devices)
                    if (device.GetNodeType() == TeldaliaNodeType.Relay && device.Relay != null)
                        relays.Add(device);
                return relays;
            }
        }

        public List<ITeldaliaTreeNode> RecognitionView
        {
            get { return DataModel.SystemView; }
        }

        /// <summary>
        /// The relays interlocked with the selected schedule, as the page has checked them.
        /// </summary>
        public SortedBindingList<Relay> RelayBindingList
        {
            get { return relayBindingList; }
        }

        protected override void InitPmod()
        {
            viewTypes.Add(new GenericListItem(Properties.Resources.Relay, InterlockingType.Relay, (int)InterlockingType.Relay));
            viewTypes.Add(new GenericListItem(InterlockingType.Recognition.ToString(), InterlockingType.Recognition, (int)InterlockingType.Recognition));
            viewTypes.Add(new GenericListItem(InterlockingType.GISRadar.ToString(), InterlockingType.GISRadar, (int)InterlockingType.GISRadar));
        }

        public void Load()
        {
            Load(SelectedSchedule);
        }

        public void Load(Schedule schedule)
        {
            relayBindingList.Clear();
            SelectedEntity = schedule;
        }

        public bool ExistRelay(Relay relay)
        {
            foreach (Relay item in relayBindingList)
                if (item.ID == relay.ID)
                    return true;
            return false;
        }

        public void AddRelays(List<ITeldaliaTreeNode> devices)
        {
            foreach (ITeldaliaTreeNode node in devices)
            {
                Device device = node as Device;
                if (device == null || device.Relay == null || ExistRelay(device.Relay))
                    continue;
                relayBindingList.Add(device.Relay);
                OnEditableDataChanged();
            }
        }

        public void RemoveRelay(List<Relay> relays)
        {
            foreach (Relay relay in relays)
            {
                for (int i = relayBindingList.Count - 1; i >= 0; i--)
                {
                    if (relayBindingList[i].ID == relay.ID)
                    {
                        relayBindingList.RemoveAt(i);
                        OnEditableDataChanged();
                    }
                }
            }
        }

        /// <summary>
        /// The relay-on actions started by the schedule's start event, by the ID of their device.
        /// </summary>
        private Dictionary<int, List<EventAction>> GetStoredRelayActions(Schedule schedule)
        {
            Dictionary<int, List<EventAction>> stored = new Dictionary<int, List<EventAction>>();
            foreach (EventAction eventAction in DataModel.GetEntityList<EventAction>())
            {
                Event startEvent = eventAction.Event;
                ActionItem action = eventAction.ActionItem;
                if (startEvent == null || action == null || startEvent.EventTypeEnum != EventTypeEnum.ScheduleRise
                    || startEvent.ScheduleID != schedule.ID || action.ActionTypeEnum != ActionTypeEnum.RelayOn)
                    continue;
                if (!stored.ContainsKey(action.DeviceID))
                    stored[action.DeviceID] = new List<EventAction>();
                stored[action.DeviceID].Add(eventAction);
            }
            return stored;
        }

        public void SaveChanges()
        {
            Schedule schedule = SelectedSchedule;
            if (schedule == null) return;
            try
            {
                Dictionary<int, List<EventAction>> stored = GetStoredRelayActions(schedule);
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    int startEventID = 0;
                    foreach (Event scheduleEvent in DataModel.GetEntityList<Event>())
                        if (scheduleEvent.ScheduleID == schedule.ID && scheduleEvent.EventTypeEnum == EventTypeEnum.ScheduleRise)
                            startEventID = scheduleEvent.EventID;

                    List<int> checkedDevices = new List<int>();
                    foreach (Relay relay in relayBindingList)
                    {
                        int deviceID = relay.DeviceID;
                        checkedDevices.Add(deviceID);
                        if (stored.ContainsKey(deviceID))
                            continue;

                        if (startEventID == 0)
                            startEventID = task.AddEntity(new Event(EventTypeEnum.ScheduleRise, EventSourceType.Schedule, schedule.ID));

                        ActionItem action = new ActionItem();
                        action.ActionTypeID = (int)ActionTypeEnum.RelayOn;
                        action.ActionEnabled = true;
                        action.DeviceID = deviceID;
                        int actionID = task.AddEntity(action);

                        EventAction eventAction = new EventAction();
                        eventAction.EventID = startEventID;
                        eventAction.ActionItemID = actionID;
                        task.AddEntity(eventAction);
                    }

                    foreach (KeyValuePair<int, List<EventAction>> pair in stored)
                    {
                        if (checkedDevices.Contains(pair.Key))
                            continue;
                        foreach (EventAction eventAction in pair.Value)
                        {
                            task.DeleteEntity<EventAction>(eventAction.ID);
                            task.DeleteEntity<ActionItem>(eventAction.ActionItemID);
                        }
                    }
                    task.Commit();
                }
                if (SaveChangesFinished != null)
                    SaveChangesFinished(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, e);
            }
        }

        public void CancelChanges()
        {
            relayBindingList.Clear();
            if (CancelChangesFinished != null)
                CancelChangesFinished(this, EventArgs.Empty);
        }

        public override void Dispose()
        {
        }
    }
}
