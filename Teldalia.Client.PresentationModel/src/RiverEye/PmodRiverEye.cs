/*
 * Presentation model for a RiverEye client module. The constructor gives the base class the module
 * type, the instance count, the remote client model and a RiverEyeCommands instance. It then
 * builds a title with a count suffix and device filter models from the data model's devices. Most
 * properties fetch the ribbon status for this module type and Count from the ribbon manager on
 * every access. Each one returns one item cast with `as`, so a property yields null if the stored
 * item is of another status type.
 */
#region Using Derectives
using System.Collections.Generic;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.AlarmManager.FilterControl;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
#endregion

namespace Teldalia.Client.PresentationModel.RiverEye
{
    public class PmodRiverEye : ClientModulePresentationBase
    {
        #region Methods (6) 
        #region Public Methods (1) 
        /// <summary>
        /// The fields are set after the base constructor returns. InitializeFilterItems runs last
        /// and depends on DataModel already being available from the base class.
        /// </summary>
        public PmodRiverEye(int moduleCount, IRemoteClientPM remoteModel)
            : base(ClientModuleType.RiverEye, moduleCount, remoteModel, "", new RiverEyeCommands())
        {
            this.remoteClientModel = remoteModel;
            this.count = moduleCount;
            // The title uses the RiverEye module's display name; a suffix such as " -
            // 2" is added only when count is above 1.
            title = Global.GetClientModuleTypeDisplayName(ClientModuleType.RiverEye) + ((this.count > 1) ? " - " + this.count : "");
            InitializeFilterItems();
        }
        #endregion
        #region Protected Methods (3) 
        protected override void Initialize()
        {
            base.Initialize();
        }

        private void Uninitialize()
        {
            base.Uninitialize();
        }

        /// <summary>
        /// Each device becomes one filter item, with its display text, its ID and false as the last
        /// argument. Both filter models below receive the same deviceItems list, so they share
        /// those item objects.
        /// </summary>
        private void InitializeFilterItems()
        {
            FilterItems = new List<FilterControlModel>();

            List<FilterControlItem> deviceItems = new List<FilterControlItem>();

            foreach (Device device in this.DataModel.Devices)
            {
                deviceItems.Add(new FilterControlItem(device, device.DisplayText, device.ID, false));
            }

            // FilterItems gets its own FilterControlModel instance, separate from
            // DeviceFilterModel, even though both are built from identical arguments.
            FilterItems.Add(new FilterControlModel(FilterSettingType.Device, "Device", true, deviceItems, this.DataModel));
            this.DeviceFilterModel = new FilterControlModel(FilterSettingType.Device, "Device", true, deviceItems, this.DataModel);
            // The list holds only one model at this point, so the sort leaves it unchanged.
            FilterItems.Sort();

        }
        #endregion
        #endregion

        #region Fields (3) 
        /// <summary>
        /// The title is built once in the constructor from the module display name and count. For
        /// example, a count of 2 gives the name followed by " - 2".
        /// </summary>
        private string title;
        private int count;
        private IRemoteClientPM remoteClientModel;
        #endregion Fields 

        #region Properties (10)

        public IRemoteClientContext Context
        {
            // The hard cast throws InvalidCastException if ClientMainModel does not implement
            // IRemoteClientPM.
            get { return ((IRemoteClientPM)ClientMainModel).Context; }
        }

        public RemoteClientSettings ClientConfig
        {
            // Returns null when the data model's UserSettings object is not a
            // RemoteClientSettings.
            get { return DataModel.UserSettings as RemoteClientSettings; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonStretching
        {
            // The Items indexer is looked up on a freshly fetched RibbonStatus each time. All the
            // Ribbon properties follow this pattern, so they see the ribbon manager's current
            // state, not a cached copy.
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_Stretching] as CheckItemStatus<RibbonItemEnum>; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonFixedLayout
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_FixedLayout] as CheckItemStatus<RibbonItemEnum>; }
        }

        public SubItemStatus<RibbonItemEnum> RibbonLayout
        {
            get { return RibbonStatus.Items[RibbonItemEnum.SubItem_Layout] as SubItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonClearAll
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ClearAll] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonHotspot
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Hotspot] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonSaveLayout
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_SaveLayout] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonLockTile
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_LockTile] as CheckItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonPrint
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Print] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonExportImage
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ExportImage] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonLivePTZ
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_LivePTZ] as ButtonItemStatus<RibbonItemEnum>; }
        }

        protected RibbonStatus<RibbonItemEnum> RibbonStatus
        {
            // The ribbon status is keyed by this module's type and Count, so each RiverEye
            // instance gets its own ribbon state. If the manager's object is not a
            // RibbonStatus<RibbonItemEnum>, this returns null, and the item properties then throw
            // NullReferenceException.
            get { return clientMainModel.RibbonManager.GetRibbonStatus(clientModuleType, this.Count) as RibbonStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonRecognition
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_LiveRecognition] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonAutoTracking
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_AutoTracking] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonManualTracking
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ManualTracking] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public CheckItemStatus<RibbonItemEnum> RibbonMoveChannel
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_MoveChannel] as CheckItemStatus<RibbonItemEnum>; }
        }
        public CheckItemStatus<RibbonItemEnum> RibbonMoveClick
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_MoveClick] as CheckItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonRecognitions
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Recognitions] as ButtonItemStatus<RibbonItemEnum>; }
        }

        /// <summary>
        /// FilterItems is assigned only in InitializeFilterItems, during construction.
        /// </summary>
        public List<FilterControlModel> FilterItems
        {
            get;
            private set;
        }

        public FilterControlModel DeviceFilterModel
        {
            get;
            private set;
        }
        //////////////直接LPR與服務LPR
        public ButtonItemStatus<RibbonItemEnum> RibbonDirectLPR
        {
            // DirectLPR and LPRServer are separate ribbon entries with their own status objects.
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_DirectLPR] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonLPRServer
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_LPRServer] as ButtonItemStatus<RibbonItemEnum>; }
        }
        /// <summary>
        /// FaceRecognition
        /// </summary>
        public ButtonItemStatus<RibbonItemEnum> RibbonFaceRecognition
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_FaceRecognition] as ButtonItemStatus<RibbonItemEnum>; }
        }
        /// <summary>
        /// LPR 鎖定車牌－以便當輸入斷訊時仍不走發OSD文字
        /// </summary>
        public CheckItemStatus<RibbonItemEnum> RibbonLPRTarget
        {
            // This is a checkbox-type item, so its `as` cast targets CheckItemStatus rather than
            // ButtonItemStatus.
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_LPRTarget] as CheckItemStatus<RibbonItemEnum>; }
        }

        #endregion
    }
}
