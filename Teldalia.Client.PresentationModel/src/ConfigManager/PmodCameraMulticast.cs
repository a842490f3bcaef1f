/*
 * Presentation model for editing a camera device's stream settings. Load clones the device's
 * camera, and all edits go to that clone; SaveChanges writes the clone back through a
 * TransactionTask, and CancelChanges reverts it against the stored camera. Both raise their
 * finished events for the view. ConnectionTypes is a fixed list built in the constructor.
 * StreamList is rebuilt by each Load from the device model's stream count. CopyStreamSettings
 * pushes the clone's three stream numbers to every camera device found under chosen tree nodes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Data;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodCameraMulticast : PmodPageBase, IEditableItem
    {
        /// <summary>
        /// Editable clone made by Load; null until Load runs. SaveChanges, CancelChanges and
        /// CopyStreamSettings all read it.
        /// </summary>
        Camera selectedCamera = null;
        SortedBindingList<GenericListItem> connectionTypes = new SortedBindingList<GenericListItem>();
        SortedBindingList<GenericListItem> streamList = new SortedBindingList<GenericListItem>();

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
   
        public PmodCameraMulticast(PmodConfigManager model) :  base(model)
        {
            // Each item's value is the ConnectionTypeEnum member cast to int.
            connectionTypes.Add(new GenericListItem(Properties.Resources.Auto, (int)ConnectionTypeEnum.Auto));
            connectionTypes.Add(new GenericListItem(Properties.Resources.UDPMulticast, (int)ConnectionTypeEnum.UDPMulticast));
            connectionTypes.Add(new GenericListItem(Properties.Resources.UDPUnicast, (int)ConnectionTypeEnum.UDPUnicast));
            connectionTypes.Add(new GenericListItem(Properties.Resources.TCPUnicast, (int)ConnectionTypeEnum.TCPUnicast));
        }

        #region Properties

        public Device SelectedDevice
        {
            get { return (Device)this.SelectedEntity; }
            set { this.SelectedEntity = value; }
        }
        public Camera SelectedCamera
        {
            get { return this.selectedCamera; }
        }
        public int SelectedCameraIndex
        {
            get { return this.Cameras.IndexOf(this.SelectedCamera); }
        }

        /// <summary>
        /// True only when a camera is loaded and its clone reports changes.
        /// selectedCamera_PropertyChanged checks this before signalling the view.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if (this.SelectedCamera != null && this.SelectedCamera.HasChanged())
                {
                    return true;
                }
                return false;
            }
        }
       
        public SortedBindingList<GenericListItem> ConnectionTypes { get { return this.connectionTypes; } }
        public SortedBindingList<GenericListItem> StreamList { get { return this.streamList;} }   
        #endregion
        #region Camera Collections

        public SortedBindingList<Camera> Cameras
        {
            get { return DataModel.Cameras; }
        }
        #endregion

        private void OnSaveChangesFinished()
        {
            if (this.SaveChangesFinished == null)
            {
                return;
            }
            this.SaveChangesFinished(this, EventArgs.Empty);
        }
        private void OnCancelChangesFinished()
        {
            if (this.CancelChangesFinished == null)
            {
                return;
            }
            this.CancelChangesFinished(this, EventArgs.Empty);
        }
       

        protected override void InitPmod()
        {
        }

        #region ConfigDeviceTreeDataModel
        #region IEditItem Members

        /// <summary>
        /// The clone is updated and committed in one transaction. SaveChangesFinished is raised
        /// only when no exception occurs; otherwise the error is logged and shown, and no finished
        /// event follows.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    transaction.UpdateEntity<Camera>(this.SelectedCamera);
                    transaction.Commit();
                }
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                this.OnErrorMessageRaised(global::Teldalia.Client.PresentationModel.Properties.Resources.SaveFailedWithError, Properties.Resources.Save, ex);
            }

        }
        /// <summary>
        /// Looks up the stored camera with the clone's ID in Cameras and passes the fields
        /// GetChangedFields reports between the two to UpdateChangedFields on the clone. A failure
        /// there is only logged. The change flags are reset and CancelChangesFinished is raised in
        /// either case.
        /// </summary>
        public void CancelChanges()
        {
            try
            {
                Camera dbCamera = Cameras.FindByID(this.SelectedCamera.ID);
                this.SelectedCamera.UpdateChangedFields(this.SelectedCamera.GetChangedFields(dbCamera, false));
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            this.SelectedCamera.ResetChangeFlags();
            OnCancelChangesFinished();
        }

        #endregion
        #endregion

        #region PmodPageBase Members

        /// <summary>
        /// Throws for anything that is not a Device. The clone is taken before SelectedDevice is
        /// set, so later edits leave device.Camera untouched until SaveChanges.
        /// </summary>
        public void Load(Object objEntity)
        {
            Device device = objEntity as Device;
            if (device == null)
            {
                throw new Exception("Not selected entity");
            }
            this.selectedCamera = device.Camera.Clone();
            this.selectedCamera.PropertyChanged += new PropertyChangedEventHandler(selectedCamera_PropertyChanged);
            this.SelectedDevice = device;
            this.StreamList.Clear();
            // Display text is one-based and value is zero-based; with MaxStreamCount 3 the items
            // are "1"/0, "2"/1 and "3"/2.
            for (int i = 0; i < device.NetworkDeviceModel.MaxStreamCount; i++)
            {
                StreamList.Add(new GenericListItem((i+1).ToString(), i));
            }
        }

        public void LoadData(Device device)
        {
            Load(device);
        }
        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();
            if (errors.Count > 0)
            {
                this.OnValidationError(errors);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Every destination subtree is walked inside one transaction with a single Commit. The
        /// result is true after the commit, or false when any step throws, with the error logged
        /// and shown.
        /// </summary>
        public bool CopyStreamSettings(SortedBindingList<ITeldaliaTreeNode> destNodes)
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    foreach (ITeldaliaTreeNode node in destNodes)
                    {
                        RecursiveCopyStreamSettings(transaction, node);
                    }
                    transaction.Commit();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(this.GetType(), "Error raised while copy stream setting to other cameras. the error is {0}", ex);
                this.OnErrorMessageRaised(Properties.Resources.MsgOperationFail, Properties.Resources.CopySettings, ex);
            }
            return false;
        }
        /// <summary>
        /// Depth-first. Each camera device gets a clone carrying the live, record and
        /// video-analysis stream numbers of SelectedCamera, including any unsaved edits. Nodes that
        /// are not cameras are skipped, but their children are still visited.
        /// </summary>
        protected void RecursiveCopyStreamSettings(TransactionTask transaction, ITeldaliaTreeNode node)
        {
            Device device = node as Device;
            if (device != null && device.IsCamera)
            {
                Camera camera = device.Camera.Clone();
                camera.LiveStreamNo = SelectedCamera.LiveStreamNo;
                camera.RecordStreamNo = SelectedCamera.RecordStreamNo;
                camera.VAStreamNo = SelectedCamera.VAStreamNo;

                transaction.UpdateEntity<Camera>(camera);
            }

            if (node.ChildNodes != null)
            {
                foreach (ITeldaliaTreeNode childNode in node.ChildNodes)
                {
                    RecursiveCopyStreamSettings(transaction, childNode);
                }
            }
        }
        public override void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// Forwards a property change on the clone to the view only when the clone reports changes.
        /// </summary>
        private void selectedCamera_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!this.IsUnsavedChanges) return;
            this.OnEditableDataChanged();
        }
    }
}
