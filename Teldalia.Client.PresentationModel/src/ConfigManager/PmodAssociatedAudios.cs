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
    /// Presentation model of a camera's associated audio: the audio inputs (microphones) whose
    /// sound goes with its video, one of them the default, and the audio output (speaker) that
    /// talks back to its place. Each is a CameraAudioConnection of the camera; the speaker is the
    /// one whose audio is an output. Edits stay in the model until SaveChanges writes the
    /// differences.
    /// </summary>
    public class PmodAssociatedAudios : PmodPageBase
    {
        private readonly List<GenericListItem> viewTypes = new List<GenericListItem>();
        private readonly List<CameraAudioConnection> connections = new List<CameraAudioConnection>();
        private readonly List<CameraAudioConnection> removedItems = new List<CameraAudioConnection>();
        private bool hasChanges;

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        public event EventHandler AssignedDevicesChanged;
        public event ViewListChangedEventHandler ViewListChanged;

        public PmodAssociatedAudios(PmodConfigManager model)
            : base(model)
        {
            viewTypes.Add(new GenericListItem(Properties.Resources.SystemView, TeldaliaViewType.SystemView));
            viewTypes.Add(new GenericListItem(Properties.Resources.CustomGroupView, TeldaliaViewType.SystemCustomGroupView));
        }

        #region Properties

        public Device SelectedDevice
        {
            get { return (Device)SelectedEntity; }
        }

        public List<GenericListItem> ViewTypes { get { return viewTypes; } }
        public List<ITeldaliaTreeNode> SystemView { get { return DataModel.SystemView; } }
        public List<ITeldaliaTreeNode> SystemCustomGroupView { get { return DataModel.SystemCustomGroupView; } }

        public bool IsUnsavedChanges { get { return hasChanges; } }

        /// <summary>
        /// The audio inputs associated with the camera.
        /// </summary>
        public List<Device> RelatedMics
        {
            get
            {
                List<Device> mics = new List<Device>();
                foreach (CameraAudioConnection connection in connections)
                {
                    Device device = AudioDevice(connection);
                    if (device != null && IsMic(device)) mics.Add(device);
                }
                return mics;
            }
        }

        /// <summary>
        /// The audio inputs that may still be associated.
        /// </summary>
        public List<Device> NotRelatedMics
        {
            get
            {
                List<Device> mics = new List<Device>();
                foreach (Audio audio in DataModel.GetEntityList<Audio>())
                {
                    if (audio.Device != null && IsMic(audio.Device) && FindConnection(audio.ID) == null)
                        mics.Add(audio.Device);
                }
                return mics;
            }
        }

        public Device AssociatedSpeaker
        {
            get
            {
                CameraAudioConnection connection = FindSpeakerConnection();
                return connection == null ? null : AudioDevice(connection);
            }
        }

        public string AssociatedSpeakerFullPath
        {
            get { return AssociatedSpeaker == null ? string.Empty : AssociatedSpeaker.FullPath; }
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

        public void Load(Device device)
        {
            if (device == null || device.Camera == null)
            {
                throw new Exception("Not selected entity");
            }
            selectedEntity = device;
            LoadConnections();
            SelectedEntity = device;
            OnPropertyChanged("AssociatedSpeakerFullPath");
        }

        /// <summary>
        /// Associates the audio inputs among the nodes that are not associated yet; the first
        /// input of a camera that has none becomes its default. Gives the devices added.
        /// </summary>
        public List<Device> AddRelatedMics(List<ITeldaliaTreeNode> nodes)
        {
            List<Device> added = new List<Device>();
            foreach (ITeldaliaTreeNode node in nodes)
            {
                Device device = node as Device;
                if (device == null || !IsMic(device) || device.Audio == null || FindConnection(device.Audio.ID) != null) continue;
                CameraAudioConnection connection = new CameraAudioConnection();
                connection.CameraID = SelectedDevice.Camera.ID;
                connection.AudioID = device.Audio.ID;
                connection.IsDefault = RelatedMics.Count == 0;
                connections.Add(connection);
                added.Add(device);
            }
            if (added.Count > 0) OnListChanged();
            return added;
        }

        /// <summary>
        /// Removes the audio inputs among the nodes; when the default goes, the first input left
        /// becomes the default.
        /// </summary>
        public void RemoveRelatedMics(List<ITeldaliaTreeNode> nodes)
        {
            bool removed = false;
            foreach (ITeldaliaTreeNode node in nodes)
            {
                Device device = node as Device;
                if (device == null || !IsMic(device) || device.Audio == null) continue;
                CameraAudioConnection connection = FindConnection(device.Audio.ID);
                if (connection != null && RemoveConnection(connection)) removed = true;
            }
            if (!removed) return;
            List<Device> mics = RelatedMics;
            if (mics.Count > 0 && !mics.Exists(IsDefaultMic))
                FindConnection(mics[0].Audio.ID).IsDefault = true;
            OnListChanged();
        }

        public bool IsDefaultMic(Device device)
        {
            if (device == null || device.Audio == null) return false;
            CameraAudioConnection connection = FindConnection(device.Audio.ID);
            return connection != null && connection.IsDefault;
        }

        public void SetDefaultMic(Device device)
        {
            if (device == null || device.Audio == null || FindConnection(device.Audio.ID) == null) return;
            foreach (CameraAudioConnection connection in connections)
            {
                Device audioDevice = AudioDevice(connection);
                if (audioDevice == null || !IsMic(audioDevice)) continue;
                bool isDefault = connection.AudioID == device.Audio.ID;
                if (connection.IsDefault != isDefault) connection.IsDefault = isDefault;
            }
            OnListChanged();
        }

        public void SetAssociatedSpeaker(Device device)
        {
            if (device == null || device.Audio == null || IsMic(device)) return;
            CameraAudioConnection connection = FindSpeakerConnection();
            if (connection != null && connection.AudioID == device.Audio.ID) return;
            if (connection != null) RemoveConnection(connection);
            connection = new CameraAudioConnection();
            connection.CameraID = SelectedDevice.Camera.ID;
            connection.AudioID = device.Audio.ID;
            connection.IsDefault = true;
            connections.Add(connection);
            OnPropertyChanged("AssociatedSpeakerFullPath");
            OnListChanged();
        }

        public void ClearAssociatedSpeaker()
        {
            CameraAudioConnection connection = FindSpeakerConnection();
            if (connection == null) return;
            RemoveConnection(connection);
            OnPropertyChanged("AssociatedSpeakerFullPath");
            OnListChanged();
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
                    foreach (CameraAudioConnection connection in removedItems)
                        transaction.DeleteEntity<CameraAudioConnection>(connection.ID);
                    foreach (CameraAudioConnection connection in connections)
                    {
                        if (connection.ID <= 0)
                            transaction.AddEntity<CameraAudioConnection>(connection);
                        else if (connection.HasChanged())
                            transaction.UpdateEntity<CameraAudioConnection>(connection);
                    }
                    transaction.Commit();
                }
                // The list is now what is stored (the added connections have taken their IDs).
                removedItems.Clear();
                connections.ForEach(c => c.ResetChangeFlags());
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
            LoadConnections();
            OnPropertyChanged("AssociatedSpeakerFullPath");
            if (AssignedDevicesChanged != null) AssignedDevicesChanged(this, EventArgs.Empty);
            if (CancelChangesFinished != null) CancelChangesFinished(this, EventArgs.Empty);
        }

        private static bool IsMic(Device device)
        {
            return device.GetNodeType() == TeldaliaNodeType.AudioIn;
        }

        private Device AudioDevice(CameraAudioConnection connection)
        {
            Audio audio = DataModel.GetEntityList<Audio>().FindByID(connection.AudioID);
            return audio == null ? null : audio.Device;
        }

        private CameraAudioConnection FindConnection(int audioID)
        {
            return connections.Find(c => c.AudioID == audioID);
        }

        private CameraAudioConnection FindSpeakerConnection()
        {
            return connections.Find(c =>
            {
                Device device = AudioDevice(c);
                return device != null && !IsMic(device);
            });
        }

        private List<CameraAudioConnection> StoredConnections()
        {
            List<CameraAudioConnection> stored = new List<CameraAudioConnection>();
            foreach (CameraAudioConnection connection in DataModel.GetEntityList<CameraAudioConnection>())
            {
                if (connection.CameraID == SelectedDevice.Camera.ID) stored.Add(connection);
            }
            return stored;
        }

        private void LoadConnections()
        {
            connections.Clear();
            removedItems.Clear();
            foreach (CameraAudioConnection connection in StoredConnections())
                connections.Add(connection.Clone());
            hasChanges = false;
        }

        private bool RemoveConnection(CameraAudioConnection connection)
        {
            if (!connections.Remove(connection)) return false;
            if (connection.ID > 0) removedItems.Add(connection);
            return true;
        }

        private void OnListChanged()
        {
            hasChanges = true;
            if (AssignedDevicesChanged != null) AssignedDevicesChanged(this, EventArgs.Empty);
            OnEditableDataChanged();
        }

        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (ViewListChanged != null) ViewListChanged(this, e);
        }
    }
}
