/*
 * Holds the state of a DVR search client module. That state covers the chosen device and its
 * cameras in device-ID order, the paging position, the drag and drop flags and culture-formatted
 * strings for the search time. Ribbon button and layout states are looked up each time through the
 * remote client model's ribbon manager, keyed by this module type and its count. Page changes
 * raise events only when the value actually changes. The IClientModulePM members mostly pass
 * through to the same remote client model.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Generic;

namespace Teldalia.Client.PresentationModel.DVRSearch
{
    public class PmodDVRSearch : PmodDVRSearchBase, IClientModulePM
    {
        #region Properties

        #region private fields

        private string title;
        private int count;

        /// <summary>
        /// Shared with the base class through the constructor and used for ribbon lookups and the
        /// pass-through members.
        /// </summary>
        private IRemoteClientPM remoteClientModel;

        private Device selectedDevice;
        private SortedBindingList<Camera> sortedCameras;
        private int connectionDeviceID;
        private int totalPageCount;
        private int currentPage;
        private bool isDragStart;
        private bool isDropStarted;

        private bool enableSearchTimeControls = true;



        private PageVideoInformation pageVideoInformation;
        #endregion

        #region public properties

        public Device SelectedDevice
        {
            get { return selectedDevice; }
            set
            {
                // The value must not be null, because its ChildCameras is read straight away.
                selectedDevice = value;
                var temps = new SortedBindingList<Camera>();
                var devices = new SortedBindingList<Device>();
                // The cameras are reordered by their devices' IDs. For example, child cameras
                // whose devices have IDs 7, 3 and 5 come out as the cameras of devices 3, 5 and 7.
                foreach (var camera in selectedDevice.ChildCameras)
                {
                    devices.Add(camera.Device);
                }
                // Sort returns the ordered list, which is assigned back rather than sorting in
                // place.
                devices = devices.Sort(EntityField.Device_DeviceID, ListSortDirection.Ascending);

                foreach (var device in devices)
                {
                    temps.Add(device.Camera);
                }
                sortedCameras = temps;
            }
        }


        public SortedBindingList<Camera> SortedCameras
        {
            get { return sortedCameras; }
        }

        protected RibbonStatus<RemoteClient.RibbonItemEnum> RibbonStatus
        {
            get
            {
                // Fetched anew on every access. The as cast gives null when the manager returns a
                // status of another type, which the Ribbon* properties below check for.
                return remoteClientModel.RibbonManager.GetRibbonStatus(ClientModuleType.DVRSearch, this.Count) as RibbonStatus<RemoteClient.RibbonItemEnum>;
            }
        }

        public SubItemStatus<RemoteClient.RibbonItemEnum> RibbonLayout
        {
            get
            {
                if (RibbonStatus == null) return null;
                return RibbonStatus.Items[RibbonItemEnum.SubItem_Layout] as SubItemStatus<RemoteClient.RibbonItemEnum>;
            }
        }

        public ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonClearAll
        {
            get
            {
                if (RibbonStatus == null) return null;
                return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ClearAll] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
            }
        }

        public ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonPrint
        {
            get
            {
                if (RibbonStatus == null) return null;
                return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Print] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
            }
        }

        public ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonExportImage
        {
            get
            {
                if (RibbonStatus == null) return null;
                return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ExportImage] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
            }
        }

        public ButtonItemStatus<RemoteClient.RibbonItemEnum> RibbonExportVideo
        {
            get
            {
                if (RibbonStatus == null) return null;
                return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ExportVideo] as ButtonItemStatus<RemoteClient.RibbonItemEnum>;
            }
        }

        #endregion

        public int ConnectionDeviceID
        {
            get { return connectionDeviceID; }
            set { connectionDeviceID = value; }
        }

        public int TotalPageCount
        {
            get { return totalPageCount; }
            set
            {
                // Assigning the current value is a no-op and raises no event. No range check is
                // made against CurrentPage.
                if (totalPageCount == value) return;

                totalPageCount = value;
                OnChangedTotalPageCount();
            }
        }
        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                // Raises ChangedCurrentPage only on an actual change, and is not checked against
                // TotalPageCount.
                if (currentPage == value) return;

                currentPage = value;
                OnChangedCurrentPage();
            }
        }

        public bool IsDropStarted
        {
            get { return isDropStarted; }
            set { isDropStarted = value; }
        }

        public bool IsDragStart
        {
            get { return isDragStart; }
            set { isDragStart = value; }
        }

        public SortedBindingList<Device> AllDVRs { get; set; }

        public string SearchDateString
        {
            get
            {
                var culture = CultureInfo.CurrentCulture;
                // Uses the current culture's short date pattern, for example M/d/yyyy under en-US.
                return SearchTime.ToString(culture.DateTimeFormat.ShortDatePattern);
            }
        }
        public string SearchTimeString
        {
            get
            {
                var culture = CultureInfo.CurrentCulture;
                // Uses the long time pattern of the current culture, which includes seconds, for
                // example h:mm:ss tt under en-US.
                return SearchTime.ToString(culture.DateTimeFormat.LongTimePattern);
            }
        }

        public bool EnableSearchTimeControls
        {
            get { return enableSearchTimeControls; }
            set
            {
                // No change event is raised here. Bound views must read the value again
                // themselves.
                if (enableSearchTimeControls == value) return;
                enableSearchTimeControls = value;
            }
        }

        public PageVideoInformation PageVideoInformation
        {
            get { return pageVideoInformation; }
            set { pageVideoInformation = value; }
        }

        #endregion


        public PmodDVRSearch(int moduleCount, IRemoteClientPM model)
            : base(model)
        {
            remoteClientModel = model;
            count = moduleCount;
            // The count is appended only from the second instance on. Count 1 gives just the
            // module display name, and count 3 gives the name followed by " - 3".
            title = Teldalia.Client.Shared.Global.GetClientModuleTypeDisplayName(ClientModuleType.DVRSearch) +
                (count > 1 ? " - " + count.ToString() : "");
            InitControl();
        }

        #region Private Functions

        void InitControl()
        {
        }

        #endregion

        #region Events

        #region ChangedTotalPageCount

        /// <summary>
        /// Starts with an empty delegate, so OnChangedTotalPageCount can invoke it without a null
        /// check.
        /// </summary>
        public event EventHandler ChangedTotalPageCount = delegate { };

        void OnChangedTotalPageCount()
        {
            this.ChangedTotalPageCount(this, EventArgs.Empty);
        }

        #endregion

        #region ChangedCurrentPage

        /// <summary>
        /// The empty default delegate lets OnChangedCurrentPage raise the event with no subscribers
        /// attached.
        /// </summary>
        public event EventHandler ChangedCurrentPage = delegate { };

        void OnChangedCurrentPage()
        {
            this.ChangedCurrentPage(this, EventArgs.Empty);
        }

        #endregion

        #endregion
        #region IClientModulePM Members

        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// Also passed to the ribbon manager as the key that selects this instance's ribbon status.
        /// </summary>
        public int Count
        {
            get { return count; }
        }

        public event EventHandler ClientModuleActivated = delegate { };

        public IRibbonStatusManager<ClientModuleType> RibbonManager
        {
            get
            {
                return remoteClientModel.RibbonManager;
            }
        }

        public IClientModule ActiveModule
        {
            get { return remoteClientModel.ActiveModule; }
        }

        public bool LockTiles
        {
            get { return remoteClientModel.LockTiles; }
        }

        public bool CanUndock
        {
            get { return remoteClientModel.CanUndock; }
        }


        public void ChangeActiveModule(IClientModulePM clientModulePM)
        {
        }

        public void UndockClientModule()
        {
            // Forwards the request to the remote client model when one is set.
            if (remoteClientModel != null) remoteClientModel.UndockClientModule();
        }

        public IClientModulePM OpenNewClientModule(ClientModuleType clientType)
        {
            // Returns this module itself whatever clientType is passed, so no new module is
            // created.
            return this;
        }
        public IClientModulePM OpenNewClientModule(ClientModuleType clientType, object objParam)
        {
            // Ignores both arguments and returns this module, like the overload above.
            return this;
        }

        #endregion

    }
}
