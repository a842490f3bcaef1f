/*
 * Shows site records from a presentation model in a tree, with a docked side panel that lists the
 * focused site's asset change history. The constructor attaches the model through Initialize, and
 * OnLoad asks it to load data, so the model's AssetHistoryViewChanged event rebinds the tree
 * through RefreshView. Moving the focus calls ChangeSelectEntity, which asks the model for that
 * site's history; the list comes back through AssetHistoryListViewChanged and is passed to the
 * detail page. Ribbon commands arrive through CommandExecuted and are sent on to printing, saving,
 * full screen or the detail panel. On dispose, Uninitialize records whether the panel was open,
 * for the next load, and detaches from the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Export.List;
using Teldalia.Client.Shared.KeyMaps;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Pages;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// 자산변이조회 페이지
    /// </summary>
    public partial class AssetHistoryModule : TeldaliaPageBase, IClientModuleEx, IFullScreenable
    {
        /// <summary>
        /// Set once in the constructor and only read through the ClientModuleType property.
        /// </summary>
        ClientModuleType clientModuleType;
        /// <summary>
        /// Stays null when the control is built without a model, and is set back to null by
        /// Uninitialize. Most handlers below dereference it without a check, so they rely on
        /// Initialize having run first.
        /// </summary>
        PmodAssetHistoryModule pmodAssetHistory = null;

        /// <summary>
        /// Passes no model, so nothing is subscribed, column visibility keeps its designer
        /// defaults, and UpdateRibbonControl returns early.
        /// </summary>
        public AssetHistoryModule()
            : this(null, ClientModuleType.AssetHistory)
        {
        }
        /// <summary>
        /// InitializeComponent must run first, because the column fields it creates are read a few
        /// lines below. The model is cast with "as", so a model of another type reaches Initialize
        /// as null, and Initialize throws when it sets ClientModule.
        /// </summary>
        public AssetHistoryModule(IClientModuleModelEx model, ClientModuleType clientType)
        {
            InitializeComponent();

            if (model != null)
                Initialize(model as PmodAssetHistoryModule);

            clientModuleType = clientType;

            // Column visibility changes only when a model and its site information setting both
            // exist. Each optional column is shown when the setting contains the name of its
            // SiteInfoKind member, for example "Owned" for colAssetOwner.
            var siteInfos = pmodAssetHistory != null ? pmodAssetHistory.DataModel.SystemSettings.Config_SiteInformations : null;
            if (siteInfos != null)
            {
                colOpenDate.Visible = siteInfos.Contains(SiteInfoKind.OpenedDate.ToString());          //설치일자 
                colAssetOwner.Visible = siteInfos.Contains(SiteInfoKind.Owned.ToString());        //자산소유자 
                colMaintenanceCo.Visible = siteInfos.Contains(SiteInfoKind.Maintenance.ToString());    //유지보수사 
                colCampany.Visible = siteInfos.Contains(SiteInfoKind.Company.ToString());         //통신사 
                colReserved1.Visible = siteInfos.Contains(SiteInfoKind.Note1.ToString());        //예비1 
                colReserved2.Visible = siteInfos.Contains(SiteInfoKind.Note2.ToString());        //예비2 
                colDescription.Visible = siteInfos.Contains(SiteInfoKind.Description.ToString());     //기타사항 
            }

            // With a model present, this sets the two history ribbon items to match whether the
            // detail page is open.
            UpdateRibbonControl();
        }
        public ClientModuleType ClientModuleType
        {
            get { return clientModuleType; }
        }
        /// <summary>
        /// Returns the model as the shared interface; this is null without a model or after
        /// Uninitialize.
        /// </summary>
        public IClientModuleModelEx PresentationModel
        {
            get { return pmodAssetHistory; }
        }

        /// <summary>
        /// Created by ShowFullScreen and closed and disposed by Uninitialize.
        /// </summary>
        FullScreen fullScreen;
        /// <summary>
        /// True only while the full-screen form exists and still has a window handle; a closed form
        /// no longer counts.
        /// </summary>
        protected bool IsFullScreenMode
        {
            get { return fullScreen != null && fullScreen.IsHandleCreated; }
        }

        /// <summary>
        /// 전체 새로고침
        /// </summary>
        /// <param name="updateData">데이터를 갱신할지 말지</param>
        void RefreshView(bool updateData)
        {
            // The expansion and focus state is captured before rebinding, so the user's position
            // survives the refresh.
            Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeStatusData data = treeMain.SaveTreeStatus();
            // The handler is detached while the data source changes, so focus changes caused by
            // the rebinding do not each trigger a history request. It is attached again before the
            // restore, so a focus change made by RestoreTreeStatus can still reach
            // ChangeSelectEntity.
            treeMain.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeMain_FocusedNodeChanged);
            // With updateData false the current source is only redrawn; with true the tree takes
            // the model's current AssetHistoryView.
            if (updateData)
                treeMain.TreeData = pmodAssetHistory.AssetHistoryView;
            treeMain.RefreshDataSource();
            treeMain.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeMain_FocusedNodeChanged);
            treeMain.RestoreTreeStatus(data);

            // After the refresh, the detail page is pointed at the focused record again, but only
            // while the page is open and a record has focus.
            PageAssetHistoryDetailInfo detailInfoPage = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
            if (detailInfoPage != null && treeMain.FocusedDataRecord != null)
                ChangeSelectEntity(treeMain.FocusedDataRecord as SiteInfo);
        }

        #region PmodAssetHistory 이벤트들

        void pmodAssetHistory_AssetHistoryViewChanged(object sender, EventArgs e)
        {
            //데이터가 들어오는 쓰레드가 이 쓰레드와 다르므로, 이 쓰레드에서 다루어야 한다.
            //따라서 UI 스레드와 다른지 검사해서 InvokeRequired==true 이면 UI 스레드에서 처리할 수 있도록 BeginInvoke로 요청한다.
            if (InvokeRequired)
            {
                // Queues the same handler with the same arguments on the UI thread and returns
                // without waiting, so RefreshView runs later on that thread.
                BeginInvoke(new EventHandler(pmodAssetHistory_AssetHistoryViewChanged), new object[] { sender, e });
                return;
            }

            RefreshView(true);
        }

        /// <summary>
        /// 리본 UI의 명령 실행시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pmodAssetHistory_CommandExecuted(object sender, CommandEventArgsEx e)
        {
            if (InvokeRequired)
            {
                // Same marshalling as the view-changed handler; the command is handled once the UI
                // thread processes the queued call.
                BeginInvoke(new EventHandler<CommandEventArgsEx>(pmodAssetHistory_CommandExecuted), new object[] { sender, e });
                return;
            }

            // Yields no value when the command belongs to another enum, and such commands are
            // ignored.
            AssetHistoryCommandEnum? cmd = e.GetCommandAs<AssetHistoryCommandEnum>();
            if (!cmd.HasValue)
                return;

            switch (cmd.GetValueOrDefault())
            {
                case AssetHistoryCommandEnum.FullScreen:
                    ShowFullScreen();
                    break;
                case AssetHistoryCommandEnum.Print:
                    PrintList();
                    break;
                case AssetHistoryCommandEnum.Save:
                    SaveList();
                    break;
                case AssetHistoryCommandEnum.ShowDetailInfo:
                    // The panel is docked on the right, the focused site is pushed to it, and the
                    // ribbon is updated so the history print and save items match the panel's
                    // presence.
                    dockToolManager1.ShowDockingTool(ClientDockPanelType.DetailInfo, DockingStyle.Right);
                    var data = treeMain.FocusedDataRecord;
                    if (data != null)
                        ChangeSelectEntity(data as SiteInfo);

                    UpdateRibbonControl();
                    break;
                case AssetHistoryCommandEnum.SaveAseetHistory:
                    // Uses the command name exactly as it is spelled in the enum.
                    SaveAssetHistory();
                    break;
                case AssetHistoryCommandEnum.PrintAssetHistory:
                    PrintAssetHistory();
                    break;
            }
        }

        /// <summary>
        /// 자산변이 이력 리포트에 등록된 데이터를 엑셀파일로 저장
        /// </summary>
        private void SaveAssetHistory()
        {
            // A cancelled dialog or an empty file name ends the method with no message.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            if (string.IsNullOrEmpty(saveFileDialog1.FileName))
                return;
            string path = saveFileDialog1.FileName;

            string ext = Path.GetExtension(path);
            try
            {
                PageAssetHistoryDetailInfo page = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
                // Without the detail page the method returns from inside the try block, so neither
                // the failure nor the success message is shown.
                if (page == null)
                    return;

                // For .xls, each selected tree row adds one dictionary entry, keyed by site name,
                // holding that site's history fetched from the model. Two selected sites with the
                // same name make Dictionary.Add throw, which the catch turns into the failure
                // message.
                if (string.Equals(ext, ".xls", StringComparison.OrdinalIgnoreCase))    //엑셀로 저장
                {
                    Dictionary<string, List<AssetHistory>> data = new Dictionary<string, List<AssetHistory>>();
                    foreach (TreeListNode node in this.treeMain.Selection)
                    {
                        SiteInfo siteInfo = this.treeMain.GetDataRecordByNode(node) as SiteInfo;
                        data.Add(siteInfo.SiteName, pmodAssetHistory.GetAssetHistoryList(siteInfo.SiteID));
                    }
                    page.SaveList(path, data);
                }
                else                                        //html파일로 저장
                {
                    // Any other extension has the page save with no data dictionary.
                    page.SaveList(path, null);
                }
            }
            catch (Exception)
            {
                // Any exception from building the data or writing the file ends here with an error
                // box, before the success prompt.
                CustomMessageBox.Show(Properties.Resources.MsgSaveFail, Properties.Resources.Save, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The success prompt is a Yes/No question; Yes opens Explorer on the folder of the
            // saved file.
            CustomDialogResult result = CustomMessageBox.Show(Properties.Resources.MsgSaveSuccess, Properties.Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == CustomDialogResult.Yes)
                Process.Start(new ProcessStartInfo("explorer.exe", Path.GetDirectoryName(saveFileDialog1.FileName)));
        }

        /// <summary>
        /// 그리드에 등록된 데이터를 엑셀 파일로 저장
        /// </summary>
        private void SaveList()
        {
            // Same dialog handling as SaveAssetHistory, but this method exports the main tree
            // itself and needs no detail page.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            if (string.IsNullOrEmpty(saveFileDialog1.FileName))
                return;
            string path = saveFileDialog1.FileName;

            string ext = Path.GetExtension(path);
            try
            {
                // The extension is compared without regard to case, so ".XLS" also goes to
                // ListExcelExporter; every other extension goes to ListCsvExporter.
                if (string.Equals(ext, ".xls", StringComparison.OrdinalIgnoreCase))    //엑셀로 저장
                {
                    ListExcelExporter.Save(treeMain, path, string.Empty);
                }
                else                                        //html파일로 저장
                {
                    ListCsvExporter.Save(treeMain, path);
                }
            }
            catch (Exception)
            {
                // Export failures end here with an error box.
                CustomMessageBox.Show(Properties.Resources.MsgSaveFail, Properties.Resources.Save, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CustomDialogResult result = CustomMessageBox.Show(Properties.Resources.MsgSaveSuccess, Properties.Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == CustomDialogResult.Yes)
                Process.Start(new ProcessStartInfo("explorer.exe", Path.GetDirectoryName(saveFileDialog1.FileName)));
        }

        /// <summary>
        /// 자산변이 이력 화면의 리포트 만들기
        /// </summary>
        /// <param name="siteInfos"></param>
        /// <returns></returns>
        private XtraReport CreateReport(List<SiteInfo> siteInfos)
        {
            // Returns null for a null list or when the report file is absent, and callers treat
            // null as "print the tree directly".
            if (siteInfos == null)
                return null;

            // The report file is looked up beside the entry assembly, under the file name from the
            // AssetHistoryReportFile setting, the same entry CreateAssetHistoryReport reads.
            string reportFilePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            reportFilePath = Path.Combine(reportFilePath, Properties.Settings.Default.AssetHistoryReportFile);

            if (!File.Exists(reportFilePath))
                return null;

            try
            {
                XtraReport report = XtraReport.FromFile(reportFilePath, true);
                AssetHistoryDataSet data = new AssetHistoryDataSet();
                DataRow row = null;
                // Each SiteInfo becomes one row of the dataset's "SiteInfo" table, with both dates
                // formatted as year-month-day text. A null entry makes the loop throw, and the
                // catch then returns null.
                foreach (var siteInfo in siteInfos)
                {
                    row = data.Tables["SiteInfo"].NewRow();
                    row["Site"] = siteInfo.SiteName;
                    row["NetDeviceModelName"] = siteInfo.NetDeviceModelName;
                    row["OpenDate"] = siteInfo.OpenDate.ToString("yyyy-MM-dd");
                    row["ChangeDate"] = siteInfo.ChangeDate.ToString("yyyy-MM-dd");
                    row["AssetOwner"] = siteInfo.AssetOwner;
                    row["MaintenanceCo"] = siteInfo.MaintenanceCo;
                    row["Company"] = siteInfo.Company;
                    row["Reserved1"] = siteInfo.Reserved1;
                    row["Reserved2"] = siteInfo.Reserved2;
                    row["Description"] = siteInfo.Description;
                    data.Tables["SiteInfo"].Rows.Add(row);
                }

                report.DataSource = data;
                report.DataMember = "SiteInfo";

                // Bands are matched by name: "ReportHeader" gets the current time in lblDate, and
                // "Detail" has each found cell bound to its "SiteInfo.*" column. Cells that cannot
                // be found are skipped, and a header without lblDate moves on to the next band.
                foreach (Band band in report.Bands)
                {
                    switch (band.Name)
                    {
                        case "ReportHeader":
                            XRControl foundControl = band.FindControl("lblDate", true);
                            if (foundControl == null)
                                continue;
                            foundControl.Text = DateTime.Now.ToString();
                            break;
                        case "Detail":
                            foundControl = band.FindControl("tblCellSite", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.Site"));
                            }
                            foundControl = band.FindControl("tblCellModel", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.NetDeviceModelName"));
                            }
                            foundControl = band.FindControl("tblCellOpenDate", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.OpenDate"));
                            }
                            foundControl = band.FindControl("tblCellChangeDate", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.ChangeDate"));
                            }
                            foundControl = band.FindControl("tblCellAssetOwner", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.AssetOwner"));
                            }
                            foundControl = band.FindControl("tblCellMaintenanceCo", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.MaintenanceCo"));
                            }
                            foundControl = band.FindControl("tblCellCompany", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.Company"));
                            }
                            foundControl = band.FindControl("tblCellReserved1", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.Reserved1"));
                            }
                            foundControl = band.FindControl("tblCellReserved2", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.Reserved2"));
                            }
                            foundControl = band.FindControl("tblCellDescription", true);
                            if (foundControl != null)
                            {
                                XRTableCell cell = foundControl as XRTableCell;
                                cell.DataBindings.Add(new XRBinding("Text", null, "SiteInfo.Description"));
                            }
                            break;
                    }
                }
                // Any exception while loading or filling the report makes the method return null
                // rather than propagate.
                return report;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 전체 사이트 리포트 만들기
        /// </summary>
        /// <returns></returns>
        /// <summary>
        /// The report of the selected sites' asset changes, from the report file beside the
        /// program; null when the file is missing, and the detail list is printed instead.
        /// </summary>
        private XtraReport CreateAssetHistoryReport(AssetHistoryDataSet rpData)
        {
            // Unlike CreateReport, this method has no try block, so an exception from FromFile
            // reaches PrintAssetHistory.
            string reportFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Properties.Settings.Default.AssetHistoryReportFile);
            if (!File.Exists(reportFilePath))
                return null;

            XtraReport report = XtraReport.FromFile(reportFilePath, true);
            report.DataSource = rpData;
            // "Site" is the master table that PrintAssetHistory fills with one row per selected
            // site, with matching "AssetHistory" rows sharing its SiteID.
            report.DataMember = "Site";
            return report;
        }

        private XtraReport CreateReport()
        {
            // Only top-level nodes are read, because treeMain.Nodes does not include child nodes.
            List<SiteInfo> siteInfos = new List<SiteInfo>();
            foreach (TreeListNode item in treeMain.Nodes)
                siteInfos.Add(treeMain.GetDataRecordByNode(item) as SiteInfo);
            try
            {
                // The list is never null here, so this only filters out an empty tree, which gives
                // null.
                if (siteInfos != null && siteInfos.Count > 0)
                    return CreateReport(siteInfos);
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// 자산변이 이력 인쇄
        /// </summary>
        private void PrintAssetHistory()
        {
            // Printing the history needs the detail page to be open; without it the command does
            // nothing.
            PageAssetHistoryDetailInfo page = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
            if (page == null)
                return;

            AssetHistoryDataSet rpData = new AssetHistoryDataSet();

            // Each selected site adds one "Site" row, plus one "AssetHistory" row for each entry
            // the model returns for it. For example, two selected sites with three and zero
            // entries give 2 Site rows and 3 AssetHistory rows.
            foreach (TreeListNode node in treeMain.Selection)
            {
                SiteInfo siteInfo = treeMain.GetDataRecordByNode(node) as SiteInfo;

                DataRow rpSite = rpData.Tables["Site"].NewRow();
                rpSite["SiteID"] = siteInfo.SiteID;

                var list = pmodAssetHistory.GetAssetHistoryList(siteInfo.SiteID);
                foreach (var item in list)
                {
                    DataRow rpAssetHistory = rpData.Tables["AssetHistory"].NewRow();
                    rpAssetHistory["SiteID"] = siteInfo.SiteID;
                    rpAssetHistory["SiteName"] = siteInfo.SiteName;
                    rpAssetHistory["AssetHistoryID"] = item.AssetHistoryID;
                    rpAssetHistory["Model"] = item.DeviceModelName;
                    rpAssetHistory["ChangeType"] = item.AssetChangeTypeText;
                    rpAssetHistory["ChangeDate"] = item.AssetChangeDateText;
                    rpAssetHistory["Description"] = item.Description;
                    rpData.Tables["AssetHistory"].Rows.Add(rpAssetHistory);
                }

                // The site row is added after its history rows have been added.
                rpData.Tables["Site"].Rows.Add(rpSite);
            }

            XtraReport report = CreateAssetHistoryReport(rpData);

            // A user whose LanguageID equals 2 gets PrintFormLocalizer. PreviewLocalizer.Active is
            // static, so the setting also applies to every later preview.
            if (pmodAssetHistory.Connection.User.LanguageID == 2)
            {
                PreviewLocalizer.Active = new PrintFormLocalizer();
            }

            // Without a report file, the detail page's tree list is printed as it is shown.
            if (report == null)
            {
                PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                link.Component = page.TreeList;
                link.CreateDocument();
                using (RibbonPrintForm form = new RibbonPrintForm())
                {
                    form.LoadXPrintSystem(link.PrintingSystem);
                    form.ShowDialog();
                }
            }
            else
            {
                // The report and the form are disposed when the modal preview closes.
                using (report)
                using (RibbonPrintForm form = new RibbonPrintForm())
                {
                    form.LoadXtraReport(report);
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 사이트의 전체 리스트 인쇄
        /// </summary>
        private void PrintList()
        {
            // Builds a report of all top-level sites; a null result falls back to printing
            // treeMain directly.
            XtraReport report = CreateReport();

            if (pmodAssetHistory.Connection.User.LanguageID == 2)
            {
                PreviewLocalizer.Active = new PrintFormLocalizer();
            }

            if (report == null)
            {
                PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                link.Component = treeMain;
                link.CreateDocument();
                // The link's printing system is disposed together with the form once the preview
                // closes.
                using (link.PrintingSystem)
                using (RibbonPrintForm form = new RibbonPrintForm())
                {
                    form.LoadXPrintSystem(link.PrintingSystem);
                    form.ShowDialog();
                }
            }
            else
            {
                using (report)
                using (RibbonPrintForm form = new RibbonPrintForm())
                {
                    form.LoadXtraReport(report);
                    form.ShowDialog();
                }
            }
        }

        #endregion
        #region Initializer
        /// <summary>
        /// 종료 시점에 처리해야 할 것들
        /// </summary>
        void Uninitialize()
        {
            if (pmodAssetHistory != null)
            {
                // Runs before the model reference is cleared, because it writes
                // History_DetailInfoShowed on the model.
                SaveHistories();

                // Removes the same three handlers Initialize added, so the model no longer calls
                // into this control. Clearing the field makes a second call skip this block.
                pmodAssetHistory.CommandExecuted -= new EventHandler<CommandEventArgsEx>(pmodAssetHistory_CommandExecuted);
                pmodAssetHistory.AssetHistoryViewChanged -= new EventHandler(pmodAssetHistory_AssetHistoryViewChanged);
                pmodAssetHistory.AssetHistoryListViewChanged -= new PmodAssetHistoryModule.AssetHistoryChangeEventHandler(pmodAssetHistory_AssetHistoryListViewChanged);
                pmodAssetHistory = null;
            }
            if (fullScreen != null)
            {
                // Close is called only when the window handle still exists; Dispose is called in
                // either case.
                if (fullScreen.IsHandleCreated)
                    fullScreen.Close();
                fullScreen.Dispose();
                fullScreen = null;
            }
        }
        /// <summary>
        /// Called by the designer's Dispose before the components are disposed, for both disposing
        /// true and false. It records the flag and then detaches from the model.
        /// </summary>
        void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Full Screen
        /// </summary>
        void ShowFullScreen()
        {
            // Does nothing while a full-screen form is showing; an older closed instance is
            // disposed before a new one replaces it.
            if (IsFullScreenMode)
                return;

            if (fullScreen != null)
                fullScreen.Dispose();

            Control control = this;

            // This call and ShowUndockedToolbars wrap the switch to full screen; both methods are
            // empty in this class.
            this.HideUndockedToolbars();

            Form parentForm = control.FindForm();
            // FullScreen.ShowForm receives the parent form and this control, and the returned
            // instance is kept for IsFullScreenMode and Uninitialize.
            fullScreen = FullScreen.ShowForm(parentForm, control);
            fullScreen.FormClosed += new FormClosedEventHandler(fullScreen_FormClosed);

            this.ShowUndockedToolbars();
        }
        void fullScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Form OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The model's data is loaded after the base load. RestoreHistories is queued with
            // BeginInvoke, so it runs after the load has finished. The control needs a model by
            // this point, since pmodAssetHistory is used without a check.
            base.OnLoad(e);
            this.pmodAssetHistory.LoadData();
            BeginInvoke(new Teldalia.Common.Generic.VoidDelegate(() =>
            {
                RestoreHistories();
            }));
        }
        #endregion
        #region User Methods
        /// <summary>
        /// Columns without a Tag are skipped. A Tag containing "Virtual" keeps the field out of the
        /// find filter, and one containing "Comparison" adds it to the comparison fields; in the
        /// designer this applies to OpenDateText and ChangeDateText. TreeList is assigned last,
        /// after both lists are ready.
        /// </summary>
        void UpdateFindFilter()
        {
            // 필드들 - PageFindFilter
            pageFindFilter1.DenyFindFilterFields.Clear();
            foreach (TreeListColumn column in this.treeMain.Columns)
            {
                if (column.Tag == null)
                    continue;

                string tag = Convert.ToString(column.Tag);
                if (tag.Contains("Virtual"))
                    pageFindFilter1.DenyFindFilterFields.Add(column.FieldName);
                if (tag.Contains("Comparison"))
                    pageFindFilter1.ComparisonFields.Add(column.FieldName);
            }

            pageFindFilter1.TreeList = treeMain;
        }

        void RestoreHistories()
        {
            UpdateFindFilter();

            // Reopens the detail panel through the commands model rather than directly, when it
            // was open at the last Uninitialize.
            if (pmodAssetHistory.History_DetailInfoShowed)
                pmodAssetHistory.CommandsModel.ExecuteCommand(this, AssetHistoryCommandEnum.ShowDetailInfo, null);
        }

        void dockToolManager1_DockPanelAdded(object sender, DockToolEventArgs e)
        {
            // The panel's Tag must hold a ClientDockPanelType, or this cast throws. Only
            // DetailInfo creates a page; for any other type, control stays null and nothing is
            // added.
            ClientDockPanelType type = (ClientDockPanelType)e.Panel.Tag;
            Control control = null;
            switch (type)
            {
                case ClientDockPanelType.DetailInfo:
                    e.Panel.Text = Properties.Resources.DetailInformation;
                    e.Panel.TabText = e.Panel.Text;
                    e.Panel.ImageIndex = 1;

                    // The panel may be docked only left or right and cannot float;
                    // dockManager1_StartDocking also cancels every drag.
                    e.Panel.Options.AllowDockBottom = false;
                    e.Panel.Options.AllowDockTop = false;
                    e.Panel.Options.AllowFloating = false;

                    PageAssetHistoryDetailInfo page = new PageAssetHistoryDetailInfo();
                    // The side panel takes the page's width, so that its columns read.
                    e.Panel.Width = page.Width;
                    // Runs before e.Page is set below, with the focused record, which may be null
                    // and is then ignored.
                    ChangeSelectEntity(treeMain.FocusedDataRecord as SiteInfo);
                    control = page;
                    break;
            }
            if (control != null)
            {
                e.Page = control;
                e.Panel.Controls.Add(control);
                control.Dock = DockStyle.Fill;
            }
        }

        void dockToolManager1_DockPanelRemoved(object sender, DockToolEventArgs e)
        {
            // The page is disposed only when the panel still holds controls and a page was
            // recorded; afterwards the ribbon hides the history items.
            if (e.Panel.Controls.Count > 0)
            {
                if (e.Page != null)
                {
                    e.Page.Dispose();
                }
            }

            UpdateRibbonControl();
        }

        void dockManager1_StartDocking(object sender, DockPanelCancelEventArgs e)
        {
            // Cancelling every docking start keeps the panels where the code places them.
            e.Cancel = true;
        }

        void SaveHistories()
        {
            PageAssetHistoryDetailInfo detailInfoPage = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
            // Records only whether the detail page exists; RestoreHistories reads this at the next
            // load.
            pmodAssetHistory.History_DetailInfoShowed = (detailInfoPage != null);
        }

        void treeMain_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            ChangeSelectEntity(treeMain.FocusedDataRecord as SiteInfo);
        }

        void ChangeSelectEntity(SiteInfo focusedData)
        {
            // Nothing happens for a null record or when the detail page is closed.
            if (focusedData == null)
                return;

            PageAssetHistoryDetailInfo detailInfoPage = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
            if (detailInfoPage == null)
                return;

            detailInfoPage.SiteName = focusedData.SiteName;

            // The history is not returned here; the model delivers it later through
            // AssetHistoryListViewChanged.
            pmodAssetHistory.RunSetAssetHistories(focusedData.SiteID);
        }

        void pmodAssetHistory_AssetHistoryListViewChanged(List<AssetHistory> e)
        {
            // Unlike the other two model handlers, this one does not switch to the UI thread; it
            // calls the page on the thread that raises the event. A closed page drops the list.
            PageAssetHistoryDetailInfo detailInfoPage = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
            if (detailInfoPage == null)
                return;

            detailInfoPage.UpdateViewAssetHistory(e);
        }

        /// <summary>
        /// 트리의 각 칼럼 데이터를 ,로 연결해서 문자열로 리턴
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        string GetColumnText(TreeListNode node)
        {
            string text = string.Empty;
            bool isFirstColumn = true;
            // Walks the column view infos and skips entries that are not ColumnInfo. Values are
            // read by each column's AbsoluteIndex and joined with commas, with null becoming an
            // empty string and commas inside a value left unquoted; for example, site "A" and
            // model "M1" give "A,M1".
            foreach (var item in treeMain.ViewInfo.ColumnsInfo.Columns)
            {
                DevExpress.XtraTreeList.ViewInfo.ColumnInfo colInfo = item as DevExpress.XtraTreeList.ViewInfo.ColumnInfo;
                if (colInfo != null)
                {
                    if (!isFirstColumn)
                        text += ",";
                    isFirstColumn = false;
                    text += Convert.ToString(node.GetValue(colInfo.Column.AbsoluteIndex));
                }
            }
            return text;
        }

        /// <summary>
        /// 트리의 선택된 데이터 한줄당 각 칼럼값을 줄바꿈으로 연결해서 문자열을 만들어 클립보드에 입력한다.
        /// </summary>
        void CopyDataToClipBoard()
        {
            string text = string.Empty;

            string rowText = string.Empty;
            PageAssetHistoryDetailInfo detailInfoPage = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
            // When the detail page is open and the tree does not have focus, the page's selected
            // rows are copied instead of the tree's.
            if (detailInfoPage != null && !treeMain.Focused)
            {
                text = detailInfoPage.GetSelNodeTexts();
                if (!string.IsNullOrEmpty(text))
                    System.Windows.Forms.Clipboard.SetText(text);

                return;
            }

            // Each non-empty selected row ends with "\r\n", so two rows give "A,M1\r\nB,M2\r\n";
            // an empty result leaves the clipboard unchanged.
            foreach (TreeListNode node in treeMain.Selection)
            {
                rowText = GetColumnText(node);
                if (!string.IsNullOrEmpty(rowText))
                    text += string.Format("{0}\r\n", rowText);
            }
            if (!string.IsNullOrEmpty(text))
                System.Windows.Forms.Clipboard.SetText(text);
        }
        #endregion
        #region Key Events
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The shortcuts act only on key-down (WM_KEYDOWN). The base call still runs
            // afterwards, so the keys also reach the default handling.
            if (msg.Msg == (int)SMsg.WM_KEYDOWN)
            {
                // Ctrl+F focuses the find box, Ctrl+C copies the selection, and F5 rebinds the
                // tree to the model's current view.
                if (keyData == (Keys.F | Keys.Control))
                {
                    this.pageFindFilter1.FocusFindFilter();
                }
                else if (keyData == (Keys.C | Keys.Control))     //복사
                {
                    CopyDataToClipBoard();
                }
                else if (keyData == Keys.F5)
                {
                    RefreshView(true);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        void treeMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A right-button double-click is ignored. Any other double-click opens the detail
            // panel through the commands model when it is closed, and has no effect when it is
            // already open.
            if (e.Button == MouseButtons.Right)
                return;

            //상세 정보창이 열려있지 않으면 열어줌
            PageAssetHistoryDetailInfo detailInfoPage = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
            if (detailInfoPage == null)
            {
                this.pmodAssetHistory.CommandsModel.ExecuteCommand(this, AssetHistoryCommandEnum.ShowDetailInfo, null);
            }
        }
        #endregion
        #region Ribbon Control

        void UpdateRibbonControl()
        {
            // Without a model there are no ribbon items to update.
            if (pmodAssetHistory == null)
                return;

            PageAssetHistoryDetailInfo page = dockToolManager1.GetDockPage(ClientDockPanelType.DetailInfo) as PageAssetHistoryDetailInfo;
            // The history print and save items are visible only while the detail page exists.
            pmodAssetHistory.RibbonAHPrint.Visible = (page != null);
            pmodAssetHistory.RibbonAHSave.Visible = (page != null);
        }

        #endregion

        #region IClientModuleEx Members

        public void Initialize(PmodAssetHistoryModule model)
        {
            // Stores the model, gives it a back reference to this control, and subscribes three
            // handlers, which Uninitialize removes again. The model must not be null.
            this.pmodAssetHistory = model;
            this.pmodAssetHistory.ClientModule = this;
            this.pmodAssetHistory.CommandExecuted += new EventHandler<CommandEventArgsEx>(pmodAssetHistory_CommandExecuted);
            this.pmodAssetHistory.AssetHistoryViewChanged += new EventHandler(pmodAssetHistory_AssetHistoryViewChanged);
            this.pmodAssetHistory.AssetHistoryListViewChanged += new PmodAssetHistoryModule.AssetHistoryChangeEventHandler(pmodAssetHistory_AssetHistoryListViewChanged);
        }

        /// <summary>
        /// Empty here; ShowFullScreen calls this before and ShowUndockedToolbars after the switch
        /// to full screen.
        /// </summary>
        public void HideUndockedToolbars()
        {
        }
        public void ShowUndockedToolbars()
        {
        }
        #endregion
    }
}
