/*
 * Shows export tasks in one tab per task owner, mirrors a separate upload list in a collapsible
 * lower panel, and keeps running in the system tray. LoadData must be called before any toolbar,
 * grid or close handler, because they all read exportActionHandler. After that, the handler's
 * events drive the form: an added task creates or reuses its owner's tab, download results update
 * the toolbar, the overall progress bar and the tray balloons, and upload list changes show or
 * hide the upload panel. Tab text, dicTabModules keys and the handler's owner dictionary all use
 * the same owner name, and lookups across the three depend on it. A close only goes through after
 * Close() has confirmed it. Any other user close hides the window to the tray.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Threading; 

using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using DevExpress.XtraBars;
using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;

using Teldalia.Client.Shared.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.ExportMonitor.Pages;
using Teldalia.Client.ExportMonitor.Properties;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace Teldalia.Client.ExportMonitor
{
    /// <summary>
    /// The form's lifetime is managed by the tray icon. Hiding it with the window's close button
    /// leaves it alive, and it ends only through Close(), which is reached from the tray menu's
    /// Exit item or the exit bar button.
    /// </summary>
    public class ExportMonitorForm : CustomXtraForm
    {

        /// <summary>
        /// This is null until LoadData runs. Every toolbar, grid and close handler reads it without
        /// a null check. BeforeDisposeComponents is the only method that checks it.
        /// </summary>
        ExportActionHandler exportActionHandler;
        /// <summary>
        /// This is created on the first bold cell from that cell's font, then reused for every
        /// later bold cell. It is disposed only when the form is disposed.
        /// </summary>
        Font boldCellFont;
        /// <summary>
        /// The tray icon's menu is contextMenuStrip1. A left click, a double click or a balloon
        /// click each lead back to OpenProgram or that menu.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colExportFormat;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskOwner;
        private DevExpress.XtraGrid.Columns.GridColumn colAddedTime;
        private DevExpress.XtraGrid.Columns.GridColumn colExportStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayText;
        private DevExpress.XtraGrid.Columns.GridColumn colDownloadProgress;
        private DevExpress.XtraGrid.Columns.GridColumn colExportPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colFileLength;
        private DevExpress.XtraGrid.Columns.GridColumn colStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn colEndTime;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCompleted;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRunning;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection toolBarLargeImages;
        /// <summary>
        /// Enabled along with Remove All and Open Folder whenever the selected page has rows, and
        /// disabled otherwise.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barItemRemove;
        private DevExpress.XtraBars.BarLargeButtonItem barItemRemoveAll;
        private DevExpress.XtraBars.BarLargeButtonItem barItemOpenFolder;
        /// <summary>
        /// Enabled only while some item of the selected owner is in DownLoad. Never enabled
        /// together with barRetryDownload.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barItemCancelDownload;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider2;
        /// <summary>
        /// Its click goes to barLargeButtonItem1_ItemClick. It is enabled only when the selected
        /// owner has rows and none of them is downloading.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barRetryDownload;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        /// <summary>
        /// Shown only while the handler's UploadList holds at least one entry, together with
        /// splitterControl1.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpFTP;
        private DevExpress.XtraGrid.GridControl grdFtp;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewFtp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar3;
        /// <summary>
        /// Each page holds exactly one PageExportModule, and its text is the owner name. The
        /// designer's pages are removed in the constructor.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarStaticItem barItemEdit1;
        /// <summary>
        /// Shows the count of exported items. Its scale comes from
        /// repositoryItemProgressBar6.Maximum, which holds the total task count.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barItemProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar6;
        /// <summary>
        /// Maps an owner name, which is also the tab text, to its tab page. An entry is added when
        /// the owner's first task arrives and removed when that tab is closed. A later task from
        /// the same owner then builds a new tab.
        /// </summary>
        Dictionary<string, XtraTabPage> dicTabModules = new Dictionary<string, XtraTabPage>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the window. LoadData must still be called before tasks can show up or any
        /// button can act.
        /// </summary>
        public ExportMonitorForm()
        {
            // This must run first, because every line below uses designer-created fields.
            InitializeComponent();
            // The UI thread's culture at construction time is copied into the shared global
            // settings.
            GlobalProperties.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
            

            // Designer tabs are cleared so that tabs appear only for owners with tasks.
            this.tabControl.TabPages.Clear();

            this.Icon = Teldalia.SharedResources.SharedResources.ExportMonitor;

            notifyIcon1.Icon = Teldalia.SharedResources.SharedResources.ExportMonitor;
            // The tray icon is shown from the start so the app stays reachable while the form is
            // hidden.
            notifyIcon1.Visible = true;
        }

        /// <summary>
        /// This detaches from the handler's events before the components are disposed,
        /// so later changes do not reach this form.
        /// </summary>
        void BeforeDisposeComponents(bool disposing)
        {
            // If LoadData never ran there are no subscriptions, so nothing is detached.
            if (exportActionHandler != null)
            {
                exportActionHandler.ExportTaskStatusDetailItems_ListChanged -= new ListChangedEventHandler(actionHandler_ExportTaskStatusDetailItems_ListChanged);
                exportActionHandler.UploadList.ListChanged -= UploadList_ListChanged;
                exportActionHandler.progchange -= new ExportActionHandler.ProgressChanged(actionHandler_progchange);
                exportActionHandler.exportDownloadChanged -= new ExportActionHandler.ExportDownloadChanged(actionHandler_exportDownloadChanged);
            }
            // Only the managed dispose path frees the font. It may still be null if no bold cell
            // was ever drawn.
            if (disposing && boldCellFont != null)
                boldCellFont.Dispose();
        }

        /// <summary>
        /// Called from a double-click on the task grid with a row handle that is zero or greater.
        /// Nothing happens when no page is selected or the page name has no owner entry.
        /// </summary>
        private void OpenFolder(int rowHandle)
        {
            PageExportModule selectedPage = GetPageExportModule();

            if (selectedPage != null)
            {
                string name = selectedPage.Name;
                // The owner's list is looked up by the page's Name.
                if( exportActionHandler.DicExportTaskStatusDetailItems.ContainsKey(name))
                {
                    // The row handle is used directly as a list index. This holds only while the
                    // view shows rows in the list's own order.
                    string path = exportActionHandler.DicExportTaskStatusDetailItems[name][rowHandle].ExportPath;
                    // The path is quoted so a folder name with spaces reaches Explorer as a single
                    // argument.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("explorer.exe", "\"" + path + "\""));
                }
            }
        }

        private void UpdateToolBarItems()
        {
            PageExportModule selectedPage = GetPageExportModule();

            // With no selected page, or a page with an empty grid, all five buttons fall to the
            // disabled branch below.
            if (selectedPage != null && selectedPage.GetGridRowCount() > 0)
            {
                if (!this.barItemRemove.Enabled)
                    this.barItemRemove.Enabled = true;
                if (!this.barItemRemoveAll.Enabled)
                    this.barItemRemoveAll.Enabled = true;
                if (!this.barItemOpenFolder.Enabled)
                    this.barItemOpenFolder.Enabled = true;

                // Set by a linear scan that stops at the first item in DownLoad. With items
                // [Success, DownLoad, Failed], the scan ends at the second item.
                bool existDownloadTask = false;
                // The selected tab's text is used as the dictionary key. Tabs are titled with the
                // owner name that keys DicExportTaskStatusDetailItems, so an entry must exist for
                // that text.
                foreach (ExportTaskStatusDetailItem item in exportActionHandler.DicExportTaskStatusDetailItems[this.tabControl.SelectedTabPage.Text])
                {
                    if (item.TaskResult == ExportTaskResult.DownLoad)
                    {
                        existDownloadTask = true;
                        break;
                    }
                }

                // Cancel and retry are never enabled together. Cancel needs at least one item in
                // DownLoad, and retry needs none.
                if (existDownloadTask)
                {
                    if (!this.barItemCancelDownload.Enabled)
                        this.barItemCancelDownload.Enabled = true;
                    if (this.barRetryDownload.Enabled)
                        this.barRetryDownload.Enabled = false;
                }
                else
                {
                    if (this.barItemCancelDownload.Enabled)
                        this.barItemCancelDownload.Enabled = false;
                    if (!this.barRetryDownload.Enabled)
                        this.barRetryDownload.Enabled = true;
                }
            }
            else
            {
                // Every toolbar action is turned off here, so the click handlers that call
                // GetPageExportModule without a null check are not reachable while it would return
                // null.
                if (this.barItemRemove.Enabled)
                    this.barItemRemove.Enabled = false;
                if (this.barItemRemoveAll.Enabled)
                    this.barItemRemoveAll.Enabled = false;
                if (this.barItemOpenFolder.Enabled)
                    this.barItemOpenFolder.Enabled = false;

                if (this.barItemCancelDownload.Enabled)
                    this.barItemCancelDownload.Enabled = false;
                if (this.barRetryDownload.Enabled)
                    this.barRetryDownload.Enabled = false;
            }
        }

        /// <summary>
        /// Returns null when no tab is selected, no tab has been registered, or the selected tab's
        /// text is not in dicTabModules.
        /// </summary>
        private PageExportModule GetPageExportModule()
        {
            // Stays null unless the selected tab's text is registered in dicTabModules.
            PageExportModule page = null;

            // Before the first task arrives, no tab exists and the dictionary is empty, so this
            // returns null at once.
            if (this.tabControl.SelectedTabPage != null && dicTabModules.Count > 0)
            {
                if (dicTabModules.ContainsKey(this.tabControl.SelectedTabPage.Text))
                {
                    XtraTabPage tab = dicTabModules[this.tabControl.SelectedTabPage.Text];
                    if (tab == null)
                        return null;

                    // The export page is the only child added to each tab page, so index 0 is
                    // always it.
                    page = tab.Controls[0] as PageExportModule;
                    // The border is cleared on every lookup, not just when the page is created.
                    page.BorderStyle = BorderStyle.None;
                }
            }

            return page;
        }

        /// <summary>
        /// While the task grid is hidden, a "no tasks" message is centered on the form's outer
        /// size. With a width of 400 and text 100 wide, x is 150.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The grid's Visible state decides whether the message is drawn. The size-change
            // handler uses the same test to decide when to repaint.
            if (!this.gridControl1.Visible)
            {
                SizeF sizef = e.Graphics.MeasureString(Resources.MsgNotExistTasks, this.Font);
                float x = (this.Width - sizef.Width) / 2;
                float y = (this.Height - sizef.Height) / 2;

                // A new brush in the form's ForeColor is made and disposed on each paint.
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.DrawString(Resources.MsgNotExistTasks, this.Font, brush, x, y);
                }
            }
        }


        #region Public methods and properties

        /// <summary>
        /// This is set only after the exit prompt passes. FormClosing reads it to tell a confirmed
        /// exit from a hide-to-tray.
        /// </summary>
        bool formClose = false;
        /// <summary>
        /// This hides Form.Close, so the prompt runs only when called through this type. Closing
        /// through a Form reference goes straight to FormClosing with formClose still false.
        /// </summary>
        public void Close()
        {
            // The prompt appears only while tasks are unfinished or uploads are queued. Answering
            // No leaves the form open.
            if (exportActionHandler.HasNotCompletedTasks() || exportActionHandler.UploadList.Count > 0)
            {
                // The same question text is asked when a tab with a downloading item is closed.
                CustomDialogResult result = CustomMessageBox.Show(Resources.AskExit, Resources.TitleExportMonitor, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == CustomDialogResult.No)
                {
                    return;
                }
            }
            // This must be set before base.Close, because FormClosing runs inside that call and
            // reads the flag.
            formClose = true;
            base.Close();
        }

        /// <summary>
        /// This undoes the hide-to-tray by making the form visible, restoring it if minimized and
        /// bringing it to the foreground.
        /// </summary>
        public void OpenProgram()
        {
            // Visible comes back before the window state changes, because FormClosing hid the form
            // after minimizing it.
            this.Visible = true;
            if( this.WindowState == FormWindowState.Minimized )
            {
                this.WindowState = FormWindowState.Normal;
            }

            // A native call with the form's handle pulls the window in front of other
            // applications.
            API.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// This must run before any toolbar or grid handler, since they all use
        /// exportActionHandler. The grid control is handed over before the toolbar state is
        /// computed.
        /// </summary>
        public void LoadData(ExportActionHandler actionHandler)
        {
            // Stored first, since UpdateToolBarItems and every event handler below read this
            // field.
            exportActionHandler = actionHandler;
            // The form's task grid is passed by reference so the handler can work with it
            // directly.
            exportActionHandler.setGridControl(ref gridControl1);
            // Run once here, before any tab exists. With no selected page, this disables every
            // toolbar button.
            UpdateToolBarItems();

            //component for upload
            actionHandler.UploadList.EnableChangeNotification(true);
            actionHandler.UploadList.ListChanged += UploadList_ListChanged;
            // The upload grid binds straight to the handler's list. Its rows follow that list
            // without any copy.
            grdFtp.DataSource = actionHandler.UploadList;

            // Subscribed to an empty handler. Progress shown on the form comes only from
            // exportDownloadChanged.
            actionHandler.progchange += new ExportActionHandler.ProgressChanged(actionHandler_progchange);

            // This is the source of new tabs. Only its ItemAdded changes reach the tab logic.
            actionHandler.ExportTaskStatusDetailItems_ListChanged += new ListChangedEventHandler(actionHandler_ExportTaskStatusDetailItems_ListChanged);
            // Each download result drives the toolbar, the overall progress bar and the tray
            // balloons.
            actionHandler.exportDownloadChanged +=new ExportActionHandler.ExportDownloadChanged(actionHandler_exportDownloadChanged);
        }

        #endregion

        #region Events
        /// <summary>
        /// The tray menu's Open item does the same as double-clicking the icon.
        /// </summary>
        private void miOpen_Click(object sender, EventArgs e)
        {
            OpenProgram();
        }

        /// <summary>
        /// Calls this type's Close, not Form.Close, so the unfinished-task question is asked before
        /// exiting.
        /// </summary>
        private void miExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Left empty. The grid's own relation count is used.
        /// </summary>
        private void gridView1_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
        }

        /// <summary>
        /// Supplies the first detail level, which gridView2 shows.
        /// </summary>
        private void gridView1_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            // The grid's data source is indexed by row handle. That row's DetailItems become the
            // first detail level.
            ExportTaskStatusItem item = (((gridView1.DataSource as IList)[e.RowHandle]) as ExportTaskStatusItem);
            // The child list is the item's own DetailItems collection, not a copy, so the detail
            // rows follow changes to it.
            e.ChildList = item.DetailItems;
        }

        private void gridView1_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
            // The detail levels chain from gridView1 to gridView2, and then to gridView3.
            e.DefaultView = this.gridView2;
        }

        private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// The color is set on the repository item from the event, which may be shared by every
        /// cell that uses it.
        /// </summary>
        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // progress
            if (e.Column.FieldName == "ProgressPercent")
            {
                e.RepositoryItem.Appearance.BackColor = Color.Gray ;
                
            }
        }

        /// <summary>
        /// Row colors come from ExportTaskStatusDetailAddItems indexed by row handle, not from the
        /// row's bound object. An index outside that list raises an exception, which the catch
        /// logs.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Any exception while painting a cell is logged and swallowed so the grid keeps
            // drawing.
            try
            {
                // The focus colors are set first so that the status colors below can override the
                // back color.
                if (gridView1.FocusedRowHandle == e.RowHandle)
                {
                    // Applied to the focused row first. A Success, Failed or Canceled result later
                    // replaces only the back color, so the highlight text color stays.
                    e.Appearance.BackColor = SystemColors.Highlight;
                    e.Appearance.ForeColor = SystemColors.HighlightText;
                }
                // Any result other than None is drawn in bold.
                if (exportActionHandler.ExportTaskStatusDetailAddItems[e.RowHandle].TaskResult != ExportTaskResult.None)
                {
                    // Built once from whichever cell first needs bold, then shared by all cells.
                    if (boldCellFont == null)
                        boldCellFont = new Font(e.Appearance.Font, FontStyle.Bold);
                    e.Appearance.Font = boldCellFont;
                }
                // Start, DownLoad and None keep the default or focus back color. Only the three
                // finished results set one.
                switch (exportActionHandler.ExportTaskStatusDetailAddItems[e.RowHandle].TaskResult)
                {
                    case ExportTaskResult.Success:
                        e.Appearance.BackColor = Color.LightGreen;
                        break;
                    case ExportTaskResult.Failed:
                        e.Appearance.BackColor = Color.Red;
                        break;
                    case ExportTaskResult.Canceled:
                        e.Appearance.BackColor = Color.Orange;
                        break;
                }
            }
            catch (Exception ex)
            {
                 // Logged and swallowed for each cell, so one bad row does not stop the rest of
                 // the grid from painting.
                 LogWriter.WriteLogEntry(ex);
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // The screen mouse position is converted to grid client coordinates before hit
            // testing, since the double-click event does not carry a location.
            GridHitInfo info = gridView1.CalcHitInfo(this.gridControl1.PointToClient(Control.MousePosition));
            // Negative handles, such as group rows, are skipped, so OpenFolder only gets data row
            // handles.
            if (info.InRow && info.RowHandle >= 0)
            {
                OpenFolder(info.RowHandle);
            }
        }

        /// <summary>
        /// Moving the focus in the task grid rechecks the toolbar for the selected owner.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateToolBarItems();
        }

        private void gridView2_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
        }

        /// <summary>
        /// Second step of the detail chain. Rows of gridView2 expand into gridView3.
        /// </summary>
        private void gridView2_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
            e.DefaultView = this.gridView3;
        }

        private void gridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
        }

        /// <summary>
        /// No null check on the page is needed here, because UpdateToolBarItems disables this
        /// button whenever GetPageExportModule would return null.
        /// </summary>
        private void barItemRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            PageExportModule selectedPage = GetPageExportModule();
            selectedPage.RemoveSelectItems();
        }

        private void barItemRemoveAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The tab text is passed as the owner whose finished tasks are removed.
            exportActionHandler.RemoveFinishedExportTasks(this.tabControl.SelectedTabPage.Text);
        }

        /// <summary>
        /// Enabled only while the selected owner has an item in DownLoad, so the page always has
        /// something to cancel.
        /// </summary>
        private void barItemCancelDownload_ItemClick(object sender, ItemClickEventArgs e)
        {
            PageExportModule selectedPage = GetPageExportModule();
            selectedPage.CancelDownloadItem();
        }

        /// <summary>
        /// Opens the folder through the page's own OpenFolder, not through this form's
        /// OpenFolder(int).
        /// </summary>
        private void barItemOpenFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            PageExportModule selectedPage = GetPageExportModule();
            selectedPage.OpenFolder();
        }

        private void ExportMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close that Close() has confirmed gets through. The window's own close button
            // sets formClose to false, so the form is hidden to the tray instead.
            if (e.CloseReason == CloseReason.UserClosing && !formClose)
            {
                // Cancelling keeps the form, its tabs and the tray icon alive while the window is
                // out of sight.
                e.Cancel = true;
                // Minimized before hiding. OpenProgram restores the Normal state when the form is
                // shown again.
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
            }
            
            // Downloads stop only when the close really goes ahead, never when the form is just
            // hidden.
            if (!e.Cancel)
            {
                // Reached for a confirmed exit and for any close that is not a user close, such as
                // a Windows shutdown. Both stop the handler's downloads.
                exportActionHandler.StopDownload();
            }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenProgram();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click is left to the NotifyIcon's own ContextMenuStrip handling.
            if (e.Button != MouseButtons.Left) return;
            // A left click on the tray icon opens the same menu as a right click. It does this by
            // calling NotifyIcon's non-public ShowContextMenu through reflection, so it depends on
            // that private method name.
            System.Reflection.MethodInfo mi = typeof(NotifyIcon).GetMethod("ShowContextMenu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Called with no arguments, on the tray icon instance.
            mi.Invoke(notifyIcon1, null);
        }

        /// <summary>
        /// Only ItemAdded is handled. The new item's owner name picks the tab, and a tab is created
        /// the first time an owner appears.
        /// </summary>
        private void actionHandler_ExportTaskStatusDetailItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Removals, resets and item changes are ignored here. Tabs leave only through their
            // close button.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // The sender is expected to be the owner list, and NewIndex is the position of the
                // added item in it.
                SortedBindingList<ExportTaskStatusDetailItem> list = sender as SortedBindingList<ExportTaskStatusDetailItem>;
                // The owner of the added item picks the tab. Tasks from the same owner land on the
                // same tab.
                string ownerName = list[e.NewIndex].OwnerName;

                // Stays null when no tab shows this owner, which leads to the creation branch
                // below.
                XtraTabPage tabPageItem = null;
                //find same name tab;
                foreach(XtraTabPage page in this.tabControl.TabPages )
                {
                    if( page.Text == ownerName)
                    {
                        // Every tab page is registered in dicTabModules under its text. It is
                        // added below and removed when the tab is closed.
                        tabPageItem = dicTabModules[ownerName];
                        break;
                    }
                }

                PageExportModule pageItem = null;
                if (tabPageItem == null)
                {
                    // A new tab is created only the first time an owner is seen, or after that
                    // owner's tab has been closed.
                    tabPageItem = new XtraTabPage();
                    tabPageItem.Text = ownerName;
                    // Each page gets the same handler as the form, so page actions and form
                    // actions act on shared task lists.
                    pageItem = new PageExportModule(exportActionHandler);
                    pageItem.Dock = DockStyle.Fill;
                    tabPageItem.Controls.Add(pageItem);
                    this.tabControl.TabPages.Add(tabPageItem);

                    // Registered under the owner name, so GetPageExportModule can find it by the
                    // selected tab's text.
                    dicTabModules.Add(ownerName, tabPageItem);
                }
                else
                {
                    // The page is always the tab's first child, added just above when the tab was
                    // created.
                    pageItem = tabPageItem.Controls[0] as PageExportModule;
                }

                // The page's grid is rebound to the owner's list on every added item, whether the
                // tab is new or reused.
                pageItem.setGridDataSrc(tabPageItem.Text);


                // The tab control is shown once the first task arrives.
                if (!this.tabControl.Visible)
                {
                    // The tab control stays visible from here on, even after every tab has been
                    // closed.
                    this.tabControl.Visible = true;
                }

                // Rechecked after each added task, since a new item can enable the toolbar for the
                // selected owner.
                UpdateToolBarItems();
            }
         
        }

        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            OpenProgram();
        }

        /// <summary>
        /// May be raised from a thread other than the UI thread, so all control changes go through
        /// Invoke.
        /// </summary>
        private void UploadList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Invoke runs on the UI thread and blocks the thread that raised the change until the
            // FTP panel has been shown or hidden.
            this.Invoke(new MethodInvoker(() =>
            {
                // The list's live count decides visibility, so a change from 1 to 0 entries hides
                // the panel, and 0 to 1 shows it.
                if (this.exportActionHandler.UploadList.Count > 0)
                {
                    //show control
                    this.splitterControl1.Visible = true;
                    this.grpFTP.Visible = true;
                    // Moving the tab control to the front of the z-order makes WinForms dock it
                    // last, after the splitter and FTP group have taken their space.
                    this.tabControl.BringToFront();
                }
                else
                {
                    //hide control
                    this.splitterControl1.Visible = false;
                    this.grpFTP.Visible = false;
                    // Called in both branches so the tab control docks after the panel's
                    // visibility has changed.
                    this.tabControl.BringToFront();
                }
            }));
        }

        private void actionHandler_progchange()
        {
        }


        /// <summary>
        /// Wired to barRetryDownload. Restarts downloads on the selected owner's page. The button
        /// is enabled only when that page has rows and none of them is downloading.
        /// </summary>
        private void barLargeButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            PageExportModule selectedPage = GetPageExportModule();
            selectedPage.RestartDownloadItem();
        }

        /// <summary>
        /// Only the display text is changed. The bound FileName value keeps the full path.
        /// </summary>
        private void grdViewFtp_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (gridColumn3 == e.Column)
            {
                // Only the file name part of the stored path is shown, so "C:\out\a.csv" displays
                // as "a.csv".
                e.DisplayText = System.IO.Path.GetFileName(e.DisplayText);
            }
        }
        private void actionHandler_exportDownloadChanged(ExportTaskResult exportTaskResult, string stopreason)
        {
            // Handler calls from another thread are re-queued on the UI thread without blocking
            // the caller.
            if (this.InvokeRequired)
            {
                // Calls itself again on the UI thread with the same result and reason, then takes
                // the else branch.
                this.BeginInvoke(new MethodInvoker(() => actionHandler_exportDownloadChanged(exportTaskResult, stopreason)));
            }
            else
            {
                // Runs for every result, including None and Canceled, so the Cancel and Retry
                // buttons follow each state change.
                UpdateToolBarItems();
                int exportTotalCount = 0;
                int exportedItem = 0;

                // The overall progress bar is left alone for None and Canceled.
                if (exportTaskResult != ExportTaskResult.None && exportTaskResult != ExportTaskResult.Canceled)
                {
                    // Both counters start at zero and are filled by the handler through ref
                    // parameters.
                    exportActionHandler.ExportItemCount(ref exportTotalCount, ref exportedItem);

                    // The maximum is reassigned only when the total has changed.
                    if (this.repositoryItemProgressBar6.Maximum != exportTotalCount)
                        UpdateTotalExportProgressMax(exportTotalCount);

                    // A failed item is added to the count from ExportItemCount so the bar still
                    // advances. With a total of 5 and 2 exported, a failure shows 3 of 5.
                    if (exportTaskResult == ExportTaskResult.Failed)
                    {
                        exportedItem++;
                    }

                    // Sets the bar position to the exported count, plus one after a failure.
                    UpdateTotalExportProgress(exportedItem);
                }

                // Balloons are decided separately from the progress update above. Canceled, for
                // example, updates the toolbar but moves neither the bar nor a balloon.
                switch (exportTaskResult)
                {
                    // The stop reason text is shown as given. Only an empty or null reason falls
                    // back to the resource message.
                    case ExportTaskResult.Failed:
                        // A non-empty stop reason replaces the generic failure text. All balloons
                        // stay up for 5000 ms.
                        if (string.IsNullOrEmpty(stopreason))
                            notifyIcon1.ShowBalloonTip(5000, Resources.TitleExportMonitor, Resources.MsgExportFailed, ToolTipIcon.Info);
                        else
                            notifyIcon1.ShowBalloonTip(5000, Resources.TitleExportMonitor, stopreason, ToolTipIcon.Info);
                        break;
                    case ExportTaskResult.Success:
                        // The success balloon appears only when ExportTaskStatusDetailAddItems is
                        // empty. While it holds items, a success passes without a notice.
                        if (exportActionHandler.ExportTaskStatusDetailAddItems.Count <= 0)
                            notifyIcon1.ShowBalloonTip(5000, Resources.TitleExportMonitor, Resources.MsgExportSuccessed, ToolTipIcon.Info);
                        break;
                    // Each Start result shows a new-task balloon, so adding several tasks gives
                    // one balloon each.
                    case ExportTaskResult.Start:
                        notifyIcon1.ShowBalloonTip(5000, Resources.TitleExportMonitor, Resources.MsgAddedNewTask, ToolTipIcon.Info);
                        break;
                    // DownLoad, Canceled and None show no balloon.
                    case ExportTaskResult.DownLoad:
                        break;
                    case ExportTaskResult.Canceled:
                        break;
                    case ExportTaskResult.None:
                        break;
                }
            }
        }

        /// <summary>
        /// Used by both progress setters to marshal their int argument onto the UI thread.
        /// </summary>
        public delegate void UpdateProgressInvoker(int pos);
        /// <summary>
        /// Safe to call from any thread. A call from another thread is queued with BeginInvoke and
        /// returns at once.
        /// </summary>
        private void UpdateTotalExportProgress(int pos)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new UpdateProgressInvoker(UpdateTotalExportProgress), new object[] { pos });
                return;
            }
            this.barItemProgress.EditValue = pos;
        }

        /// <summary>
        /// Sets the total scale of the overall bar. The caller skips this when the total has not
        /// changed.
        /// </summary>
        private void UpdateTotalExportProgressMax(int pos)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new UpdateProgressInvoker(UpdateTotalExportProgressMax), new object[] { pos });
                return;
            }
            // Changing the repository item's Maximum rescales the status bar editor that uses it.
            this.repositoryItemProgressBar6.Maximum = pos;
        }

        private void tabControl_CloseButtonClick(object sender, EventArgs e)
        {

            XtraTabControl selectedTab = sender as XtraTabControl;
            // The close button event carries the page being closed, which need not be the selected
            // page.
            ClosePageButtonEventArgs arg = e as ClosePageButtonEventArgs;
            XtraTabPage selectedTabPage = arg.Page as XtraTabPage;

            // Only tabs with an owner list get their tasks removed. A tab without one is still
            // taken out of dicTabModules and disposed.
            if (exportActionHandler.DicExportTaskStatusDetailItems.ContainsKey(selectedTabPage.Text))
            {
                SortedBindingList<ExportTaskStatusDetailItem> list = exportActionHandler.DicExportTaskStatusDetailItems[selectedTabPage.Text];
                // The first item found in DownLoad triggers the question. Other states close
                // without asking.
                foreach (ExportTaskStatusDetailItem item in list)
                {
                    if (item.TaskResult == ExportTaskResult.DownLoad)
                    {
                        // The exit question is asked once per close, and only if some item is
                        // still downloading. Answering No keeps the tab and its tasks.
                        CustomDialogResult result = CustomMessageBox.Show(Resources.AskExit, Resources.TitleExportMonitor, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == CustomDialogResult.No)
                        {
                            return;
                        }
                        // Stops after the first downloading item, so several active downloads
                        // still ask only once.
                        break;
                    }
                }

                // Every task in the owner's list is handed to RemoveExportTask before the tab page
                // is dropped.
                foreach (ExportTaskStatusDetailItem item in list)
                {
                    // Each task of the owner is passed to the handler one by one, with false as
                    // the second argument.
                    exportActionHandler.RemoveExportTask(item, false);
                }
            }


            // The dictionary entry is removed together with the page, so a later task from the
            // same owner creates a fresh tab.
            dicTabModules.Remove(selectedTabPage.Text);
            // The page and its PageExportModule are disposed together. Any later task from this
            // owner builds a new page.
            selectedTabPage.Dispose();

        }

        /// <summary>
        /// Switching tabs rechecks the toolbar against the newly selected owner.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            UpdateToolBarItems();
        }

        #endregion
        #region Windows Forms Designer generated code

        /// <summary>
        /// The order matters. Handler events are detached before the components are disposed, so a
        /// late event cannot reach disposed controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void ExportMonitorForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only needed while the placeholder text is drawn. A visible grid covers the client area.
        /// </summary>
        private void ExportMonitorForm_SizeChanged(object sender, EventArgs e)
        {
            // The form is repainted on resize so the placeholder text stays centered.
            if(!this.gridControl1.Visible)
                this.Invalidate();
        }

        

        /// <summary>
        /// Goes through this type's Close, so the exit question runs as it does for the tray menu's
        /// Exit item.
        /// </summary>
        private void barBtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds and styles every control. Level1 shows gridView2 and Level2 shows gridView3 under
        /// gridView1. The status bar bar2 starts hidden. The form's Controls collection takes
        /// gridControl1, splitterControl1, grpFTP and tabControl in that order, which sets their
        /// docking order. Grid row color rules, progress formats and icon images come from
        /// resources and the shared resource providers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportMonitorForm));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem5 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem6 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDisplayText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDownloadProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsRunning = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.colExportFormat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExportPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExportStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barItemRemove = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barItemRemoveAll = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barItemOpenFolder = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barItemCancelDownload = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barRetryDownload = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barItemEdit1 = new DevExpress.XtraBars.BarStaticItem();
            this.barItemProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar6 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolBarLargeImages = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.grpFTP = new DevExpress.XtraEditors.GroupControl();
            this.grdFtp = new DevExpress.XtraGrid.GridControl();
            this.grdViewFtp = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar3 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarLargeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFTP)).BeginInit();
            this.grpFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewFtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView2
            // 
            this.gridView2.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.ColumnFilterButton.BackColor")));
            this.gridView2.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.ColumnFilterButton.BorderColor")));
            this.gridView2.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.ColumnFilterButton.ForeColor")));
            this.gridView2.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.ColumnFilterButton.GradientMode")));
            this.gridView2.Appearance.ColumnFilterButton.Image = null;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.ColumnFilterButtonActive.BackColor")));
            this.gridView2.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.gridView2.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.gridView2.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.ColumnFilterButtonActive.GradientMode")));
            this.gridView2.Appearance.ColumnFilterButtonActive.Image = null;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView2.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.Empty.BackColor")));
            this.gridView2.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.Empty.BackColor2")));
            this.gridView2.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.Empty.GradientMode")));
            this.gridView2.Appearance.Empty.Image = null;
            this.gridView2.Appearance.Empty.Options.UseBackColor = true;
            this.gridView2.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.EvenRow.BackColor")));
            this.gridView2.Appearance.EvenRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.EvenRow.BorderColor")));
            this.gridView2.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.EvenRow.ForeColor")));
            this.gridView2.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.EvenRow.GradientMode")));
            this.gridView2.Appearance.EvenRow.Image = null;
            this.gridView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView2.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView2.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FilterCloseButton.BackColor")));
            this.gridView2.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FilterCloseButton.BorderColor")));
            this.gridView2.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FilterCloseButton.ForeColor")));
            this.gridView2.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.FilterCloseButton.GradientMode")));
            this.gridView2.Appearance.FilterCloseButton.Image = null;
            this.gridView2.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView2.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView2.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FilterPanel.BackColor")));
            this.gridView2.Appearance.FilterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FilterPanel.BackColor2")));
            this.gridView2.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FilterPanel.ForeColor")));
            this.gridView2.Appearance.FilterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.FilterPanel.GradientMode")));
            this.gridView2.Appearance.FilterPanel.Image = null;
            this.gridView2.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FixedLine.BackColor")));
            this.gridView2.Appearance.FixedLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.FixedLine.GradientMode")));
            this.gridView2.Appearance.FixedLine.Image = null;
            this.gridView2.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FocusedCell.BackColor")));
            this.gridView2.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FocusedCell.ForeColor")));
            this.gridView2.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.FocusedCell.GradientMode")));
            this.gridView2.Appearance.FocusedCell.Image = null;
            this.gridView2.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView2.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FocusedRow.BackColor")));
            this.gridView2.Appearance.FocusedRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FocusedRow.BorderColor")));
            this.gridView2.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FocusedRow.ForeColor")));
            this.gridView2.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.FocusedRow.GradientMode")));
            this.gridView2.Appearance.FocusedRow.Image = null;
            this.gridView2.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView2.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FooterPanel.BackColor")));
            this.gridView2.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FooterPanel.BorderColor")));
            this.gridView2.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FooterPanel.ForeColor")));
            this.gridView2.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.FooterPanel.GradientMode")));
            this.gridView2.Appearance.FooterPanel.Image = null;
            this.gridView2.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView2.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupButton.BackColor")));
            this.gridView2.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupButton.BorderColor")));
            this.gridView2.Appearance.GroupButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.GroupButton.GradientMode")));
            this.gridView2.Appearance.GroupButton.Image = null;
            this.gridView2.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupFooter.BackColor")));
            this.gridView2.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupFooter.BorderColor")));
            this.gridView2.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupFooter.ForeColor")));
            this.gridView2.Appearance.GroupFooter.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.GroupFooter.GradientMode")));
            this.gridView2.Appearance.GroupFooter.Image = null;
            this.gridView2.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView2.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupPanel.BackColor")));
            this.gridView2.Appearance.GroupPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupPanel.BackColor2")));
            this.gridView2.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupPanel.ForeColor")));
            this.gridView2.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.GroupPanel.GradientMode")));
            this.gridView2.Appearance.GroupPanel.Image = null;
            this.gridView2.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupRow.BackColor")));
            this.gridView2.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupRow.BorderColor")));
            this.gridView2.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupRow.ForeColor")));
            this.gridView2.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.GroupRow.GradientMode")));
            this.gridView2.Appearance.GroupRow.Image = null;
            this.gridView2.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView2.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HeaderPanel.BackColor")));
            this.gridView2.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HeaderPanel.BorderColor")));
            this.gridView2.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HeaderPanel.ForeColor")));
            this.gridView2.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.HeaderPanel.GradientMode")));
            this.gridView2.Appearance.HeaderPanel.Image = null;
            this.gridView2.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HideSelectionRow.BackColor")));
            this.gridView2.Appearance.HideSelectionRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HideSelectionRow.BorderColor")));
            this.gridView2.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HideSelectionRow.ForeColor")));
            this.gridView2.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.HideSelectionRow.GradientMode")));
            this.gridView2.Appearance.HideSelectionRow.Image = null;
            this.gridView2.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView2.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView2.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HorzLine.BackColor")));
            this.gridView2.Appearance.HorzLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.HorzLine.GradientMode")));
            this.gridView2.Appearance.HorzLine.Image = null;
            this.gridView2.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView2.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.OddRow.BackColor")));
            this.gridView2.Appearance.OddRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.OddRow.BorderColor")));
            this.gridView2.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.OddRow.ForeColor")));
            this.gridView2.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.OddRow.GradientMode")));
            this.gridView2.Appearance.OddRow.Image = null;
            this.gridView2.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView2.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView2.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.Preview.BackColor")));
            this.gridView2.Appearance.Preview.Font = ((System.Drawing.Font)(resources.GetObject("gridView2.Appearance.Preview.Font")));
            this.gridView2.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.Preview.ForeColor")));
            this.gridView2.Appearance.Preview.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.Preview.GradientMode")));
            this.gridView2.Appearance.Preview.Image = null;
            this.gridView2.Appearance.Preview.Options.UseBackColor = true;
            this.gridView2.Appearance.Preview.Options.UseFont = true;
            this.gridView2.Appearance.Preview.Options.UseForeColor = true;
            this.gridView2.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.Row.BackColor")));
            this.gridView2.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.Row.ForeColor")));
            this.gridView2.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.Row.GradientMode")));
            this.gridView2.Appearance.Row.Image = null;
            this.gridView2.Appearance.Row.Options.UseBackColor = true;
            this.gridView2.Appearance.Row.Options.UseForeColor = true;
            this.gridView2.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.RowSeparator.BackColor")));
            this.gridView2.Appearance.RowSeparator.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.RowSeparator.BackColor2")));
            this.gridView2.Appearance.RowSeparator.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.RowSeparator.GradientMode")));
            this.gridView2.Appearance.RowSeparator.Image = null;
            this.gridView2.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView2.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.SelectedRow.BackColor")));
            this.gridView2.Appearance.SelectedRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.SelectedRow.BorderColor")));
            this.gridView2.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.SelectedRow.ForeColor")));
            this.gridView2.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.SelectedRow.GradientMode")));
            this.gridView2.Appearance.SelectedRow.Image = null;
            this.gridView2.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView2.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gridView2.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView2.Appearance.TopNewRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.TopNewRow.BackColor")));
            this.gridView2.Appearance.TopNewRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.TopNewRow.GradientMode")));
            this.gridView2.Appearance.TopNewRow.Image = null;
            this.gridView2.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridView2.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.VertLine.BackColor")));
            this.gridView2.Appearance.VertLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.VertLine.GradientMode")));
            this.gridView2.Appearance.VertLine.Image = null;
            this.gridView2.Appearance.VertLine.Options.UseBackColor = true;
            this.gridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.gridView2, "gridView2");
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDisplayText,
            this.colDownloadProgress});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            styleFormatCondition1.Appearance.Image = null;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = false;
            this.gridView2.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AutoPopulateColumns = false;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsDetail.ShowDetailTabs = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.EnableAppearanceOddRow = true;
            this.gridView2.OptionsView.ShowDetailButtons = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.PaintStyleName = "Web";
            this.gridView2.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(this.gridView2_MasterRowGetLevelDefaultView);
            this.gridView2.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gridView2_MasterRowGetChildList);
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colDisplayText.AppearanceCell.Font")));
            this.colDisplayText.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDisplayText.AppearanceCell.GradientMode")));
            this.colDisplayText.AppearanceCell.Image = null;
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            this.colDisplayText.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDisplayText.AppearanceHeader.Font")));
            this.colDisplayText.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDisplayText.AppearanceHeader.GradientMode")));
            this.colDisplayText.AppearanceHeader.Image = null;
            this.colDisplayText.AppearanceHeader.Options.UseFont = true;
            this.colDisplayText.AppearanceHeader.Options.UseTextOptions = true;
            this.colDisplayText.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.OptionsColumn.AllowEdit = false;
            this.colDisplayText.OptionsColumn.AllowFocus = false;
            this.colDisplayText.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDisplayText.OptionsColumn.AllowMove = false;
            this.colDisplayText.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDisplayText.OptionsColumn.ShowInCustomizationForm = false;
            this.colDisplayText.OptionsFilter.AllowAutoFilter = false;
            this.colDisplayText.OptionsFilter.AllowFilter = false;
            // 
            // colDownloadProgress
            // 
            this.colDownloadProgress.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colDownloadProgress.AppearanceCell.Font")));
            this.colDownloadProgress.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("colDownloadProgress.AppearanceCell.ForeColor")));
            this.colDownloadProgress.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDownloadProgress.AppearanceCell.GradientMode")));
            this.colDownloadProgress.AppearanceCell.Image = null;
            this.colDownloadProgress.AppearanceCell.Options.UseFont = true;
            this.colDownloadProgress.AppearanceCell.Options.UseForeColor = true;
            this.colDownloadProgress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDownloadProgress.AppearanceHeader.Font")));
            this.colDownloadProgress.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDownloadProgress.AppearanceHeader.GradientMode")));
            this.colDownloadProgress.AppearanceHeader.Image = null;
            this.colDownloadProgress.AppearanceHeader.Options.UseFont = true;
            this.colDownloadProgress.AppearanceHeader.Options.UseTextOptions = true;
            this.colDownloadProgress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDownloadProgress, "colDownloadProgress");
            this.colDownloadProgress.ColumnEdit = this.repositoryItemProgressBar2;
            this.colDownloadProgress.FieldName = "ProgressPercent";
            this.colDownloadProgress.Name = "colDownloadProgress";
            this.colDownloadProgress.OptionsColumn.AllowEdit = false;
            this.colDownloadProgress.OptionsColumn.AllowFocus = false;
            this.colDownloadProgress.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDownloadProgress.OptionsColumn.AllowMove = false;
            this.colDownloadProgress.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDownloadProgress.OptionsColumn.ShowInCustomizationForm = false;
            this.colDownloadProgress.OptionsFilter.AllowAutoFilter = false;
            this.colDownloadProgress.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemProgressBar2
            // 
            this.repositoryItemProgressBar2.AccessibleDescription = null;
            this.repositoryItemProgressBar2.AccessibleName = null;
            this.repositoryItemProgressBar2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar2.Appearance.Font")));
            this.repositoryItemProgressBar2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar2.Appearance.ForeColor")));
            this.repositoryItemProgressBar2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar2.Appearance.GradientMode")));
            this.repositoryItemProgressBar2.Appearance.Image = null;
            this.repositoryItemProgressBar2.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar2.AppearanceDisabled.Font")));
            this.repositoryItemProgressBar2.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar2.AppearanceDisabled.ForeColor")));
            this.repositoryItemProgressBar2.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar2.AppearanceDisabled.GradientMode")));
            this.repositoryItemProgressBar2.AppearanceDisabled.Image = null;
            this.repositoryItemProgressBar2.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar2.AppearanceFocused.Font")));
            this.repositoryItemProgressBar2.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar2.AppearanceFocused.ForeColor")));
            this.repositoryItemProgressBar2.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar2.AppearanceFocused.GradientMode")));
            this.repositoryItemProgressBar2.AppearanceFocused.Image = null;
            this.repositoryItemProgressBar2.AppearanceReadOnly.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar2.AppearanceReadOnly.Font")));
            this.repositoryItemProgressBar2.AppearanceReadOnly.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar2.AppearanceReadOnly.ForeColor")));
            this.repositoryItemProgressBar2.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar2.AppearanceReadOnly.GradientMode")));
            this.repositoryItemProgressBar2.AppearanceReadOnly.Image = null;
            resources.ApplyResources(this.repositoryItemProgressBar2, "repositoryItemProgressBar2");
            this.repositoryItemProgressBar2.DisplayFormat.FormatString = "{0:F2} %";
            this.repositoryItemProgressBar2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar2.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar2.Name = "repositoryItemProgressBar2";
            this.repositoryItemProgressBar2.PercentView = false;
            this.repositoryItemProgressBar2.ShowTitle = true;
            this.repositoryItemProgressBar2.Step = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = null;
            this.gridControl1.EmbeddedNavigator.AccessibleName = null;
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.Font = null;
            gridLevelNode1.LevelTemplate = this.gridView2;
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.LevelTemplate = this.gridView3;
            gridLevelNode2.RelationName = "Level2";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemProgressBar2,
            this.repositoryItemImageComboBox1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3,
            this.gridView1,
            this.gridView2});
            // 
            // gridView3
            // 
            this.gridView3.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.ColumnFilterButton.BackColor")));
            this.gridView3.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.ColumnFilterButton.BorderColor")));
            this.gridView3.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.ColumnFilterButton.ForeColor")));
            this.gridView3.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.ColumnFilterButton.GradientMode")));
            this.gridView3.Appearance.ColumnFilterButton.Image = null;
            this.gridView3.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView3.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView3.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView3.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.ColumnFilterButtonActive.BackColor")));
            this.gridView3.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.gridView3.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.gridView3.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.ColumnFilterButtonActive.GradientMode")));
            this.gridView3.Appearance.ColumnFilterButtonActive.Image = null;
            this.gridView3.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView3.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView3.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView3.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.Empty.BackColor")));
            this.gridView3.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.Empty.BackColor2")));
            this.gridView3.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.Empty.GradientMode")));
            this.gridView3.Appearance.Empty.Image = null;
            this.gridView3.Appearance.Empty.Options.UseBackColor = true;
            this.gridView3.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.EvenRow.BackColor")));
            this.gridView3.Appearance.EvenRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.EvenRow.BorderColor")));
            this.gridView3.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.EvenRow.ForeColor")));
            this.gridView3.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.EvenRow.GradientMode")));
            this.gridView3.Appearance.EvenRow.Image = null;
            this.gridView3.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView3.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridView3.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView3.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FilterCloseButton.BackColor")));
            this.gridView3.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FilterCloseButton.BorderColor")));
            this.gridView3.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FilterCloseButton.ForeColor")));
            this.gridView3.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.FilterCloseButton.GradientMode")));
            this.gridView3.Appearance.FilterCloseButton.Image = null;
            this.gridView3.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView3.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView3.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView3.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FilterPanel.BackColor")));
            this.gridView3.Appearance.FilterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FilterPanel.BackColor2")));
            this.gridView3.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FilterPanel.ForeColor")));
            this.gridView3.Appearance.FilterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.FilterPanel.GradientMode")));
            this.gridView3.Appearance.FilterPanel.Image = null;
            this.gridView3.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView3.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView3.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FixedLine.BackColor")));
            this.gridView3.Appearance.FixedLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.FixedLine.GradientMode")));
            this.gridView3.Appearance.FixedLine.Image = null;
            this.gridView3.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView3.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FocusedCell.BackColor")));
            this.gridView3.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FocusedCell.ForeColor")));
            this.gridView3.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.FocusedCell.GradientMode")));
            this.gridView3.Appearance.FocusedCell.Image = null;
            this.gridView3.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView3.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView3.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FocusedRow.BackColor")));
            this.gridView3.Appearance.FocusedRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FocusedRow.BorderColor")));
            this.gridView3.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FocusedRow.ForeColor")));
            this.gridView3.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.FocusedRow.GradientMode")));
            this.gridView3.Appearance.FocusedRow.Image = null;
            this.gridView3.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView3.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView3.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView3.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FooterPanel.BackColor")));
            this.gridView3.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FooterPanel.BorderColor")));
            this.gridView3.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.FooterPanel.ForeColor")));
            this.gridView3.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.FooterPanel.GradientMode")));
            this.gridView3.Appearance.FooterPanel.Image = null;
            this.gridView3.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView3.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView3.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView3.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupButton.BackColor")));
            this.gridView3.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupButton.BorderColor")));
            this.gridView3.Appearance.GroupButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.GroupButton.GradientMode")));
            this.gridView3.Appearance.GroupButton.Image = null;
            this.gridView3.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView3.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView3.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupFooter.BackColor")));
            this.gridView3.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupFooter.BorderColor")));
            this.gridView3.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupFooter.ForeColor")));
            this.gridView3.Appearance.GroupFooter.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.GroupFooter.GradientMode")));
            this.gridView3.Appearance.GroupFooter.Image = null;
            this.gridView3.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView3.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView3.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView3.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupPanel.BackColor")));
            this.gridView3.Appearance.GroupPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupPanel.BackColor2")));
            this.gridView3.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupPanel.ForeColor")));
            this.gridView3.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.GroupPanel.GradientMode")));
            this.gridView3.Appearance.GroupPanel.Image = null;
            this.gridView3.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView3.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView3.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupRow.BackColor")));
            this.gridView3.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupRow.BorderColor")));
            this.gridView3.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.GroupRow.ForeColor")));
            this.gridView3.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.GroupRow.GradientMode")));
            this.gridView3.Appearance.GroupRow.Image = null;
            this.gridView3.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView3.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridView3.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView3.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.HeaderPanel.BackColor")));
            this.gridView3.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.HeaderPanel.BorderColor")));
            this.gridView3.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.HeaderPanel.ForeColor")));
            this.gridView3.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.HeaderPanel.GradientMode")));
            this.gridView3.Appearance.HeaderPanel.Image = null;
            this.gridView3.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView3.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView3.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView3.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.HideSelectionRow.BackColor")));
            this.gridView3.Appearance.HideSelectionRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.HideSelectionRow.BorderColor")));
            this.gridView3.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.HideSelectionRow.ForeColor")));
            this.gridView3.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.HideSelectionRow.GradientMode")));
            this.gridView3.Appearance.HideSelectionRow.Image = null;
            this.gridView3.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView3.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridView3.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView3.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.HorzLine.BackColor")));
            this.gridView3.Appearance.HorzLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.HorzLine.GradientMode")));
            this.gridView3.Appearance.HorzLine.Image = null;
            this.gridView3.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView3.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.OddRow.BackColor")));
            this.gridView3.Appearance.OddRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.OddRow.BorderColor")));
            this.gridView3.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.OddRow.ForeColor")));
            this.gridView3.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.OddRow.GradientMode")));
            this.gridView3.Appearance.OddRow.Image = null;
            this.gridView3.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView3.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridView3.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView3.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.Preview.BackColor")));
            this.gridView3.Appearance.Preview.Font = ((System.Drawing.Font)(resources.GetObject("gridView3.Appearance.Preview.Font")));
            this.gridView3.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.Preview.ForeColor")));
            this.gridView3.Appearance.Preview.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.Preview.GradientMode")));
            this.gridView3.Appearance.Preview.Image = null;
            this.gridView3.Appearance.Preview.Options.UseBackColor = true;
            this.gridView3.Appearance.Preview.Options.UseFont = true;
            this.gridView3.Appearance.Preview.Options.UseForeColor = true;
            this.gridView3.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.Row.BackColor")));
            this.gridView3.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.Row.ForeColor")));
            this.gridView3.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.Row.GradientMode")));
            this.gridView3.Appearance.Row.Image = null;
            this.gridView3.Appearance.Row.Options.UseBackColor = true;
            this.gridView3.Appearance.Row.Options.UseForeColor = true;
            this.gridView3.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.RowSeparator.BackColor")));
            this.gridView3.Appearance.RowSeparator.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.RowSeparator.BackColor2")));
            this.gridView3.Appearance.RowSeparator.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.RowSeparator.GradientMode")));
            this.gridView3.Appearance.RowSeparator.Image = null;
            this.gridView3.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView3.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.SelectedRow.BackColor")));
            this.gridView3.Appearance.SelectedRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.SelectedRow.BorderColor")));
            this.gridView3.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.SelectedRow.ForeColor")));
            this.gridView3.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.SelectedRow.GradientMode")));
            this.gridView3.Appearance.SelectedRow.Image = null;
            this.gridView3.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView3.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gridView3.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView3.Appearance.TopNewRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.TopNewRow.BackColor")));
            this.gridView3.Appearance.TopNewRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.TopNewRow.GradientMode")));
            this.gridView3.Appearance.TopNewRow.Image = null;
            this.gridView3.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridView3.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.VertLine.BackColor")));
            this.gridView3.Appearance.VertLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.VertLine.GradientMode")));
            this.gridView3.Appearance.VertLine.Image = null;
            this.gridView3.Appearance.VertLine.Options.UseBackColor = true;
            resources.ApplyResources(this.gridView3, "gridView3");
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFileName,
            this.colFileLength});
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.AutoPopulateColumns = false;
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsDetail.ShowDetailTabs = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView3.OptionsView.EnableAppearanceOddRow = true;
            this.gridView3.OptionsView.ShowDetailButtons = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            this.gridView3.PaintStyleName = "Web";
            // 
            // colFileName
            // 
            this.colFileName.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colFileName.AppearanceCell.Font")));
            this.colFileName.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFileName.AppearanceCell.GradientMode")));
            this.colFileName.AppearanceCell.Image = null;
            this.colFileName.AppearanceCell.Options.UseFont = true;
            this.colFileName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFileName.AppearanceHeader.Font")));
            this.colFileName.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFileName.AppearanceHeader.GradientMode")));
            this.colFileName.AppearanceHeader.Image = null;
            this.colFileName.AppearanceHeader.Options.UseFont = true;
            this.colFileName.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFileName, "colFileName");
            this.colFileName.FieldName = "FileName";
            this.colFileName.Name = "colFileName";
            this.colFileName.OptionsColumn.AllowEdit = false;
            this.colFileName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colFileName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFileName.OptionsColumn.AllowMove = false;
            this.colFileName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFileName.OptionsColumn.ShowInCustomizationForm = false;
            this.colFileName.OptionsFilter.AllowAutoFilter = false;
            this.colFileName.OptionsFilter.AllowFilter = false;
            // 
            // colFileLength
            // 
            this.colFileLength.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colFileLength.AppearanceCell.Font")));
            this.colFileLength.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFileLength.AppearanceCell.GradientMode")));
            this.colFileLength.AppearanceCell.Image = null;
            this.colFileLength.AppearanceCell.Options.UseFont = true;
            this.colFileLength.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFileLength.AppearanceHeader.Font")));
            this.colFileLength.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFileLength.AppearanceHeader.GradientMode")));
            this.colFileLength.AppearanceHeader.Image = null;
            this.colFileLength.AppearanceHeader.Options.UseFont = true;
            this.colFileLength.AppearanceHeader.Options.UseTextOptions = true;
            this.colFileLength.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFileLength, "colFileLength");
            this.colFileLength.FieldName = "FileLength";
            this.colFileLength.Name = "colFileLength";
            this.colFileLength.OptionsColumn.AllowEdit = false;
            this.colFileLength.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colFileLength.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFileLength.OptionsColumn.AllowMove = false;
            this.colFileLength.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFileLength.OptionsColumn.ShowInCustomizationForm = false;
            this.colFileLength.OptionsFilter.AllowAutoFilter = false;
            this.colFileLength.OptionsFilter.AllowFilter = false;
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.Row.BackColor")));
            this.gridView1.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.Row.GradientMode")));
            this.gridView1.Appearance.Row.Image = null;
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.RowSeparator.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.RowSeparator.BorderColor")));
            this.gridView1.Appearance.RowSeparator.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.RowSeparator.GradientMode")));
            this.gridView1.Appearance.RowSeparator.Image = null;
            this.gridView1.Appearance.RowSeparator.Options.UseBorderColor = true;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsRunning,
            this.colExportFormat,
            this.colTaskOwner,
            this.colExportPath,
            this.colStartTime,
            this.colEndTime,
            this.colAddedTime,
            this.colExportStatus,
            this.colIsCompleted});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Images = this.imageCollection1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoPopulateColumns = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(this.gridView1_MasterRowGetLevelDefaultView);
            this.gridView1.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gridView1_MasterRowGetChildList);
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.gridView1_MasterRowGetRelationCount);
            // 
            // colIsRunning
            // 
            this.colIsRunning.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("colIsRunning.AppearanceCell.ForeColor")));
            this.colIsRunning.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colIsRunning.AppearanceCell.GradientMode")));
            this.colIsRunning.AppearanceCell.Image = null;
            this.colIsRunning.AppearanceCell.Options.UseFont = true;
            this.colIsRunning.AppearanceCell.Options.UseForeColor = true;
            this.colIsRunning.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colIsRunning.AppearanceHeader.GradientMode")));
            this.colIsRunning.AppearanceHeader.Image = null;
            this.colIsRunning.AppearanceHeader.Options.UseFont = true;
            this.colIsRunning.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.colIsRunning, "colIsRunning");
            this.colIsRunning.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colIsRunning.FieldName = "IsRunningTask";
            this.colIsRunning.Name = "colIsRunning";
            this.colIsRunning.OptionsColumn.AllowEdit = false;
            this.colIsRunning.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colIsRunning.OptionsColumn.AllowMove = false;
            this.colIsRunning.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIsRunning.OptionsColumn.ShowCaption = false;
            this.colIsRunning.OptionsColumn.ShowInCustomizationForm = false;
            this.colIsRunning.OptionsFilter.AllowAutoFilter = false;
            this.colIsRunning.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AccessibleDescription = null;
            this.repositoryItemImageComboBox1.AccessibleName = null;
            this.repositoryItemImageComboBox1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemImageComboBox1.Appearance.ForeColor")));
            this.repositoryItemImageComboBox1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemImageComboBox1.Appearance.GradientMode")));
            this.repositoryItemImageComboBox1.Appearance.Image = null;
            this.repositoryItemImageComboBox1.Appearance.Options.UseFont = true;
            this.repositoryItemImageComboBox1.Appearance.Options.UseForeColor = true;
            this.repositoryItemImageComboBox1.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemImageComboBox1.AppearanceDisabled.ForeColor")));
            this.repositoryItemImageComboBox1.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemImageComboBox1.AppearanceDisabled.GradientMode")));
            this.repositoryItemImageComboBox1.AppearanceDisabled.Image = null;
            this.repositoryItemImageComboBox1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemImageComboBox1.AppearanceDisabled.Options.UseForeColor = true;
            this.repositoryItemImageComboBox1.AppearanceDropDown.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemImageComboBox1.AppearanceDropDown.ForeColor")));
            this.repositoryItemImageComboBox1.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemImageComboBox1.AppearanceDropDown.GradientMode")));
            this.repositoryItemImageComboBox1.AppearanceDropDown.Image = null;
            this.repositoryItemImageComboBox1.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemImageComboBox1.AppearanceDropDown.Options.UseForeColor = true;
            this.repositoryItemImageComboBox1.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemImageComboBox1.AppearanceFocused.ForeColor")));
            this.repositoryItemImageComboBox1.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemImageComboBox1.AppearanceFocused.GradientMode")));
            this.repositoryItemImageComboBox1.AppearanceFocused.Image = null;
            this.repositoryItemImageComboBox1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemImageComboBox1.AppearanceFocused.Options.UseForeColor = true;
            this.repositoryItemImageComboBox1.AppearanceReadOnly.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemImageComboBox1.AppearanceReadOnly.ForeColor")));
            this.repositoryItemImageComboBox1.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemImageComboBox1.AppearanceReadOnly.GradientMode")));
            this.repositoryItemImageComboBox1.AppearanceReadOnly.Image = null;
            this.repositoryItemImageComboBox1.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemImageComboBox1.AppearanceReadOnly.Options.UseForeColor = true;
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageCollection1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // colExportFormat
            // 
            this.colExportFormat.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colExportFormat.AppearanceCell.Font")));
            this.colExportFormat.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExportFormat.AppearanceCell.GradientMode")));
            this.colExportFormat.AppearanceCell.Image = null;
            this.colExportFormat.AppearanceCell.Options.UseFont = true;
            this.colExportFormat.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colExportFormat.AppearanceHeader.Font")));
            this.colExportFormat.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExportFormat.AppearanceHeader.GradientMode")));
            this.colExportFormat.AppearanceHeader.Image = null;
            this.colExportFormat.AppearanceHeader.Options.UseFont = true;
            this.colExportFormat.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportFormat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExportFormat, "colExportFormat");
            this.colExportFormat.FieldName = "ExportFormatText";
            this.colExportFormat.Name = "colExportFormat";
            this.colExportFormat.OptionsColumn.AllowEdit = false;
            this.colExportFormat.OptionsColumn.ShowInCustomizationForm = false;
            this.colExportFormat.OptionsFilter.AllowAutoFilter = false;
            this.colExportFormat.OptionsFilter.AllowFilter = false;
            // 
            // colTaskOwner
            // 
            this.colTaskOwner.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colTaskOwner.AppearanceCell.Font")));
            this.colTaskOwner.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colTaskOwner.AppearanceCell.GradientMode")));
            this.colTaskOwner.AppearanceCell.Image = null;
            this.colTaskOwner.AppearanceCell.Options.UseFont = true;
            this.colTaskOwner.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colTaskOwner.AppearanceHeader.Font")));
            this.colTaskOwner.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colTaskOwner.AppearanceHeader.GradientMode")));
            this.colTaskOwner.AppearanceHeader.Image = null;
            this.colTaskOwner.AppearanceHeader.Options.UseFont = true;
            this.colTaskOwner.AppearanceHeader.Options.UseTextOptions = true;
            this.colTaskOwner.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTaskOwner, "colTaskOwner");
            this.colTaskOwner.FieldName = "OwnerName";
            this.colTaskOwner.Name = "colTaskOwner";
            this.colTaskOwner.OptionsColumn.AllowEdit = false;
            this.colTaskOwner.OptionsColumn.ShowInCustomizationForm = false;
            this.colTaskOwner.OptionsFilter.AllowAutoFilter = false;
            this.colTaskOwner.OptionsFilter.AllowFilter = false;
            // 
            // colExportPath
            // 
            this.colExportPath.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colExportPath.AppearanceCell.Font")));
            this.colExportPath.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExportPath.AppearanceCell.GradientMode")));
            this.colExportPath.AppearanceCell.Image = null;
            this.colExportPath.AppearanceCell.Options.UseFont = true;
            this.colExportPath.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colExportPath.AppearanceHeader.Font")));
            this.colExportPath.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExportPath.AppearanceHeader.GradientMode")));
            this.colExportPath.AppearanceHeader.Image = null;
            this.colExportPath.AppearanceHeader.Options.UseFont = true;
            this.colExportPath.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportPath.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExportPath, "colExportPath");
            this.colExportPath.FieldName = "ExportPath";
            this.colExportPath.Name = "colExportPath";
            this.colExportPath.OptionsColumn.AllowEdit = false;
            this.colExportPath.OptionsColumn.ShowInCustomizationForm = false;
            this.colExportPath.OptionsFilter.AllowAutoFilter = false;
            this.colExportPath.OptionsFilter.AllowFilter = false;
            // 
            // colStartTime
            // 
            this.colStartTime.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colStartTime.AppearanceCell.Font")));
            this.colStartTime.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colStartTime.AppearanceCell.GradientMode")));
            this.colStartTime.AppearanceCell.Image = null;
            this.colStartTime.AppearanceCell.Options.UseFont = true;
            this.colStartTime.AppearanceCell.Options.UseTextOptions = true;
            this.colStartTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStartTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colStartTime.AppearanceHeader.Font")));
            this.colStartTime.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colStartTime.AppearanceHeader.GradientMode")));
            this.colStartTime.AppearanceHeader.Image = null;
            this.colStartTime.AppearanceHeader.Options.UseFont = true;
            this.colStartTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colStartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colStartTime, "colStartTime");
            this.colStartTime.DisplayFormat.FormatString = "G";
            this.colStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStartTime.FieldName = "StartTime";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.OptionsColumn.AllowEdit = false;
            this.colStartTime.OptionsColumn.AllowMove = false;
            this.colStartTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colStartTime.OptionsColumn.ShowInCustomizationForm = false;
            this.colStartTime.OptionsFilter.AllowAutoFilter = false;
            this.colStartTime.OptionsFilter.AllowFilter = false;
            // 
            // colEndTime
            // 
            this.colEndTime.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colEndTime.AppearanceCell.Font")));
            this.colEndTime.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colEndTime.AppearanceCell.GradientMode")));
            this.colEndTime.AppearanceCell.Image = null;
            this.colEndTime.AppearanceCell.Options.UseFont = true;
            this.colEndTime.AppearanceCell.Options.UseTextOptions = true;
            this.colEndTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEndTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colEndTime.AppearanceHeader.Font")));
            this.colEndTime.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colEndTime.AppearanceHeader.GradientMode")));
            this.colEndTime.AppearanceHeader.Image = null;
            this.colEndTime.AppearanceHeader.Options.UseFont = true;
            this.colEndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colEndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colEndTime, "colEndTime");
            this.colEndTime.DisplayFormat.FormatString = "G";
            this.colEndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEndTime.FieldName = "EndTime";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.OptionsColumn.AllowEdit = false;
            this.colEndTime.OptionsColumn.AllowMove = false;
            this.colEndTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colEndTime.OptionsColumn.ShowInCustomizationForm = false;
            this.colEndTime.OptionsFilter.AllowAutoFilter = false;
            this.colEndTime.OptionsFilter.AllowFilter = false;
            // 
            // colAddedTime
            // 
            this.colAddedTime.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colAddedTime.AppearanceCell.Font")));
            this.colAddedTime.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAddedTime.AppearanceCell.GradientMode")));
            this.colAddedTime.AppearanceCell.Image = null;
            this.colAddedTime.AppearanceCell.Options.UseFont = true;
            this.colAddedTime.AppearanceCell.Options.UseTextOptions = true;
            this.colAddedTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAddedTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAddedTime.AppearanceHeader.Font")));
            this.colAddedTime.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAddedTime.AppearanceHeader.GradientMode")));
            this.colAddedTime.AppearanceHeader.Image = null;
            this.colAddedTime.AppearanceHeader.Options.UseFont = true;
            this.colAddedTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddedTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAddedTime, "colAddedTime");
            this.colAddedTime.DisplayFormat.FormatString = "G";
            this.colAddedTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAddedTime.FieldName = "AddedTime";
            this.colAddedTime.Name = "colAddedTime";
            this.colAddedTime.OptionsColumn.AllowEdit = false;
            this.colAddedTime.OptionsColumn.ShowInCustomizationForm = false;
            this.colAddedTime.OptionsFilter.AllowAutoFilter = false;
            this.colAddedTime.OptionsFilter.AllowFilter = false;
            // 
            // colExportStatus
            // 
            this.colExportStatus.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colExportStatus.AppearanceCell.Font")));
            this.colExportStatus.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExportStatus.AppearanceCell.GradientMode")));
            this.colExportStatus.AppearanceCell.Image = null;
            this.colExportStatus.AppearanceCell.Options.UseFont = true;
            this.colExportStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colExportStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExportStatus.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colExportStatus.AppearanceHeader.Font")));
            this.colExportStatus.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExportStatus.AppearanceHeader.GradientMode")));
            this.colExportStatus.AppearanceHeader.Image = null;
            this.colExportStatus.AppearanceHeader.Options.UseFont = true;
            this.colExportStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExportStatus, "colExportStatus");
            this.colExportStatus.FieldName = "ExportStatusText";
            this.colExportStatus.Name = "colExportStatus";
            this.colExportStatus.OptionsColumn.AllowEdit = false;
            this.colExportStatus.OptionsColumn.AllowMove = false;
            this.colExportStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colExportStatus.OptionsColumn.ShowInCustomizationForm = false;
            this.colExportStatus.OptionsFilter.AllowAutoFilter = false;
            this.colExportStatus.OptionsFilter.AllowFilter = false;
            // 
            // colIsCompleted
            // 
            resources.ApplyResources(this.colIsCompleted, "colIsCompleted");
            this.colIsCompleted.FieldName = "IsCompleted";
            this.colIsCompleted.Name = "colIsCompleted";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.AccessibleDescription = null;
            this.repositoryItemProgressBar1.AccessibleName = null;
            this.repositoryItemProgressBar1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar1.Appearance.Font")));
            this.repositoryItemProgressBar1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar1.Appearance.ForeColor")));
            this.repositoryItemProgressBar1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar1.Appearance.GradientMode")));
            this.repositoryItemProgressBar1.Appearance.Image = null;
            this.repositoryItemProgressBar1.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar1.AppearanceDisabled.Font")));
            this.repositoryItemProgressBar1.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar1.AppearanceDisabled.ForeColor")));
            this.repositoryItemProgressBar1.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar1.AppearanceDisabled.GradientMode")));
            this.repositoryItemProgressBar1.AppearanceDisabled.Image = null;
            this.repositoryItemProgressBar1.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar1.AppearanceFocused.Font")));
            this.repositoryItemProgressBar1.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar1.AppearanceFocused.ForeColor")));
            this.repositoryItemProgressBar1.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar1.AppearanceFocused.GradientMode")));
            this.repositoryItemProgressBar1.AppearanceFocused.Image = null;
            this.repositoryItemProgressBar1.AppearanceReadOnly.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar1.AppearanceReadOnly.Font")));
            this.repositoryItemProgressBar1.AppearanceReadOnly.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar1.AppearanceReadOnly.ForeColor")));
            this.repositoryItemProgressBar1.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar1.AppearanceReadOnly.GradientMode")));
            this.repositoryItemProgressBar1.AppearanceReadOnly.Image = null;
            resources.ApplyResources(this.repositoryItemProgressBar1, "repositoryItemProgressBar1");
            this.repositoryItemProgressBar1.DisplayFormat.FormatString = "000.00";
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.PercentView = false;
            this.repositoryItemProgressBar1.ShowTitle = true;
            // 
            // notifyIcon1
            // 
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen,
            this.miExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // miOpen
            // 
            this.miOpen.AccessibleDescription = null;
            this.miOpen.AccessibleName = null;
            resources.ApplyResources(this.miOpen, "miOpen");
            this.miOpen.BackgroundImage = null;
            this.miOpen.Name = "miOpen";
            this.miOpen.ShortcutKeyDisplayString = null;
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miExit
            // 
            this.miExit.AccessibleDescription = null;
            this.miExit.AccessibleName = null;
            resources.ApplyResources(this.miExit, "miExit");
            this.miExit.BackgroundImage = null;
            this.miExit.Name = "miExit";
            this.miExit.ShortcutKeyDisplayString = null;
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // barManager1
            // 
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockWindowTabFont = new System.Drawing.Font("Tahoma", 9F);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barItemRemove,
            this.barItemRemoveAll,
            this.barItemOpenFolder,
            this.barItemCancelDownload,
            this.barRetryDownload,
            this.barItemEdit1,
            this.barItemProgress});
            this.barManager1.LargeImages = this.toolBarLargeImages;
            this.barManager1.MaxItemId = 21;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar6});
            this.barManager1.StatusBar = this.bar2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemRemove, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemRemoveAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemOpenFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemCancelDownload, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRetryDownload)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barItemRemove
            // 
            this.barItemRemove.AccessibleDescription = null;
            this.barItemRemove.AccessibleName = null;
            resources.ApplyResources(this.barItemRemove, "barItemRemove");
            this.barItemRemove.Id = 1;
            this.barItemRemove.LargeImageIndex = 2;
            this.barItemRemove.Name = "barItemRemove";
            this.barItemRemove.ShowCaptionOnBar = false;
            this.barItemRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRemove_ItemClick);
            // 
            // barItemRemoveAll
            // 
            this.barItemRemoveAll.AccessibleDescription = null;
            this.barItemRemoveAll.AccessibleName = null;
            resources.ApplyResources(this.barItemRemoveAll, "barItemRemoveAll");
            this.barItemRemoveAll.Id = 2;
            this.barItemRemoveAll.LargeImageIndex = 3;
            this.barItemRemoveAll.Name = "barItemRemoveAll";
            this.barItemRemoveAll.ShowCaptionOnBar = false;
            this.barItemRemoveAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRemoveAll_ItemClick);
            // 
            // barItemOpenFolder
            // 
            this.barItemOpenFolder.AccessibleDescription = null;
            this.barItemOpenFolder.AccessibleName = null;
            resources.ApplyResources(this.barItemOpenFolder, "barItemOpenFolder");
            this.barItemOpenFolder.Id = 4;
            this.barItemOpenFolder.LargeImageIndex = 1;
            this.barItemOpenFolder.Name = "barItemOpenFolder";
            this.barItemOpenFolder.ShowCaptionOnBar = false;
            this.barItemOpenFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemOpenFolder_ItemClick);
            // 
            // barItemCancelDownload
            // 
            this.barItemCancelDownload.AccessibleDescription = null;
            this.barItemCancelDownload.AccessibleName = null;
            resources.ApplyResources(this.barItemCancelDownload, "barItemCancelDownload");
            this.barItemCancelDownload.GroupIndex = 1;
            this.barItemCancelDownload.Id = 5;
            this.barItemCancelDownload.LargeImageIndex = 0;
            this.barItemCancelDownload.Name = "barItemCancelDownload";
            this.barItemCancelDownload.ShowCaptionOnBar = false;
            this.barItemCancelDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemCancelDownload_ItemClick);
            // 
            // barRetryDownload
            // 
            this.barRetryDownload.AccessibleDescription = null;
            this.barRetryDownload.AccessibleName = null;
            resources.ApplyResources(this.barRetryDownload, "barRetryDownload");
            this.barRetryDownload.Id = 6;
            this.barRetryDownload.LargeImageIndex = 4;
            this.barRetryDownload.Name = "barRetryDownload";
            this.barRetryDownload.ShowCaptionOnBar = false;
            this.barRetryDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem1_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "StatusBar";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemEdit1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemProgress)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.DrawSizeGrip = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.Visible = false;
            // 
            // barItemEdit1
            // 
            this.barItemEdit1.AccessibleDescription = null;
            this.barItemEdit1.AccessibleName = null;
            this.barItemEdit1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barItemEdit1, "barItemEdit1");
            this.barItemEdit1.Id = 7;
            this.barItemEdit1.Name = "barItemEdit1";
            this.barItemEdit1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.barItemEdit1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barItemProgress
            // 
            this.barItemProgress.AccessibleDescription = null;
            this.barItemProgress.AccessibleName = null;
            this.barItemProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barItemProgress.Edit = this.repositoryItemProgressBar6;
            resources.ApplyResources(this.barItemProgress, "barItemProgress");
            this.barItemProgress.Id = 18;
            this.barItemProgress.Name = "barItemProgress";
            // 
            // repositoryItemProgressBar6
            // 
            this.repositoryItemProgressBar6.AccessibleDescription = null;
            this.repositoryItemProgressBar6.AccessibleName = null;
            this.repositoryItemProgressBar6.AllowFocused = false;
            this.repositoryItemProgressBar6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar6.Appearance.BackColor")));
            this.repositoryItemProgressBar6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar6.Appearance.GradientMode")));
            this.repositoryItemProgressBar6.Appearance.Image = null;
            this.repositoryItemProgressBar6.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar6.AppearanceDisabled.BackColor")));
            this.repositoryItemProgressBar6.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar6.AppearanceDisabled.GradientMode")));
            this.repositoryItemProgressBar6.AppearanceDisabled.Image = null;
            this.repositoryItemProgressBar6.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar6.AppearanceFocused.BackColor")));
            this.repositoryItemProgressBar6.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar6.AppearanceFocused.GradientMode")));
            this.repositoryItemProgressBar6.AppearanceFocused.Image = null;
            this.repositoryItemProgressBar6.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar6.AppearanceReadOnly.BackColor")));
            this.repositoryItemProgressBar6.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar6.AppearanceReadOnly.GradientMode")));
            this.repositoryItemProgressBar6.AppearanceReadOnly.Image = null;
            resources.ApplyResources(this.repositoryItemProgressBar6, "repositoryItemProgressBar6");
            this.repositoryItemProgressBar6.DisplayFormat.FormatString = "{0:F2}";
            this.repositoryItemProgressBar6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar6.EditFormat.FormatString = "{0:F2}";
            this.repositoryItemProgressBar6.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar6.EndColor = System.Drawing.Color.Lime;
            this.repositoryItemProgressBar6.Name = "repositoryItemProgressBar6";
            this.repositoryItemProgressBar6.ReadOnly = true;
            this.repositoryItemProgressBar6.StartColor = System.Drawing.Color.Lime;
            this.repositoryItemProgressBar6.Step = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = null;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = null;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = null;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = null;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Font = null;
            // 
            // toolBarLargeImages
            // 
            resources.ApplyResources(this.toolBarLargeImages, "toolBarLargeImages");
            this.toolBarLargeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("toolBarLargeImages.ImageStream")));
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = Teldalia.SharedResources.SharedResources.Download;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            // 
            // resourceProvider2
            // 
            this.resourceProvider2.ImageCollection = this.toolBarLargeImages;
            this.resourceProvider2.ImageList = null;
            resourceImageItem2.Icon = Teldalia.SharedResources.SharedResources.CancelDownload;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = Teldalia.SharedResources.SharedResources.OpenFolder;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = Teldalia.SharedResources.SharedResources.Remove;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem5.Icon = Teldalia.SharedResources.SharedResources.RemoveAll;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = Teldalia.SharedResources.SharedResources.Refresh;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem6);
            // 
            // splitterControl1
            // 
            this.splitterControl1.AccessibleDescription = null;
            this.splitterControl1.AccessibleName = null;
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.BackgroundImage = null;
            this.splitterControl1.Font = null;
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // grpFTP
            // 
            this.grpFTP.AccessibleDescription = null;
            this.grpFTP.AccessibleName = null;
            resources.ApplyResources(this.grpFTP, "grpFTP");
            this.grpFTP.Controls.Add(this.grdFtp);
            this.grpFTP.Name = "grpFTP";
            // 
            // grdFtp
            // 
            this.grdFtp.AccessibleDescription = null;
            this.grdFtp.AccessibleName = null;
            resources.ApplyResources(this.grdFtp, "grdFtp");
            this.grdFtp.BackgroundImage = null;
            this.grdFtp.EmbeddedNavigator.AccessibleDescription = null;
            this.grdFtp.EmbeddedNavigator.AccessibleName = null;
            this.grdFtp.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdFtp.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdFtp.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdFtp.EmbeddedNavigator.Anchor")));
            this.grdFtp.EmbeddedNavigator.BackgroundImage = null;
            this.grdFtp.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdFtp.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdFtp.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdFtp.EmbeddedNavigator.ImeMode")));
            this.grdFtp.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdFtp.EmbeddedNavigator.TextLocation")));
            this.grdFtp.EmbeddedNavigator.ToolTip = resources.GetString("grdFtp.EmbeddedNavigator.ToolTip");
            this.grdFtp.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdFtp.EmbeddedNavigator.ToolTipIconType")));
            this.grdFtp.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdFtp.EmbeddedNavigator.ToolTipTitle");
            this.grdFtp.Font = null;
            this.grdFtp.MainView = this.grdViewFtp;
            this.grdFtp.Name = "grdFtp";
            this.grdFtp.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar3});
            this.grdFtp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewFtp});
            // 
            // grdViewFtp
            // 
            this.grdViewFtp.ActiveFilterEnabled = false;
            this.grdViewFtp.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewFtp.Appearance.Row.GradientMode")));
            this.grdViewFtp.Appearance.Row.Image = null;
            this.grdViewFtp.Appearance.Row.Options.UseBackColor = true;
            resources.ApplyResources(this.grdViewFtp, "grdViewFtp");
            this.grdViewFtp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4});
            this.grdViewFtp.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.grdViewFtp.GridControl = this.grdFtp;
            this.grdViewFtp.Name = "grdViewFtp";
            this.grdViewFtp.OptionsBehavior.Editable = false;
            this.grdViewFtp.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewFtp.OptionsCustomization.AllowFilter = false;
            this.grdViewFtp.OptionsCustomization.AllowGroup = false;
            this.grdViewFtp.OptionsCustomization.AllowSort = false;
            this.grdViewFtp.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewFtp.OptionsView.ShowGroupPanel = false;
            this.grdViewFtp.OptionsView.ShowIndicator = false;
            this.grdViewFtp.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewFtp_CustomDrawCell);
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "RequestNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "FileName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.ColumnEdit = this.repositoryItemProgressBar3;
            this.gridColumn4.FieldName = "ProgressPercent";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            this.gridColumn4.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn4.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemProgressBar3
            // 
            this.repositoryItemProgressBar3.AccessibleDescription = null;
            this.repositoryItemProgressBar3.AccessibleName = null;
            this.repositoryItemProgressBar3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar3.Appearance.Font")));
            this.repositoryItemProgressBar3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar3.Appearance.ForeColor")));
            this.repositoryItemProgressBar3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar3.Appearance.GradientMode")));
            this.repositoryItemProgressBar3.Appearance.Image = null;
            this.repositoryItemProgressBar3.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar3.AppearanceDisabled.Font")));
            this.repositoryItemProgressBar3.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar3.AppearanceDisabled.ForeColor")));
            this.repositoryItemProgressBar3.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar3.AppearanceDisabled.GradientMode")));
            this.repositoryItemProgressBar3.AppearanceDisabled.Image = null;
            this.repositoryItemProgressBar3.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemProgressBar3.AppearanceFocused.Font")));
            this.repositoryItemProgressBar3.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemProgressBar3.AppearanceFocused.ForeColor")));
            this.repositoryItemProgressBar3.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar3.AppearanceFocused.GradientMode")));
            this.repositoryItemProgressBar3.AppearanceFocused.Image = null;
            this.repositoryItemProgressBar3.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("repositoryItemProgressBar3.AppearanceReadOnly.GradientMode")));
            this.repositoryItemProgressBar3.AppearanceReadOnly.Image = null;
            resources.ApplyResources(this.repositoryItemProgressBar3, "repositoryItemProgressBar3");
            this.repositoryItemProgressBar3.DisplayFormat.FormatString = "{0:F2} %";
            this.repositoryItemProgressBar3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar3.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar3.Name = "repositoryItemProgressBar3";
            this.repositoryItemProgressBar3.PercentView = false;
            this.repositoryItemProgressBar3.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.repositoryItemProgressBar3.ShowTitle = true;
            this.repositoryItemProgressBar3.Step = 1;
            this.repositoryItemProgressBar3.UseParentBackground = true;
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Font = null;
            this.tabControl.Images = null;
            this.tabControl.Name = "tabControl";
            this.tabControl.CloseButtonClick += new System.EventHandler(this.tabControl_CloseButtonClick);
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // ExportMonitorForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ExportMonitorForm.Appearance.Font")));
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("ExportMonitorForm.Appearance.ForeColor")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ExportMonitorForm.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.grpFTP);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "ExportMonitorForm";
            this.Load += new System.EventHandler(this.ExportMonitorForm_Load);
            this.SizeChanged += new System.EventHandler(this.ExportMonitorForm_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportMonitorForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarLargeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFTP)).EndInit();
            this.grpFTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewFtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
