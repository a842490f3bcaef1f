/*
 * Keeps lists of critical camera and server items for a system status view and relays entity
 * changes from the connection's data model as view events. The constructor subscribes to
 * DataChanged, and Dispose removes that handler. Additions and updates raise UpdateCameraNodeEvent
 * or UpdateServerNodeEvent with the entity, looked up again by id, as sender. Deletions raise the
 * matching delete event with the deleted id as sender. The list helpers find items by ID and add
 * them only when absent; the change handler itself never touches the lists.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Client.PresentationModel;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using System.ComponentModel;

namespace Teldalia.Client.PresentationModel.RemoteClient
{
    public class PmodCriticalSystemView : IPresentationModel, INotifyPropertyChanged
    {
        private BRANELORConnection BranelorConnect;

        #region Initialize

        /// <summary>
        /// Public lists of wrapped items that the helpers below scan linearly by ID. Duplicates are
        /// kept out by ExistServerItem and ExistCameraItem, not by the lists themselves.
        /// </summary>
        public List<CriticalItem> ServerList = new List<CriticalItem>();

        public List<CriticalItem> CameraList = new List<CriticalItem>();

        public PmodCriticalSystemView(BRANELORConnection connection)
        {
            this.BranelorConnect = connection;
            // Subscribed once per instance; the subscription stays until Dispose runs.
            this.BranelorConnect.Data.DataChanged += new EntityListChangeHandler(Data_DataChanged);
        }

        public void Dispose()
        {
            if (this.BranelorConnect.Data != null)
            {
                // A new delegate over the same instance and method compares equal to the one
                // added, so this removes the constructor's subscription.
                this.BranelorConnect.Data.DataChanged -= new EntityListChangeHandler(Data_DataChanged);
            }
        }

        public BRANELORConnection Connection
        {
            get { return this.BranelorConnect; }
        }

        /// <summary>
        /// Yields null when the connection's data object is not a DataModel, because the cast uses
        /// as.
        /// </summary>
        public DataModel DataModel
        {
            get { return this.Connection.Data as DataModel; }
        }

        public void LoadData()
        {
        }

        /// <summary>
        /// Removes the first item with the id. The break right after Remove is required, because
        /// continuing a foreach over a List after changing it throws InvalidOperationException.
        /// </summary>
        public void DeleteCamera(int cameraID)
        {
            foreach (CriticalItem item in CameraList)
            {
                if (item.ID == cameraID)
                {
                    CameraList.Remove(item);
                    break;
                }
            }
        }

        /// <summary>
        /// True when any listed camera is stored on the server with serverItem's ID. A camera item
        /// without a device or storage server throws NullReferenceException to the caller.
        /// </summary>
        public bool IsExistCriticalCameraFromServer(CriticalItem serverItem)
        {
            foreach (CriticalItem item in CameraList)
            {
                if (item.Camera.Device.StorageServer.ServerID == serverItem.ID)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Adds cameraItem unless an item with the same ID is already listed; the scan keeps going
        /// after a match, but the outcome is the same.
        /// </summary>
        public void ExistCameraItem(CriticalItem cameraItem)
        {
            bool existCamera = false;
            foreach (CriticalItem camera in CameraList)
            {
                if (camera.ID == cameraItem.ID)
                {
                    existCamera = true;
                }
            }

            if (!existCamera)
            {
                CameraList.Add(cameraItem);
            }
 
        }

        /// <summary>
        /// A camera under a parent device is judged by the parent's storage server, otherwise by
        /// its own device's. It returns true only when that server is connected.
        /// </summary>
        public bool IsAdd(Camera camera)
        {
            if (camera.Device.ParentDevice == null)
            {
                if (!camera.Device.StorageServer.IsConnected)
                    return false;
            }
            else
            {
                if (!camera.Device.ParentDevice.StorageServer.IsConnected)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Works like IsExistCriticalCameraFromServer but takes a raw id. Any exception while
        /// reading the chain, for example a missing device, ends the scan with false even if a
        /// later item would match.
        /// </summary>
        public bool ExistServerforCamera(int serverID)
        {
            foreach (CriticalItem item in CameraList)
            {
                try
                {
                    if (item.Camera.Device.StorageServer.ServerID == serverID)
                    {
                        return true;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first item with the id, or null when none is listed.
        /// </summary>
        public CriticalItem GetCameraCriticalItem(int id)
        {
            foreach (CriticalItem item in CameraList)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }

        public CriticalItem GetServerCriticalItem(int id)
        {
            foreach (CriticalItem item in ServerList)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds serverItem when no item has its ID and returns whether one already existed, so
        /// false means it was just added.
        /// </summary>
        public bool ExistServerItem(CriticalItem serverItem)
        {
            bool existServer = false;
            foreach (CriticalItem server in ServerList)
            {
                if (server.ID == serverItem.ID)
                {
                    existServer = true;
                }
            }

            if (!existServer)
            {
                ServerList.Add(serverItem);
            }
            return existServer;
        }

        #region DataEvent
        /// <summary>
        /// Dispatches on the kind of change, then on the entity type. Added ids are looked up again
        /// and skipped when not found, and cameras and devices both go to UpdateCameraNodeEvent.
        /// Deleted ids raise the delete events directly, with cameras and devices sharing
        /// DeleteCameraNodeEvent. Any exception is logged instead of reaching the code that raised
        /// DataChanged.
        /// </summary>
        private void Data_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            try
            {
                switch (e.DataChangeType)
                {
                    case TypeOfDataChange.DataAdded:
                        {
                            // A null collection ends the handler without raising anything.
                            if (e.ChangedEntities == null)
                                return;

                            switch (e.EntityType)
                            {
                                case EntityType.Camera:
                                    {
                                        foreach (TeldaliaBase item in e.ChangedEntities)
                                        {
                                            // The entity is fetched from the data model by id
                                            // instead of taken from the args, so the event carries
                                            // the stored instance.
                                            Camera createdCamera = Connection.Data.FindEntityByID<Camera>(item.ID);

                                            if (createdCamera == null)
                                                continue;

                                            OnUpdateCameraNodeEvent(createdCamera);
                                        }
                                        break;
                                    }
                                case EntityType.Device:
                                    {
                                        foreach (TeldaliaBase item in e.ChangedEntities)
                                        {
                                            Device createdDevice = Connection.Data.FindEntityByID<Device>(item.ID);

                                            if (createdDevice == null)
                                                continue;

                                            OnUpdateCameraNodeEvent(createdDevice);
                                        }
                                        break;
                                    }
                                case EntityType.Server:
                                    {
                                        foreach (TeldaliaBase item in e.ChangedEntities)
                                        {
                                            Server createdServer = Connection.Data.FindEntityByID<Server>(item.ID);

                                            if (createdServer == null)
                                                continue;

                                            OnUpdateServerNodeEvent(createdServer);
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case TypeOfDataChange.DataDeleted:
                        {
                            if (e.DeletedEntities == null)
                                return;

                            switch (e.EntityType)
                            {
                                case EntityType.Camera:
                                case EntityType.Device:
                                    {
                                        foreach (int item in e.DeletedEntities)
                                        {
                                            OnDeleteCameraNodeEvent(item);
                                        }
                                        break;
                                    }
                                case EntityType.Server:
                                    {
                                        foreach (int item in e.DeletedEntities)
                                        {
                                            OnDeleteServerNodeEvent(item);
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case TypeOfDataChange.DataUpdated:
                        {
                            if (e.UpdateChanges == null)
                                return;

                            // Each updated id is first checked against the entity type of the
                            // event args, then looked up again as the type named by UpdateChanges.
                            foreach (int entityId in e.UpdateChanges.Keys)
                            {
                                TeldaliaBase entity = Connection.Data.FindEntityByType(e.EntityType, entityId);

                                if (entity == null)
                                {
                                    continue;
                                }

                                switch (e.UpdateChanges.EntityType)
                                {
                                    case EntityType.Camera:
                                        Camera chCamera = Connection.Data.FindEntityByID<Camera>(entityId);
                                        {
                                            // Unlike the add branch, a failed lookup here returns
                                            // from the whole handler, so later ids in the same
                                            // update raise no event.
                                            if (chCamera == null)
                                                return;

                                            OnUpdateCameraNodeEvent(chCamera);
                                        }
                                        break;
                                    case EntityType.Device:
                                        Device chDevice = Connection.Data.FindEntityByID<Device>(entityId);
                                        {
                                            if (chDevice == null)
                                                return;

                                            OnUpdateCameraNodeEvent(chDevice);
                                        }
                                        break;
                                    case EntityType.Server:
                                        Server chServer = Connection.Data.FindEntityByID<Server>(entityId);
                                        {
                                            if (chServer == null)
                                                return;
                                            OnUpdateServerNodeEvent(chServer);
                                        }
                                        break;
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion

        #region NotifyProperty
        /// <summary>
        /// Raised with the Server itself as sender and EventArgs.Empty, so handlers cast sender to
        /// get the entity.
        /// </summary>
        public event EventHandler UpdateServerNodeEvent;

        private void OnUpdateServerNodeEvent(Server server)
        {
            if (UpdateServerNodeEvent != null)
            {
                UpdateServerNodeEvent(server, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The sender is either a Camera or a Device, so handlers must check its type.
        /// </summary>
        public event EventHandler UpdateCameraNodeEvent;

        private void OnUpdateCameraNodeEvent(Camera camera)
        {
            if (UpdateCameraNodeEvent != null)
            {
                UpdateCameraNodeEvent(camera, EventArgs.Empty);
            }
        }

        private void OnUpdateCameraNodeEvent(Device device)
        {
            if (UpdateCameraNodeEvent != null)
            {
                UpdateCameraNodeEvent(device, EventArgs.Empty);
            }
        }

        public event EventHandler DeleteServerNodeEvent;

        /// <summary>
        /// The deleted id travels boxed in the sender argument.
        /// </summary>
        private void OnDeleteServerNodeEvent(int idx)
        {
            if (DeleteServerNodeEvent != null)
            {
                DeleteServerNodeEvent(idx, EventArgs.Empty);
            }
        }

        public event EventHandler DeleteCameraNodeEvent;

        private void OnDeleteCameraNodeEvent(int idx)
        {
            if (DeleteCameraNodeEvent != null)
            {
                DeleteCameraNodeEvent(idx, EventArgs.Empty);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, e);
        }
        #endregion
        #endregion
    }
}
