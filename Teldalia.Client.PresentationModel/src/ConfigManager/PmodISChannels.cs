using System;
using System.Collections.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Presentation model of an Interop Server's channels: the numbered channels (ServerChannel
    /// rows of the server) through which its clients reach the cameras, microphones, speakers,
    /// relays and sensors, one channel kind at a time. Edits stay in the model until SaveChanges
    /// writes the differences.
    /// </summary>
    public class PmodISChannels : PmodPageBase
    {
        private readonly List<GenericListItem> findViewTypes = new List<GenericListItem>();
        private readonly List<GenericListItem> channelKinds = new List<GenericListItem>();
        private readonly List<ServerChannel> channels = new List<ServerChannel>();
        private readonly List<ServerChannel> removedItems = new List<ServerChannel>();
        private readonly List<ITeldaliaTreeNode> assignedDevices = new List<ITeldaliaTreeNode>();
        private ServerChannelTypeEnum selectedChannelKind = ServerChannelTypeEnum.Video;
        private bool hasChanges;

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        public event EventHandler AssignedDevicesChanged;
        public event ViewListChangedEventHandler ViewListChanged;

        public PmodISChannels(PmodConfigManager model)
            : base(model)
        {
            findViewTypes.Add(new GenericListItem(Properties.Resources.SystemView, TeldaliaViewType.SystemView));
            findViewTypes.Add(new GenericListItem(Properties.Resources.CustomGroupView, TeldaliaViewType.SystemCustomGroupView));
            channelKinds.Add(new GenericListItem(Properties.Resources.Camera, ServerChannelTypeEnum.Video));
            channelKinds.Add(new GenericListItem(Properties.Resources.Mic, ServerChannelTypeEnum.Mic));
            channelKinds.Add(new GenericListItem(Properties.Resources.Speaker, ServerChannelTypeEnum.Speaker));
            channelKinds.Add(new GenericListItem(Properties.Resources.Relay, ServerChannelTypeEnum.Relay));
            channelKinds.Add(new GenericListItem(Properties.Resources.Sensor, ServerChannelTypeEnum.Sensor));
        }

        #region Properties

        public Server SelectedServer
        {
            get { return (Server)SelectedEntity; }
        }

        public List<GenericListItem> FindViewTypes { get { return findViewTypes; } }
        public List<GenericListItem> ChannelKinds { get { return channelKinds; } }
        public List<ITeldaliaTreeNode> SystemView { get { return DataModel.SystemView; } }
        public List<ITeldaliaTreeNode> SystemCustomGroupView { get { return DataModel.SystemCustomGroupView; } }

        public bool IsUnsavedChanges { get { return hasChanges; } }

        /// <summary>
        /// The kind of channel shown; the assigned list follows it.
        /// </summary>
        public ServerChannelTypeEnum SelectedChannelKind
        {
            get { return selectedChannelKind; }
            set
            {
                if (selectedChannelKind == value) return;
                selectedChannelKind = value;
                OnAssignedDevicesChanged();
            }
        }

        /// <summary>
        /// The server's channels of the selected kind, by channel number. The list is one instance
        /// that the model refills, so a tree bound to it follows its changes.
        /// </summary>
        public List<ITeldaliaTreeNode> AssignedDevices
        {
            get { return assignedDevices; }
        }

        /// <summary>
        /// The devices of the selected kind that have no channel of the server.
        /// </summary>
        public List<ITeldaliaTreeNode> UnassignedDevices
        {
            get
            {
                List<ITeldaliaTreeNode> devices = new List<ITeldaliaTreeNode>();
                foreach (Device device in DataModel.Devices)
                {
                    if (IsOfSelectedKind(device) && FindChannel(device.ID) == null) devices.Add(device);
                }
                return devices;
            }
        }

        #endregion

        protected override void InitPmod()
        {
            DataModel.ViewListChanged += DataModel_ViewListChanged;
        }

        public override void Dispose()
        {
            DataModel.ViewListChanged -= DataModel_ViewListChanged;
        }

        public void Load(Server server)
        {
            if (server == null)
            {
                throw new Exception("Not selected entity");
            }
            selectedEntity = server;
            LoadChannels();
            SelectedEntity = server;
        }

        /// <summary>
        /// Gives each device among the items that is of the selected kind and has no channel the
        /// lowest free channel number; gives the channels made.
        /// </summary>
        public List<ITeldaliaTreeNode> AssignChannels(List<ITeldaliaTreeNode> items)
        {
            List<ITeldaliaTreeNode> assigned = new List<ITeldaliaTreeNode>();
            foreach (ITeldaliaTreeNode item in items)
            {
                ServerChannel channel = NewChannel(item as Device, FreeChannelNo());
                if (channel != null) assigned.Add(channel);
            }
            if (assigned.Count > 0) OnListChanged();
            return assigned;
        }

        /// <summary>
        /// Gives a device dropped on the list a channel: the target channel's number (its device
        /// loses the channel) or, dropped elsewhere, the lowest free one.
        /// </summary>
        public ITeldaliaTreeNode AssignChannel(ITeldaliaTreeNode source, ITeldaliaTreeNode target)
        {
            ServerChannel targetChannel = target as ServerChannel;
            int channelNo = FreeChannelNo();
            if (targetChannel != null && channels.Contains(targetChannel))
            {
                channelNo = targetChannel.ChannelNo;
                RemoveChannel(targetChannel);
            }
            ServerChannel channel = NewChannel(source as Device, channelNo);
            if (channel == null) return null;
            OnListChanged();
            return channel;
        }

        /// <summary>
        /// Frees the channels among the items; gives their devices.
        /// </summary>
        public List<ITeldaliaTreeNode> UnassignChannels(List<ITeldaliaTreeNode> items)
        {
            List<ITeldaliaTreeNode> unassigned = new List<ITeldaliaTreeNode>();
            foreach (ITeldaliaTreeNode item in items)
            {
                ServerChannel channel = item as ServerChannel;
                if (channel == null || !RemoveChannel(channel)) continue;
                if (channel.Device != null) unassigned.Add(channel.Device);
            }
            if (unassigned.Count > 0) OnListChanged();
            return unassigned;
        }

        /// <summary>
        /// A channel moves up while its number is above 1, and down while a channel of the kind
        /// follows it.
        /// </summary>
        public bool CanChangeChannel(ITeldaliaTreeNode node, bool up)
        {
            ServerChannel channel = node as ServerChannel;
            if (channel == null || !channels.Contains(channel)) return false;
            if (up) return channel.ChannelNo > 1;
            foreach (ServerChannel other in KindChannels())
            {
                if (other.ChannelNo > channel.ChannelNo) return true;
            }
            return false;
        }

        /// <summary>
        /// Moves a channel one number up or down, swapping with the channel that holds that number.
        /// </summary>
        public ITeldaliaTreeNode ChangeChannel(ITeldaliaTreeNode node, bool up)
        {
            ServerChannel channel = node as ServerChannel;
            if (!CanChangeChannel(node, up)) return node;
            MoveChannel(channel, channel.ChannelNo + (up ? -1 : 1));
            OnListChanged();
            return channel;
        }

        /// <summary>
        /// Moves a channel dropped on another to that one's number, swapping the two.
        /// </summary>
        public ITeldaliaTreeNode ChangeChannel(ITeldaliaTreeNode source, ITeldaliaTreeNode target)
        {
            ServerChannel channel = source as ServerChannel;
            ServerChannel targetChannel = target as ServerChannel;
            if (channel == null || targetChannel == null || channel == targetChannel || !channels.Contains(channel)) return source;
            MoveChannel(channel, targetChannel.ChannelNo);
            OnListChanged();
            return channel;
        }

        public bool IsSaveOK()
        {
            return true;
        }

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    foreach (ServerChannel channel in removedItems)
                        transaction.DeleteEntity<ServerChannel>(channel.ID);
                    foreach (ServerChannel channel in channels)
                    {
                        if (channel.ID <= 0)
                            transaction.AddEntity<ServerChannel>(channel);
                        else if (channel.HasChanged())
                            transaction.UpdateEntity<ServerChannel>(channel);
                    }
                    transaction.Commit();
                }
                // The list is now what is stored (the added channels have taken their IDs).
                removedItems.Clear();
                channels.ForEach(c => c.ResetChangeFlags());
                hasChanges = false;
                if (SaveChangesFinished != null) SaveChangesFinished(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            LoadChannels();
            if (AssignedDevicesChanged != null) AssignedDevicesChanged(this, EventArgs.Empty);
            if (CancelChangesFinished != null) CancelChangesFinished(this, EventArgs.Empty);
        }

        private bool IsOfSelectedKind(Device device)
        {
            if (device == null) return false;
            switch (selectedChannelKind)
            {
                case ServerChannelTypeEnum.Video:
                    return device.IsCamera;
                case ServerChannelTypeEnum.Mic:
                    return device.GetNodeType() == TeldaliaNodeType.AudioIn;
                case ServerChannelTypeEnum.Speaker:
                    return device.GetNodeType() == TeldaliaNodeType.AudioOut;
                case ServerChannelTypeEnum.Relay:
                    return device.GetNodeType() == TeldaliaNodeType.Relay;
                case ServerChannelTypeEnum.Sensor:
                    return device.GetNodeType() == TeldaliaNodeType.Sensor;
                default:
                    return false;
            }
        }

        private ServerChannel NewChannel(Device device, int channelNo)
        {
            if (!IsOfSelectedKind(device) || FindChannel(device.ID) != null) return null;
            ServerChannel channel = new ServerChannel();
            channel.ServerID = SelectedServer.ID;
            channel.DeviceID = device.ID;
            channel.ChannelNo = channelNo;
            channel.ChannelType = selectedChannelKind;
            channels.Add(channel);
            return channel;
        }

        private bool RemoveChannel(ServerChannel channel)
        {
            if (!channels.Remove(channel)) return false;
            if (channel.ID > 0) removedItems.Add(channel);
            return true;
        }

        private void MoveChannel(ServerChannel channel, int channelNo)
        {
            foreach (ServerChannel other in KindChannels())
            {
                if (other != channel && other.ChannelNo == channelNo)
                    other.ChannelNo = channel.ChannelNo;
            }
            channel.ChannelNo = channelNo;
        }

        private int FreeChannelNo()
        {
            List<ServerChannel> kindChannels = KindChannels();
            int channelNo = 1;
            while (kindChannels.Exists(c => c.ChannelNo == channelNo)) channelNo++;
            return channelNo;
        }

        private ServerChannel FindChannel(int deviceID)
        {
            return KindChannels().Find(c => c.DeviceID == deviceID);
        }

        private List<ServerChannel> KindChannels()
        {
            return channels.FindAll(c => c.ChannelType == selectedChannelKind);
        }

        private List<ServerChannel> StoredChannels()
        {
            List<ServerChannel> stored = new List<ServerChannel>();
            foreach (ServerChannel channel in DataModel.GetEntityList<ServerChannel>())
            {
                if (channel.ServerID == SelectedServer.ID) stored.Add(channel);
            }
            return stored;
        }

        private void LoadChannels()
        {
            channels.Clear();
            removedItems.Clear();
            foreach (ServerChannel channel in StoredChannels())
                channels.Add(channel.Clone());
            hasChanges = false;
            FillAssignedDevices();
        }

        private void FillAssignedDevices()
        {
            List<ServerChannel> kindChannels = KindChannels();
            kindChannels.Sort((a, b) => a.ChannelNo.CompareTo(b.ChannelNo));
            assignedDevices.Clear();
            assignedDevices.AddRange(kindChannels.ConvertAll(c => (ITeldaliaTreeNode)c));
        }

        private void OnListChanged()
        {
            hasChanges = true;
            OnAssignedDevicesChanged();
            OnEditableDataChanged();
        }

        private void OnAssignedDevicesChanged()
        {
            FillAssignedDevices();
            if (AssignedDevicesChanged != null) AssignedDevicesChanged(this, EventArgs.Empty);
        }

        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (ViewListChanged != null) ViewListChanged(this, e);
        }
    }
}
