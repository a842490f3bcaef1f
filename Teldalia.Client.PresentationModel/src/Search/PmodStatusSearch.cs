using System;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.Generic;

namespace Teldalia.Client.PresentationModel.Search
{
    /// <summary>
    /// Presentation model of the status (timeline) search page: the ribbon items the page turns on
    /// and off as cameras are assigned and selected, and the user's export right on a device.
    /// </summary>
    public class PmodStatusSearch : PmodSearchModuleBase
    {
        public PmodStatusSearch(PmodSearch model)
            : base(model, SearchTypeEnum.Status)
        {
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonExportImage
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ExportImage] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonPrint
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Print] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonExportVideo
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ExportVideo] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public SubItemStatus<RibbonItemEnum> RibbonLayout
        {
            get { return RibbonStatus.Items[RibbonItemEnum.SubItem_Layout] as SubItemStatus<RibbonItemEnum>; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonStretching
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_Stretching] as CheckItemStatus<RibbonItemEnum>; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonFixedLayout
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_FixedLayout] as CheckItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonClearAll
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_ClearAll] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonHotspot
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Hotspot] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonBookmark
        {
            get { return RibbonStatus.Items[RibbonItemEnum.ButtonItem_Bookmark] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public void LoadData(SearchTypeEnum type, DateTime time)
        {
            SearchType = type;
            SearchTime = time;
        }

        public bool HasExportPermission(int deviceID)
        {
            return CurrentUser.CanExecuteExportVideo(deviceID);
        }
    }
}
