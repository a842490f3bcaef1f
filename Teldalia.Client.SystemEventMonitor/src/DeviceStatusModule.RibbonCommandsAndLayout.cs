/*
 * Runs the device status page: it loads data when the page opens, leaves tree setup to a queued
 * call, and sets each ribbon command from the view, the focused tree record and the system
 * settings. It also builds the warning-level badge images and opens search modules for the focused
 * device. Selected rows can be copied as comma-separated text, and keyboard shortcuts are handled
 * here. The device and failure trees are rebound while their saved tree state is put back. Column
 * layout is written to and read from a history string of semicolon-separated entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.PresentationModel.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.SystemEventMonitor.Pages;
using Teldalia.Client.SystemEventMonitor.Properties;

namespace Teldalia.Client.SystemEventMonitor
{
    public partial class DeviceStatusModule : TeldaliaPageBase, IClientModuleEx, IFullScreenable
    {
        #region RibbonControl 관련

        /// <summary>
        /// Recomputes every ribbon item from curView, the focused record and the settings, so it
        /// has to run again whenever the view or the focus changes. OnLoad calls it once after the
        /// data is loaded.
        /// </summary>
        void UpdateRibbonControl()
        {
            // With no presentation model there are no ribbon items to set, so the method returns
            // and changes nothing.
            if (pmodDeviceStatus == null) return;

            // Both checks come from curView, so when curView is Device or DeviceGroup exactly one
            // of the two view buttons is checked.
            pmodDeviceStatus.RibbonNormalView.Checked = (curView == DeviceStatusViewType.Device);
            pmodDeviceStatus.RibbonGroupView.Enabled = true;
            pmodDeviceStatus.RibbonGroupView.Checked = (curView == DeviceStatusViewType.DeviceGroup);

            // Host log search is always hidden here, whatever the settings say.
            pmodDeviceStatus.RibbonHostLogSearch.Visible = false;
            pmodDeviceStatus.RibbonDeviceLogSearch.Visible = MainContext.UseDeviceLogSearch;
            
            // Visibility follows the global log-search switch, but Enabled also needs the module
            // to be openable and a Device in focus.
            pmodDeviceStatus.RibbonDeviceLogSearch.Enabled = IsOpenableLogSearch();
            pmodDeviceStatus.RibbonFailureLog.Visible = pmodDeviceStatus.UseFailuresManagement;
            pmodDeviceStatus.RibbonFailureLog.Enabled = IsOpenableFailureSearch();

            pmodDeviceStatus.RibbonHealthCheck.Enabled = IsOpenableHealthCheck();

            pmodDeviceStatus.RibbonSave.Enabled = true;

            // Detail info accepts any focused record, while live video and master password below
            // need the record to be a Device.
            pmodDeviceStatus.RibbonDetailInfo.Enabled = (treeDevice.FocusedDataRecord != null);
            pmodDeviceStatus.RibbonLiveVideo.Enabled = (treeDevice.FocusedDataRecord != null
                && treeDevice.FocusedDataRecord is Device);

            // The master password button is shown for any MasterPasswordType except None.
            pmodDeviceStatus.RibbonMasterPassword.Visible = (pmodDeviceStatus.SystemSettings.HealthCheck_MasterPasswordType
                != MasterPasswordType.None);
            pmodDeviceStatus.RibbonMasterPassword.Enabled = (treeDevice.FocusedDataRecord != null
                && treeDevice.FocusedDataRecord is Device);

            pmodDeviceStatus.RibbonLiveEvent.Visible = pmodDeviceStatus.SystemSettings.EventMonitor_UseLiveEvent;

            pmodDeviceStatus.RibbonSetting.Visible = pmodDeviceStatus.CurrentUser.IsAdministrator;
            // Enabled for a Device or a storage server node. Because of short-circuiting,
            // FocusedTeldaliaTreeNode is only read when the focused record is not a Device.
            pmodDeviceStatus.RibbonSetting.Enabled = (treeDevice.FocusedDataRecord != null
                    && (treeDevice.FocusedDataRecord is Device
                    || treeDevice.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.StorageServer));

            pmodDeviceStatus.RibbonRefresh.Visible = true;
        }

        #endregion/RibbonControl 관련
        
        #region LoadEvent

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, and only then is this page's data prepared.
            base.OnLoad(e);
            
            repositoryItemTextEdit1.MaxLength = 500;

            // Data is loaded before UpdateDeviceStatusCount and GetNetworkDeviceCount, because
            // both read from it.
            pmodDeviceStatus.LoadData();
            deviceResourceManager.Load(GlobalProperties.DeviceResourceFolder);

            UpdateDeviceStatusCount();

            // All health-check panels are shown or hidden together from the single UseHealthCheck
            // flag.
            navBarControl1.Visible = pmodDeviceStatus.UseHealthCheck;
            splitterControl1.Visible = pmodDeviceStatus.UseHealthCheck;
            panListStatus.Visible = pmodDeviceStatus.UseHealthCheck;
            tableLayoutFlags.Visible = pmodDeviceStatus.UseHealthCheck;
            tableLayoutFailures.Visible = pmodDeviceStatus.UseHealthCheck;
            // The failures group follows UseFailuresManagement rather than UseHealthCheck, so the
            // two features are switched on and off separately.
            layoutFailuresGroup.Visibility = (pmodDeviceStatus.UseFailuresManagement) ?
                DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            lblLastUpdatedTime.Text = string.Empty;
            lblNetworkDevices.Text = pmodDeviceStatus.GetNetworkDeviceCount().ToString();

            picConnectionFailures.ToolTip = Resources.ConnectionFailure;
            picDiskFailures.ToolTip = Resources.DiskError;
            picTemperatureFailures.ToolTip = Resources.DiskTemperatureWarning;
            picVideoLossFailures.ToolTip = Resources.VideoLoss;
            picRecordingFailures.ToolTip = Resources.RecordingFailure;
            picInstalling.ToolTip = Resources.DeviceStatusInstalling;
            picRecovering.ToolTip = Resources.DeviceStatusRecovering;

            // Ribbon states are set only after LoadData, because several of them read settings and
            // the current user from the model.
            UpdateRibbonControl();

            // UI가 다 로드되고, 다음 이벤트부터 list업데이트 등을 시작하도록 한다.
            BeginInvoke(new VoidDelegate(
                delegate
                {
                    // RestoreHistories runs first, so the tree columns are already added, hidden
                    // or reordered when InitializeTreeList runs.
                    RestoreHistories();
                    MakeWarningLevelImages();

                    InitializeTreeList();
                }
            ));
        }

        #endregion/LoadEvnet

        #region TeldaliaPageBase메소드 override

        /// <summary>
        /// The disposing flag is stored before Uninitialize is called, so the flag is already set
        /// while Uninitialize runs.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        #endregion/TeldaliaPageBase 메소드 override

        #region 경보 이미지 관련

        /// <summary>
        /// Appends three badges to the list, from light to dark red, so they sit at indexes 0, 1
        /// and 2 in that order.
        /// </summary>
        private void MakeWarningLevelImages()
        {
            lstWarningLevelImages.Add(MakeWarningLevelImage(Color.FromArgb(240, 200, 192)));
            lstWarningLevelImages.Add(MakeWarningLevelImage(Color.FromArgb(224, 136, 128)));
            lstWarningLevelImages.Add(MakeWarningLevelImage(Color.FromArgb(208, 056, 032)));
        }

        /// <summary>
        /// Draws a 16x16 rounded-square badge in one colour and returns it; the caller owns the
        /// returned bitmap. Pixels outside the path stay transparent.
        /// </summary>
        private Bitmap MakeWarningLevelImage(Color color)
        {
            Bitmap bitmap = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    using (Pen pen = new Pen(brush, (float)1))
                    {
                        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                        Rectangle rect = new Rectangle(0, 0, 16, 16);
                        // Shrinking by 1 on each side gives the rectangle (1,1,14,14), which keeps
                        // the 1-pixel outline inside the bitmap.
                        rect.Inflate(new Size(-1, -1));
                        // r is the width and height of each corner arc's bounding box, so each
                        // corner has a radius of 3 pixels.
                        int r = 6;
                        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                        path.AddArc(rect.X, rect.Y, r, r, 180, 90);
                        // For example, the top-right arc box starts at x = 1 + 14 - 6 = 9, and the
                        // bottom arcs start at y = 9.
                        path.AddArc(rect.X + rect.Width - r, rect.Y, r, r, 270, 90);
                        path.AddArc(rect.X + rect.Width - r, rect.Y + rect.Height - r, r, r, 0, 90);
                        path.AddArc(rect.X, rect.Y + rect.Height - r, r, r, 90, 90);
                        // Closing the figure joins the four arcs with straight edges, which makes
                        // the rounded rectangle.
                        path.CloseAllFigures();

                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        // The path is filled and then outlined in the same colour, which smooths
                        // its anti-aliased edge.
                        graphics.FillPath(brush, path);
                        graphics.DrawPath(pen, path);
                        path.Dispose();
                    }
                }
            }
            return bitmap;
        }

        #endregion/경보 이미지 관련

        #region IClientModuleEx members

        /// <summary>
        /// Each IsOpenable method needs two things: the app model must allow a new module of that
        /// type, and the focused record must be a Device.
        /// </summary>
        protected bool IsOpenableLogSearch()
        {
            if (!pmodDeviceStatus.AppPresentationModel.IsOpenableNewModule(ClientModuleType.DeviceLogSearch)) return false;

            return (treeDevice.FocusedDataRecord != null 
                && treeDevice.FocusedDataRecord is Device);
        }

        protected bool IsOpenableHealthCheck()
        {
            if (!pmodDeviceStatus.AppPresentationModel.IsOpenableNewModule(ClientModuleType.HealthCheckSearch)) return false;

            return (treeDevice.FocusedDataRecord != null
                && treeDevice.FocusedDataRecord is Device);
        }

        protected bool IsOpenableFailureSearch()
        {
            if (!pmodDeviceStatus.AppPresentationModel.IsOpenableNewModule(ClientModuleType.FailureSearch)) return false;

            return (treeDevice.FocusedDataRecord != null
                && treeDevice.FocusedDataRecord is Device);
        }

        /// <summary>
        /// Opens a new device log search module and hands it the focused device. It does nothing if
        /// log search is switched off or the module that comes back is not a PmodLogSearchModule.
        /// </summary>
        private void OpenLogSearch()
        {
            if (treeDevice.FocusedDataRecord == null) return;
            if (!MainContext.UseDeviceLogSearch) return;

            PmodLogSearchModule module
                = PresentationModel.AppPresentationModel.OpenNewClientModule(ClientModuleType.DeviceLogSearch, null)
                as PmodLogSearchModule;

            if (module == null) return;

            module.SelectedEntity = treeDevice.FocusedDataRecord as Device;
        }

        private void OpenHealthCheckLog()
        {
            if (treeDevice.FocusedDataRecord == null) return;
            // Both this method and OpenFailureLog are gated by UseHealthCheck, not by
            // UseFailuresManagement.
            if (!pmodDeviceStatus.UseHealthCheck) return;

            PmodLogSearchModule module
                = PresentationModel.AppPresentationModel.OpenNewClientModule(ClientModuleType.HealthCheckSearch, null) 
                as PmodLogSearchModule;

            if (module == null) return;

            module.SelectedEntity = treeDevice.FocusedDataRecord as Device;
        }

        private void OpenFailureLog()
        {
            if (treeDevice.FocusedDataRecord == null) return;
            if (!pmodDeviceStatus.UseHealthCheck) return;

            PmodLogSearchModule module
                = PresentationModel.AppPresentationModel.OpenNewClientModule(ClientModuleType.FailureSearch, null) 
                as PmodLogSearchModule;

            if (module == null) return;

            module.SelectedEntity = treeDevice.FocusedDataRecord as Device;
        }

        /// <summary>
        /// Builds one comma-separated line from the columns listed in the tree's view info. Entries
        /// that are not ColumnInfo are skipped before any comma is added. Example: columns Name,
        /// Status and FailureText give "A,B,&lt;failure text&gt;".
        /// </summary>
        string GetColumnText(TreeListNode node)
        {
            string rowText = string.Empty;
            bool isFirstColumn = true;
            foreach (object element in treeDevice.ViewInfo.ColumnsInfo.Columns)
            {
                DevExpress.XtraTreeList.ViewInfo.ColumnInfo info = element as DevExpress.XtraTreeList.ViewInfo.ColumnInfo;
                if (info == null) continue;
                if (!isFirstColumn)
                {
                    rowText += ",";
                }
                isFirstColumn = false;

                // FailueText 내번째 cell에 Down된 gif이미지가 있음. (이미지는 copy할 수 없음)
                // Exportable하도록 변경하여 API를 통한 full text를 입력하도록 함.
                switch (info.Column.FieldName)
                {
                    // For FailureText, the text comes from the data object's FailureText property
                    // instead of the cell value.
                    case "FailureText":
                        ITeldaliaTreeNode data = treeDevice.GetDataRecordByNode(node) as ITeldaliaTreeNode;
                        switch (data.GetNodeType())
                        {
                            case TeldaliaNodeType.VideoServer:
                            case TeldaliaNodeType.DVR:
                            case TeldaliaNodeType.IPCamera:
                                rowText += (data as Device).FailureText;
                                break;
                            // Storage servers read FailureText from Server. Any node type not
                            // listed here adds nothing, which leaves that field empty.
                            case TeldaliaNodeType.StorageServer:
                                rowText += (data as Server).FailureText;
                                break;
                        }
                        break;
                    default:
                        // Convert.ToString turns a null cell value into an empty string, so the
                        // number of fields stays the same.
                        rowText += Convert.ToString(node.GetValue(info.Column.AbsoluteIndex));
                        break;
                }
            }
            return rowText;
        }

        /// <summary>
        /// Copies the selected Device rows, one per line ending in CRLF. Selected nodes whose data
        /// is not a Device are skipped.
        /// </summary>
        void CopyDataToClipBoard()
        {
            string text = string.Empty;
            foreach (TreeListNode sel in treeDevice.Selection)
            {
                Device device = treeDevice.GetDataRecordByNode(sel) as Device;
                if (device == null) continue;

                string rowText = string.Empty;
                switch (curView)
                {
                    // In group view each row starts with the site path, followed by a comma when
                    // there are columns. For example, site "S/F1" with columns A and B gives
                    // "S/F1,A,B".
                    case DeviceStatusViewType.DeviceGroup:
                        text += string.Format("{0}",
                            (device.Site == null) ? string.Empty : device.Site.FullPath);
                            if (treeDevice.ViewInfo.ColumnsInfo.ColumnsCount > 0)
                            {
                                text += ",";
                            }
                        rowText = GetColumnText(sel);
                        break;
                    default:
                        rowText = GetColumnText(sel);
                        break;
                }

                if (!string.IsNullOrEmpty(rowText))
                {
                    text += string.Format("{0}\r\n", rowText);
                }
            }

            // The clipboard is set only when there is text, because Clipboard.SetText throws on an
            // empty string.
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }
        }
        /// <summary>
        /// The Win32 key-down message id, used to react only to key presses.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Keys are matched exactly, so Ctrl+Shift+C does not copy. The base is always called and
        /// its result returned, so these keys still go through normal processing afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN)
            {
                if (keyData == (Keys.F | Keys.Control) )
                {
                    pageFindFilter1.FocusFindFilter();
                }
                else if (keyData == (Keys.C | Keys.Control))
                {
                    CopyDataToClipBoard();
                }
                else if (keyData == Keys.F5)
                {
                    // F5 rebinds the tree to fresh view data, while F6 only asks the model to
                    // refresh health data.
                    RefreshTreeView(true);
                }
                else if (keyData == Keys.F6)
                {
                    pmodDeviceStatus.UpdateHealthData();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        /// <summary>
        /// Rebinds the device tree while keeping its state. updateData true assigns the view's data
        /// again; false keeps the current TreeData, and node reloading is locked around the
        /// refresh.
        /// </summary>
        void RefreshTreeView(bool updateData)
        {
            // Expansion and focus are saved before rebinding; null means there is nothing to
            // restore.
            Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeStatusData? status = treeDevice.SaveTreeStatus();

            treeDevice.SuspendLayout();

            if (!updateData)
            {
                treeDevice.LockReloadNodes();
            }

            // The focus handler is detached while the data source is replaced, so focus changes
            // caused by the reload do not reach it.
            treeDevice.FocusedNodeChanged -= treeDevice_FocusedNodeChanged;
            if (updateData)
            {
                switch (curView)
                {
                    case DeviceStatusViewType.Device:
                        treeDevice.TreeData = pmodDeviceStatus.DeviceView;
                        break;
                    case DeviceStatusViewType.DeviceGroup:
                        treeDevice.TreeData = pmodDeviceStatus.DeviceGroupView;
                        break;
                }
            }
            // Runs for both kinds of refresh. With updateData false it re-reads the current
            // TreeData, and with a view other than Device or DeviceGroup the TreeData is left unchanged.
            treeDevice.RefreshDataSource();
            // The handler is attached again before RestoreTreeStatus, so putting the focus back
            // does raise it.
            treeDevice.FocusedNodeChanged += treeDevice_FocusedNodeChanged;

            if (status != null)
            {
                treeDevice.RestoreTreeStatus(status);
            }
            if (!updateData)
            {
                treeDevice.UnlockReloadNodes();
            }

            treeDevice.ResumeLayout();

            // Counts are recalculated after every refresh, because the rebound data may have
            // changed them.
            UpdateDeviceStatusCount();
        }

        /// <summary>
        /// Rebinds the failures tree to the model's current failures, saving its tree status before
        /// and restoring it after, as RefreshTreeView does.
        /// </summary>
        void RefreshFailures()
        {
            Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeStatusData treeStatus = treeFailures.SaveTreeStatus();
            treeFailures.TreeData = pmodDeviceStatus.Failures;
            treeFailures.RefreshDataSource();
            treeFailures.RestoreTreeStatus(treeStatus);
        }

        /// <summary>
        /// Splits the client height of navBarControl2 among its expanded groups, using the first
        /// group's header size for every header. Callers need at least one expanded group, because
        /// the result is divided by that count.
        /// </summary>
        int GetNavBarGroupHeight()
        {
            SkinExplorerBarNavBarViewInfo info = GetViewInfo(navBarControl2)
                as SkinExplorerBarNavBarViewInfo;

            NavGroupInfoArgs barInfo = info.Groups[0] as NavGroupInfoArgs;

            int GROUP_NONHEADER_HEIGHT = 3;
            int groupHeaderTopMargin = 0;
            // The margin stays 0 if the skin has no "GroupHeader" element.
            foreach (object element in info.Skin.GetElements())
            {
                SkinElement skinElement = element as SkinElement;
                if (skinElement.ElementName == "GroupHeader")
                {
                    groupHeaderTopMargin = skinElement.ContentMargins.Top;
                    break;
                }
            }
            // The gaps are counted between groups, one fewer than the number of groups.
            int heights = (GROUP_NONHEADER_HEIGHT + groupHeaderTopMargin) * (navBarControl2.Groups.Count - 1);
            int headerHeight = (barInfo.ImageBounds.Height + barInfo.ImageBounds.Y) * navBarControl2.Groups.Count;
            int count = 0;
            foreach (NavBarGroup group in navBarControl2.Groups)
            {
                if (group.Expanded) ++count;
            }

            // Example: client height 400, 3 groups, margin 2 and a header image 16 high at Y 4
            // give heights 10 and headers 60. With 2 groups expanded, (400 - 10 - 60) / 2 = 165,
            // using integer division.
            return (info.Client.Height - heights - headerHeight) / count;
        }

        /// <summary>
        /// Uses the focused record as a Device, which is the same condition that enables the live
        /// video ribbon item. A device that is not a camera clears the player's camera.
        /// </summary>
        void StartLiveVideo()
        {
            PageLiveVideo playPage = dockToolManager1.GetDockPage(ClientDockPanelType.LiveVideo) as PageLiveVideo;
            if (playPage == null) return;

            Device dataDevice = treeDevice.FocusedDataRecord as Device;
            if (!dataDevice.IsCamera)
            {
                playPage.ActiveCamera = null;
                return;
            }

            playPage.ActiveCamera = dataDevice.Camera;
        }

        /// <summary>
        /// Asks for missing CMS details first. With no application path, the user picks one in a
        /// file dialog that opens in Program Files. An administrator with no saved login fills in
        /// FormUser. Cancelling either dialog stops the launch.
        /// </summary>
        void ExecuteCMS(Device device)
        {
            if (!pmodDeviceStatus.HaveCMSApplication)
            {
                openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                openFileDialog1.Title = Resources.MsgSelectCMS;
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                pmodDeviceStatus.CMSApplicationPath = openFileDialog1.FileName;
            }

            // Non-administrators skip the login prompt and launch with whatever login the model
            // holds.
            if (pmodDeviceStatus.CurrentUser.IsAdministrator
                && !pmodDeviceStatus.HaveCMSLoginInformation)
            {
                using (FormUser form = new FormUser())
                {
                    form.LoadData(pmodDeviceStatus.DataModel);
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                   
                    pmodDeviceStatus.CMSLoginUser = form.UserName;
                    pmodDeviceStatus.CMSLoginPassword = form.Password;
                }
            }

            pmodDeviceStatus.ExecuteCMS(device);
        }

        /// <summary>
        /// Starts a health check only while the detail info page is open. The page is given the
        /// entity before the check starts, and then shown its current health data.
        /// </summary>
        void StartHealthChecker()
        {
            TeldaliaBase selectedDev = treeDevice.FocusedDataRecord as TeldaliaBase;
            if (selectedDev == null) return;

            PageDeviceDetailInfo page 
                = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageDeviceDetailInfo;

            if (page == null) return;
            page.SelectedEntity = selectedDev;

            pmodDeviceStatus.StartHealthChecker(selectedDev);
            page.UpdateStatus(pmodDeviceStatus.GetSpecificHealthDatas(selectedDev));
        }

        /// <summary>
        /// Stores the page state that RestoreHistories reads back. Each column entry is
        /// "Name,VisibleIndex,Width", joined with ';', for example "colA,0,120;colB,-1,80".
        /// </summary>
        void SaveHistories()
        {
            // Records the health-check mode the layout was saved under, because that mode decides
            // which columns exist.
            pmodDeviceStatus.HealthCheckUsed = pmodDeviceStatus.UseHealthCheck;

            PageDeviceDetailInfo page 
                = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageDeviceDetailInfo;
            pmodDeviceStatus.History_DetailInfoShowed = (page != null);

            pmodDeviceStatus.History_FailuresExpanded = layoutFailuresGroup.Expanded;

            string layout = string.Empty;
            foreach (TreeListColumn column in treeDevice.Columns)
            {
                if (!string.IsNullOrEmpty(layout))
                {
                    layout += ";";
                }
                layout += string.Format("{0},{1},{2}", column.Name, column.VisibleIndex, column.Width);
            }
            pmodDeviceStatus.History_TreeListLayout = layout;
        }

        /// <summary>
        /// Applies the saved column layout only if it is not empty and was saved under the current
        /// health-check mode. Otherwise defaults are used. Columns are then removed according to
        /// the current mode.
        /// </summary>
        void RestoreHistories()
        {
            string layout = pmodDeviceStatus.History_TreeListLayout;
            if (pmodDeviceStatus.HealthCheckUsed == pmodDeviceStatus.UseHealthCheck && !string.IsNullOrEmpty(layout))
            {
                treeDevice.BeginUpdate();
                // Designer indexes are captured before any change, so columns missing from the
                // layout can go back to their designer position.
                Dictionary<string, int> designerIndexes = new Dictionary<string, int>();
                List<TreeListColumn> columns = new List<TreeListColumn>();
                foreach (TreeListColumn column in treeDevice.Columns)
                {
                    columns.Add(column);
                    designerIndexes[column.Name] = column.VisibleIndex;
                }

                string[] splitLayout = layout.Split(';');
                foreach (string entry in splitLayout)
                {
                    string[] fields = entry.Split(',');
                    TreeListColumn column = treeDevice.Columns.ColumnByName(fields[0]);
                    if (column != null)
                    {
                        // A saved index below zero hides the column. For example, "colB,-1,80"
                        // sets Visible to false and VisibleIndex to -1.
                        column.Visible = (Convert.ToInt32(fields[1]) >= 0);
                        column.VisibleIndex = Convert.ToInt32(fields[1]);
                        // Whatever is left in the list after this loop are the columns the saved
                        // layout did not mention.
                        columns.Remove(column);
                    }
                }

                // Columns the user may move to the customization form are hidden. Every other
                // column goes back to its designer index, which always exists because every column
                // was put into designerIndexes.
                foreach (TreeListColumn column in columns)
                {
                    if (column.OptionsColumn.AllowMoveToCustomizationForm)
                    {
                        column.Visible = false;
                    }
                    else
                    {
                        column.VisibleIndex = designerIndexes[column.Name];
                    }
                }

                // The device code column always follows the system setting, whatever the saved
                // layout says.
                colDeviceCode.Visible = pmodDeviceStatus.DataModel.SystemSettings.General_UseDeviceCode;

                treeDevice.ClearSorting();
                treeDevice.EndUpdate();
            }
            else
            {
                if (pmodDeviceStatus.UseHealthCheck)
                {
                    colDescription.Visible = false;
                }

                colLogUpdatedTime.Visible = MainContext.UseDeviceLogSearch;
            }

            // With health checking off, the recording and failure columns are removed from the
            // tree, not just hidden.
            if (!pmodDeviceStatus.UseHealthCheck)
            {
                treeDevice.Columns.Remove(colFailure);
                treeDevice.Columns.Remove(colStatusFlag);
                treeDevice.Columns.Remove(colRecordMethod);
                treeDevice.Columns.Remove(colRecordStartTime);
                treeDevice.Columns.Remove(colRecordEndTime);
                treeDevice.Columns.Remove(colRecordFps);
                treeDevice.Columns.Remove(colRecordBps);
                treeDevice.Columns.Remove(colRecordResolution);
                treeDevice.Columns.Remove(colRecordCodec);
                treeDevice.Columns.Remove(colRecordingDays);
            }
            else
            {
                // Without a storage server, the bit-rate and recording-days columns are removed
                // even when health checking is on.
                if (!pmodDeviceStatus.HasStorageServer)
                {
                    treeDevice.Columns.Remove(colRecordBps);
                    treeDevice.Columns.Remove(colRecordingDays);
                }
            }

            if (!pmodDeviceStatus.DataModel.Capability.IsSupportDeviceDateTimeInstalled)
            {
                treeDevice.Columns.Remove(colDateTimeInstalled);
            }

            UpdateFindFilter();
           
            miServerList.Down = pmodDeviceStatus.History_ListWithServerShowed;

            if (pmodDeviceStatus.History_DetailInfoShowed)
            {
                // The detail panel is reopened through the command model, the same way the command
                // itself opens it.
                pmodDeviceStatus.CommandsModel.ExecuteCommand(this, DeviceStatusCommandEnum.ShowDetailInfo, null);
            }

            layoutFailuresGroup.Expanded = pmodDeviceStatus.History_FailuresExpanded;
        }

        #region 특화 job

        /// <summary>
        /// Updates custom cell data for each top-level node, in one batched update. The nodes are
        /// copied to a list first, so the loop walks a fixed snapshot.
        /// </summary>
        void UpdateCustomCellDatas()
        {
            treeDevice.BeginUpdate();
            ArrayList updates = new ArrayList(treeDevice.Nodes);
            foreach (TreeListNode node in updates)
            {
                UpdateCustomCellDatas(node);
            }
            treeDevice.EndUpdate();
        }

        /// <summary>
        /// Finds the data record for the node and passes both to the two-argument overload.
        /// </summary>
        void UpdateCustomCellDatas(TreeListNode node)
        {
            UpdateCustomCellDatas(node, treeDevice.GetDataRecordByNode(node) as ITeldaliaTreeNode);
        }

        /// <summary>
        /// Finds the tree node that shows this data and passes both to the two-argument overload.
        /// </summary>
        void UpdateCustomCellDatas(ITeldaliaTreeNode nodeData)
        {
            UpdateCustomCellDatas(treeDevice.FindNodeByData(nodeData), nodeData);
        }

        #endregion/특화 job
    }
}
