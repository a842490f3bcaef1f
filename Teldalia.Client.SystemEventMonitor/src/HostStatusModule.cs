/*
 * Shows hosts in a tree list, either as a flat host list or grouped, and takes its data, change
 * events and commands from a PmodHostStatusModule presentation model. Initialize subscribes to the
 * model's events, registers this control as the model's ClientModule, loads the data and binds the
 * tree. Uninitialize, reached through Dispose, detaches those handlers and closes any full-screen
 * form. The curView field decides which model collection the tree shows, and setting it through
 * CurrentView rebinds the tree and rebuilds the find-filter field lists. Model events are moved
 * onto the UI thread with BeginInvoke when InvokeRequired. Commands arriving through
 * CommandExecuted are dispatched to full screen, view switching, log search, the live-event panel
 * and saving to file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars.Docking;
using Teldalia.Common.Entities;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Client.Shared.Export.List;
using System.IO;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.KeyMaps;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.SystemEventMonitor.Pages;
using DevExpress.XtraTreeList;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.SystemEventMonitor.Events;
using TeldaliaCommon = Teldalia.Common.Generic;

namespace Teldalia.Client.SystemEventMonitor
{
	/// <summary>
	/// View of Host Status view.
	/// </summary>
	public class HostStatusModule : TeldaliaPageBase, Shared.Interfaces.IClientModuleEx, Shared.Interfaces.IFullScreenable
	{
		#region fields

		/// <summary>
        /// PresentationModel object.
		/// </summary>
        private PmodHostStatusModule pmodHostStatus;

		/// <summary>
		/// FullScreen object.
		/// </summary>
		private FullScreen fullScreen;

        /// <summary>
        /// Current view.
        /// </summary>
        private HostStatusViewType curView;

        #endregion

        #region constructor/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HostStatusModule"/> class.
        /// </summary>
        public HostStatusModule() : this(null)
        {
        }

		/// <summary>
        /// Initializes a new instance of the <see cref="HostStatusModule"/> class.
		/// </summary>
		/// <param name="model">PresentationModel for this ClientModule.</param>
        public HostStatusModule(Shared.Interfaces.IClientModuleModelEx model)
		{
			// InitializeComponent must run first, because Initialize and the skin switch below
			// both touch treeHost, which the designer code creates.
			InitializeComponent();

			// The parameterless constructor passes null, which leaves the module unbound until
			// Initialize is called separately. A model of any type other than PmodHostStatusModule
			// becomes null through the as cast, and Initialize dereferences it at once.
			if (model != null)
			{
                Initialize(model as PmodHostStatusModule);
			}

			// Only the "Black" skin gets its own even and odd row colours. Every other skin keeps
			// the appearance that EnableAppearanceEvenRow and EnableAppearanceOddRow from
			// InitializeComponent give it.
			switch (DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName)
			{
				case "Black":
					treeHost.Appearance.EvenRow.BackColor = Color.FromArgb(224, 224, 224);
					treeHost.Appearance.OddRow.BackColor = Color.LightGray;
					break;
			}
		}

		#endregion

		#region public properties

		/// <summary>
		/// PresentationModel object.
		/// </summary>
		public Shared.Interfaces.IClientModuleModelEx PresentationModel
		{
			// Stays null until Initialize has run, for example after the parameterless
			// constructor.
			get { return this.pmodHostStatus; }
		}

		/// <summary>
		/// Type of ClientModule.
		/// </summary>
		public Shared.Interfaces.ClientModuleType ClientModuleType
		{
            get { return Shared.Interfaces.ClientModuleType.HostStatus; }
		}

		#endregion

		#region protected properties

		/// <summary>
		/// Do view is FullScreenMode.
		/// </summary>
        protected Boolean IsFullScreenMode
        {
            // A FullScreen field that is non-null but whose form has no window handle counts as
            // not full screen, so only a form that is still live blocks a new one.
            get { return ((this.fullScreen != null) && (this.fullScreen.IsHandleCreated == true)); }
        }

        /// <summary>
        /// Main context for this Client.
        /// </summary>
        protected MainContext MainContext
        {
            // Casts the application model's Context. Callers such as UpdateRibbonControl and
            // OpenLogSearch read flags from the result directly, so it must be a MainContext.
            get { return (this.pmodHostStatus.AppPresentationModel.Context as MainContext); }
        }

        /// <summary>
        /// Current view.
        /// </summary>
        protected HostStatusViewType CurrentView
        {
            get { return this.curView; }
            set
            {
                // Setting the view that is already current does nothing. Otherwise
                // InitializeTreeList binds the other collection first, and then UpdateFindFilter
                // rebuilds its field lists from the tree's columns and points the filter at the
                // tree.
                if (this.curView != value)
                {
                    this.curView = value;
                    InitializeTreeList();
                    UpdateFindFilter();
                }
            }
        }

		#endregion

		#region public methods

		/// <summary>
		/// Uninitialize all.
		/// </summary>
		private void Uninitialize()
		{
            // The model is null when Initialize never ran. Removing a new delegate instance works
            // because delegate removal matches on target and method, so these lines detach the
            // handlers added in Initialize.
            if (this.pmodHostStatus != null)
            {
                this.pmodHostStatus.HostViewChanged -= new EventHandler(PresentationModel_HostViewChanged);
                this.pmodHostStatus.HostGroupViewChanged -= new EventHandler(PresentationModel_HostGroupViewChanged);
                this.pmodHostStatus.HostStateChanged -= new EventHandler<EntityStateChangedEventArgs>(PresentationModel_HostStateChanged);
                this.pmodHostStatus.ActivationChanged -= new EventHandler(PresentationModel_ActivationChanged);
                this.pmodHostStatus.MessageRaised -= new Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
                this.pmodHostStatus.CommandExecuted -= new EventHandler<Shared.Interfaces.CommandEventArgsEx>(PresentationModel_CommandExecuted);
            }

            if (this.fullScreen != null)
            {
                // Close is called only while the form still has a handle. Dispose runs in either
                // case, and the field is cleared so IsFullScreenMode and ShowFullScreen see no
                // form afterwards.
                if (this.fullScreen.IsHandleCreated == true)
                {
                    this.fullScreen.Close();
                }

                this.fullScreen.Dispose();
                this.fullScreen = null;
            }
		}

		/// <summary>
		/// Show FullScreen.
		/// </summary>
		private void ShowFullScreen()
		{
			// A repeated FullScreen command while a full-screen form is live returns here, so a
			// second form is never opened.
			if (this.IsFullScreenMode == true)
			{
				return;
			}

			// A form left over from an earlier session, whose handle is already gone, is disposed
			// before the new form replaces the field.
			if (this.fullScreen != null)
			{
				this.fullScreen.Dispose();
			}

			Control ctrl = this;
			// Floating dock panels are hidden while FullScreen.ShowForm runs and shown again once
			// it returns. Docked panels are left as they are.
			this.HideUndockedToolbars();
			Form form = ctrl.FindForm();
			this.fullScreen = FullScreen.ShowForm(form, ctrl);
			this.ShowUndockedToolbars();
		}

		/// <summary>
		/// Initialize the TreeList.
		/// </summary>
		private void InitializeTreeList()
		{
            // isFirst is true only while the tree has never had data. Column best-fit therefore
            // runs once, on the first binding, and later view switches keep the current column
            // widths.
            Boolean isFirst = (this.treeHost.TreeData == null);

            // Host view binds HostView with root lines hidden, and HostGroup view binds
            // HostGroupView with them shown. Any other curView value leaves TreeData as it is, but
            // the tree is still refreshed.
            switch (this.curView)
            {
                case HostStatusViewType.Host:
                    this.treeHost.OptionsView.ShowRoot = false;
                    this.treeHost.TreeData = this.pmodHostStatus.HostView;
                    break;

                case HostStatusViewType.HostGroup:
                    this.treeHost.OptionsView.ShowRoot = true;
                    this.treeHost.TreeData = this.pmodHostStatus.HostGroupView;
                    break;
            }

            this.treeHost.RefreshDataSource();
            if (isFirst == true)
            {
                this.treeHost.BestFitColumns(true);
            }
            // The ribbon is recomputed after each rebind because the NormalView check depends on
            // curView and the log-search button depends on the focused record.
            this.UpdateRibbonControl();
        }

        /// <summary>
        /// Update the RibbonControl.
        /// </summary>
        private void UpdateRibbonControl()
        {
            // Guards the unbound case, since OnLoad also calls this method and the module may have
            // no model yet.
            if (this.pmodHostStatus == null)
            {
                return;
            }

            // The NormalView button is checked only in Host view, so it shows unchecked in
            // HostGroup view.
            this.pmodHostStatus.RibbonNormalView.Checked = (this.curView == HostStatusViewType.Host);

            this.pmodHostStatus.RibbonDeviceLogSearch.Visible = false;
            // Visibility comes from the MainContext flag alone. Enabled also needs
            // IsOpenableLogSearch to pass, which depends on the focused record.
            this.pmodHostStatus.RibbonHostLogSearch.Visible = this.MainContext.UseHostLogSearch;
            this.pmodHostStatus.RibbonHostLogSearch.Enabled = this.IsOpenableLogSearch();
            this.pmodHostStatus.RibbonFailureLog.Visible = false;
            this.pmodHostStatus.RibbonHealthCheck.Visible = false;
            this.pmodHostStatus.RibbonSave.Enabled = true;
            // Detail info and master password are always disabled in this module, whatever is
            // selected.
            this.pmodHostStatus.RibbonDetailInfo.Enabled = false; 
            this.pmodHostStatus.RibbonMasterPassword.Visible = this.MainContext.UseMasterPassword;
            this.pmodHostStatus.RibbonMasterPassword.Enabled = false; 
            this.pmodHostStatus.RibbonLiveVideo.Visible = false;
            this.pmodHostStatus.RibbonSetting.Visible = false;
            this.pmodHostStatus.RibbonRefresh.Visible = false;
        }

        /// <summary>
        /// Update FindFilter.
        /// </summary>
        private void UpdateFindFilter()
        {
            // Both lists are cleared first, so switching views does not pile up duplicates. Column
            // Tag text is matched by substring: a Tag of "Virtual,Comparison" puts the field in
            // both lists, and a column with a null Tag goes into neither.
            this.pageFindFilter1.DenyFindFilterFields.Clear();
            this.pageFindFilter1.ComparisonFields.Clear();

            foreach (TreeListColumn column in this.treeHost.Columns)
            {
                if (column.Tag != null)
                {
                    String text = Convert.ToString(column.Tag);
                    if (text.Contains("Virtual") == true)
                    {
                        this.pageFindFilter1.DenyFindFilterFields.Add(column.FieldName);
                    }
                    if (text.Contains("Comparison") == true)
                    {
                        this.pageFindFilter1.ComparisonFields.Add(column.FieldName);
                    }
                }
            }

            // The filter is pointed at the tree only after both lists are filled.
            this.pageFindFilter1.TreeList = this.treeHost;
        }

        /// <summary>
        /// System event when form is loaded.
        /// <para>This event will be raised when Form is created and visible property set to true.</para>
        /// </summary>
        /// <param name="e">Empty EventArgs.</param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first. The ribbon and find filter are then set up for whatever view
            // and columns the tree has when it loads.
            base.OnLoad(e);

            this.UpdateRibbonControl();
            this.UpdateFindFilter();
        }

        /// <summary>
        /// Before disposing form.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        private void BeforeDisposeComponents(Boolean disposing)
        {
            // Records the disposing flag on the base page, then detaches the model events and
            // disposes the full-screen form.
            this.ControlDisposing = disposing;

            this.Uninitialize();
        }

        /// <summary>
        /// Is opernable a LogSearch.
        /// </summary>
        /// <returns>Result.</returns>
        protected Boolean IsOpenableLogSearch()
        {
            // There are three checks in order: the application must allow another HostLogSearch
            // module, some record must be focused, and that record must be a Host. Any record that
            // is not a Host gives false.
            if (this.pmodHostStatus.AppPresentationModel.IsOpenableNewModule(Shared.Interfaces.ClientModuleType.HostLogSearch) == false)
            {
                return false;
            }

            if (this.treeHost.FocusedDataRecord == null)
            {
                return false;
            }

            return (this.treeHost.FocusedDataRecord is Host);
        }

        /// <summary>
        /// Get value for each column.
        /// </summary>
        /// <param name="node">Selected node.</param>
        /// <returns>Result.</returns>
        private String GetColumnText(TreeListNode node)
        {
            String result = String.Empty;
            Boolean isFirstColumn = true;

            // Iterates the columns in the tree's view info, skips entries that are not ColumnInfo,
            // and reads each cell by the column's AbsoluteIndex.
            foreach (Object obj in this.treeHost.ViewInfo.ColumnsInfo.Columns)
            {
                DevExpress.XtraTreeList.ViewInfo.ColumnInfo columnInfo = obj as DevExpress.XtraTreeList.ViewInfo.ColumnInfo;
                if (columnInfo != null)
                {
                    // A comma goes before every value except the first. For values "h1", "admin"
                    // and "" the result is "h1,admin,".
                    if (isFirstColumn == false)
                    {
                        result += ",";
                    }
                    isFirstColumn = false;

                    // Convert.ToString turns a null cell value into an empty string, so an empty
                    // cell still keeps its comma position.
                    result += Convert.ToString(node.GetValue(columnInfo.Column.AbsoluteIndex));
                }
            }

            return result;
        }

        /// <summary>
        /// Copy data to clipboard.
        /// </summary>
        private void CopyDataToClipBoard()
        {
            String copyString = String.Empty;
            // Each selected node becomes one line ending in CRLF, and nodes that produce no text
            // are skipped. Two nodes give, for example, "h1,a\r\nh2,b\r\n".
            foreach (TreeListNode curNode in this.treeHost.Selection)
            {
                String text = this.GetColumnText(curNode);
                if (String.IsNullOrEmpty(text) == false)
                {
                    copyString += String.Format("{0}\r\n", text);
                }
            }

            // Clipboard.SetText rejects an empty string, so nothing is copied when the selection
            // yields no text.
            if (String.IsNullOrEmpty(copyString) == false)
            {
                System.Windows.Forms.Clipboard.SetText(copyString);
            }
        }

        /// <summary>
        /// Process command key.
        /// </summary>
        /// <param name="msg">Message.</param>
        /// <param name="keyData">KeyData.</param>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only WM_KEYDOWN is handled, so the shortcuts fire once per key press and not again on
            // key-up. The key still goes on to the base call afterwards, so the tree list and
            // parent forms also see Ctrl+C, Ctrl+F and F5.
            if (msg.Msg == (int)SMsg.WM_KEYDOWN)
            {
                // keyData must match exactly, so a combination with an extra modifier such as
                // Ctrl+Shift+F does not trigger these shortcuts.
                if (keyData == (Keys.F | Keys.Control)) //ctrl+f
                {
                    this.pageFindFilter1.FocusFindFilter();
                }
                else if (keyData == (Keys.C | Keys.Control)) //ctrl+c
                {
                    this.CopyDataToClipBoard();
                }
                else if (keyData == Keys.F5)
                {
                    // F5 rebinds the current view's collection and keeps the tree's expansion and
                    // focus through RefreshTreeView.
                    this.RefreshTreeView();
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Open a log search.
        /// </summary>
        private void OpenLogSearch()
        {
            // Returns quietly when nothing is focused or when host log search is turned off. A
            // focused record that is not a Host still opens the module, and the as cast then sets
            // SelectedEntity to null.
            if (this.treeHost.FocusedDataRecord == null)
            {
                return;
            }

            if (this.MainContext.UseHostLogSearch == false)
            {
                return;
            }

            // The result is null when the application returns no module or a module that is not a
            // PmodLogSearchModule, and then no entity is set.
            PmodLogSearchModule pmodLogSearch = this.PresentationModel.AppPresentationModel.OpenNewClientModule(Shared.Interfaces.ClientModuleType.HostLogSearch, null) as PmodLogSearchModule;
            if (pmodLogSearch == null)
            {
                return;
            }

            pmodLogSearch.SelectedEntity = (this.treeHost.FocusedDataRecord as Host);
        }

        /// <summary>
        /// Save all list to a file.
        /// </summary>
        private void SaveList()
        {
            // A cancelled dialog or an empty file name exits without writing anything.
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (String.IsNullOrEmpty(this.saveFileDialog1.FileName) == true)
            {

                return;
            }

            String path = this.saveFileDialog1.FileName;
            String extName = Path.GetExtension(path);

            try
            {
                // The extension is compared without regard to case, so ".xls" and ".XLS" both go
                // to the Excel exporter. Any other extension, including none at all, goes to CSV.
                // The dialog's DefaultExt of "xls" is appended when the user types a name without
                // an extension.
                if (String.Compare(extName, ".xls", true) == 0)
                {
                    ListExcelExporter.Save(this.treeHost, path, String.Empty);
                }
                else
                {
                    ListCsvExporter.Save(this.treeHost, path);
                }
            }
            catch (Exception exp)
            {
                // An exception from either exporter is logged with the path, the user sees a
                // failure box, and the success prompt is skipped.
                LogWriter.WriteLogEntry(String.Format("Error raised when save list to file. the path is {0}", this.saveFileDialog1.FileName), exp);

                CustomMessageBox.Show(Resources.MsgSaveFail, Resources.Save, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Answering Yes starts Explorer on the folder that holds the saved file.
            CustomDialogResult result = CustomMessageBox.Show(Resources.MsgSaveSuccess, Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == CustomDialogResult.Yes)
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("explorer.exe", Path.GetDirectoryName(this.saveFileDialog1.FileName)));
            }
        }

        /// <summary>
        /// Refresh the treeview.
        /// </summary>
        private void RefreshTreeView()
        {
            // The tree status is saved before the rebind and restored after it. FocusedNodeChanged
            // is detached during the refresh and attached again before RestoreTreeStatus, so the
            // focus that the restore sets can reach the handler and update the log-search button.
            TreeStatusData preData = this.treeHost.SaveTreeStatus();
            this.treeHost.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(treeHost_FocusedNodeChanged);

            switch (this.curView)
            {
                case HostStatusViewType.Host:
                    this.treeHost.TreeData = this.pmodHostStatus.HostView;
                    break;

                case HostStatusViewType.HostGroup:
                    this.treeHost.TreeData = this.pmodHostStatus.HostGroupView;
                    break;
            }

            this.treeHost.RefreshDataSource();
            this.treeHost.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeHost_FocusedNodeChanged);
            this.treeHost.RestoreTreeStatus(preData);
        }

        /// <summary>
        /// Convert boolean value to BarItemVisibility.
        /// </summary>
        /// <param name="visible">Is barItem visible.</param>
        /// <returns>BarItemVisibility.</returns>
        private DevExpress.XtraBars.BarItemVisibility ConvertVisibility(Boolean visible)
        {
            // true maps to Always and false maps to Never.
            return (visible == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
        }

		/// <summary>
        /// Initialize with mediator instance.
		/// </summary>
        /// <param name="model">PresentationModel for this ClientModule.</param>
        public void Initialize(PmodHostStatusModule model)
		{
            // The order is: subscribe to events, register this control as the ClientModule,
            // LoadData, then bind the tree. Events raised during loading reach the handlers, but
            // the view-change and state handlers return early until this control has a window
            // handle.
            this.pmodHostStatus = model;

            this.pmodHostStatus.HostViewChanged += new EventHandler(PresentationModel_HostViewChanged);
            this.pmodHostStatus.HostGroupViewChanged += new EventHandler(PresentationModel_HostGroupViewChanged);
            this.pmodHostStatus.HostStateChanged += new EventHandler<EntityStateChangedEventArgs>(PresentationModel_HostStateChanged);
            this.pmodHostStatus.ActivationChanged += new EventHandler(PresentationModel_ActivationChanged);
            this.pmodHostStatus.MessageRaised += new Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
			this.pmodHostStatus.CommandExecuted += new EventHandler<Shared.Interfaces.CommandEventArgsEx>(PresentationModel_CommandExecuted);

            this.pmodHostStatus.ClientModule = this;

            this.pmodHostStatus.LoadData();

            // Binds whichever view curView holds, which starts at the enum's default value until
            // CurrentView is set.
            this.InitializeTreeList();
		}		

		/// <summary>
		/// Hide all UndockedToolbars.
		/// </summary>
		public void HideUndockedToolbars()
		{
			// Only panels whose Dock is Float are touched, and ShowUndockedToolbars below mirrors
			// this loop.
			foreach (DockPanel panel in this.dockManager1.Panels)
			{
				if (panel.Dock == DockingStyle.Float)
				{
					panel.HideImmediately();
				}
			}
		}

		/// <summary>
		/// Show all UndockedToolbars.
		/// </summary>
		public void ShowUndockedToolbars()
		{
			foreach (DockPanel panel in this.dockManager1.Panels)
			{
				if (panel.Dock == DockingStyle.Float)
				{
					panel.Show();
				}
			}
		}

		#endregion

		#region event handlers on presentation model.
        
        /// <summary>
        /// Event handler on: HostView changed.
		/// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void PresentationModel_HostViewChanged(object sender, EventArgs e)
		{
            // Returns while disposing or before a handle exists, because BeginInvoke needs a
            // window handle.
            if (this.Disposing == true || this.IsHandleCreated == false)
			{
				return;
			}

			if (this.InvokeRequired == true)
			{
                // Posts the same handler with the same arguments to the UI thread and returns. The
                // posted call runs these checks again there.
                base.BeginInvoke(new EventHandler(PresentationModel_HostViewChanged), new Object[] { sender, e });
				return;
			}

            // A change to the collection that is not on screen is ignored. The next view switch
            // rebinds from the model through InitializeTreeList.
            if (this.curView != HostStatusViewType.Host)
            {
                return;
            }

            this.RefreshTreeView();
		}

        /// <summary>
        /// Event handler on: HostGroupView changed.
		/// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void PresentationModel_HostGroupViewChanged(object sender, EventArgs e)
        {
            if (this.Disposing == true || this.IsHandleCreated == false)
            {
                return;
            }

            if (this.InvokeRequired == true)
            {
                base.BeginInvoke(new EventHandler(PresentationModel_HostGroupViewChanged), new Object[] { sender, e });
                return;
            }

            if (this.curView != HostStatusViewType.HostGroup)
            {
                return;
            }

            this.RefreshTreeView();
        }

        /// <summary>
        /// Event handler on Host state changed.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void PresentationModel_HostStateChanged(object sender, EntityStateChangedEventArgs e)
        {
            if (this.Disposing == true || this.IsHandleCreated == false)
            {
                return;
            }

            if (this.InvokeRequired == true)
            {
                base.BeginInvoke(new EventHandler<EntityStateChangedEventArgs>(PresentationModel_HostStateChanged), new Object[] { sender, e });
                return;
            }

            // Updates only Host entities that already have a node in the tree. Entities that are
            // not found are skipped, and other entity types fall through the switch untouched.
            foreach (TeldaliaBase entity in e.Entities)
            {
                EntityType entityType = entity.EntityType;
                switch (entityType)
                {
                    case EntityType.Host:
                        {
                            TreeListNode node = this.treeHost.FindNodeByData(entity);
                            if (node == null)
                            {
                                continue;
                            }
                            Host host = entity as Host;

                            // DateTime.MinValue is treated as having no disconnection time, so the
                            // cell is blanked instead of showing the minimum date.
                            if(host.LastDateTimeDisconnected != DateTime.MinValue) 
                            {
                                node.SetValue(this.colDisconnectedTime, host.LocalDateTimeDisconnected.ToString());
                            }
                            else
                            {
                                node.SetValue(this.colDisconnectedTime, "");
                            }
                            // Each changed cell is invalidated, and then the whole node, so the
                            // new values are repainted without a full refresh.
                            this.treeHost.InvalidateCell(node, this.colDisconnectedTime);

                            node.SetValue(colUserName, host.UserName);
                            this.treeHost.InvalidateCell(node, this.colUserName);

                            node.SetValue(colUserRealName, host.UserRealName);
                            this.treeHost.InvalidateCell(node, this.colUserRealName);
                            this.treeHost.InvalidateNode(node);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Event handler on Message raised.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void PresentationModel_MessageRaised(object sender, Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            // Only the first entry in e.Messages is shown, with this control as the owner.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Event handler on Activation changed.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void PresentationModel_ActivationChanged(object sender, EventArgs e)
        {
        }

		/// <summary>
		/// Event handler on command executed.
		/// </summary>
		private void PresentationModel_CommandExecuted(object sender, Shared.Interfaces.CommandEventArgsEx e)
		{
			// Moves the handler onto the UI thread first, because the commands below open forms
			// and rebind controls.
			if (this.InvokeRequired == true)
			{
				base.BeginInvoke(new EventHandler<Shared.Interfaces.CommandEventArgsEx>(PresentationModel_CommandExecuted), new Object[] { sender, e });
				return;
			}

            // GetCommandAs yields null when the command is not a HostStatusCommandEnum, and such
            // commands are ignored. Enum values that are not listed in the switch also do nothing.
            HostStatusCommandEnum? command = e.GetCommandAs<HostStatusCommandEnum>();
            if (command == null)
            {
                return;
            }

            HostStatusCommandEnum? executeCommand = e.GetCommandAs<HostStatusCommandEnum>();

            switch (executeCommand.Value)
            {
                case HostStatusCommandEnum.FullScreen:
                    this.ShowFullScreen();
                    break;
                case HostStatusCommandEnum.ShowNormalView:
                    // Going through CurrentView means the tree is rebound only when the view
                    // actually changes.
                    this.CurrentView = HostStatusViewType.Host;
                    break;
                case HostStatusCommandEnum.ShowGroupView:
                    this.CurrentView = HostStatusViewType.HostGroup;
                    break;
                case HostStatusCommandEnum.OpenLogSearch:
                    this.OpenLogSearch();
                    break;
                case HostStatusCommandEnum.ShowLiveEvent:
                    // Docks the LiveEvent panel on the right. Its contents are built in
                    // dockToolManager1_DockPanelAdded.
                    this.dockToolManager1.ShowDockingTool(ClientDockPanelType.LiveEvent, DockingStyle.Right);

                    break;
                case HostStatusCommandEnum.Save:
                    this.SaveList();
                    break;
            }
		}

		#endregion

		#region event handlers on events.

        /// <summary>
        /// Event handler on dockManager1.StartDocking.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void dockManager1_StartDocking(object sender, DockPanelCancelEventArgs e)
        {
            // Every StartDocking is cancelled, so panels cannot be dragged into a new dock
            // position.
            e.Cancel = true;
        }

        /// <summary>
        /// TreeList Event handler on selected node changed.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">RowEventArgs.</param>
        private void treeHost_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (this.Disposing == true)
            {
                return;
            }

            // Re-evaluated on every focus move, so the HostLogSearch ribbon button follows whether
            // the focused record is a Host.
            this.pmodHostStatus.RibbonHostLogSearch.Enabled = this.IsOpenableLogSearch();
        }

        /// <summary>
        /// Event handler VirtualTreeGetCustomCellValue.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">VirtualTreeGetCustomCellValueInfo.</param>
        private void treeHost_VirtualTreeGetCustomCellValue(object sender, VirtualTreeGetCustomCellValueInfo e)
        {
            // Supplies display text only for Host nodes in the LocalDateTimeDisconnected field.
            // Every other cell returns without setting IsHandled.
            if (this.Disposing == true || e.Column == null)
            {
                return;
            }

            Host host = e.Node as Host;
            if (host == null)
            {
                return;
            }

            switch (e.Column.FieldName)
            {
                case "LocalDateTimeDisconnected":
                    {
                        // Uses the same DateTime.MinValue rule as
                        // PresentationModel_HostStateChanged, so both paths show the same text.
                        if (host.LastDateTimeDisconnected != DateTime.MinValue)
                        {
                            e.CellData = host.LocalDateTimeDisconnected.ToString();
                        }
                        else
                        {
                            e.CellData = "";
                        }
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
            e.IsHandled = true;
        }

        /// <summary>
        /// Event handler on treeHost.NodeDoubleClicked.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">NodeEventArgs.</param>
        private void treeHost_NodeDoubleClicked(object sender, NodeEventArgs e)
        {
            this.OpenLogSearch();
        }

        /// <summary>
        /// Event handler on dockToolManager1.DockPanelAdded.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void dockToolManager1_DockPanelAdded(object sender, DockToolEventArgs e)
        {
            // The panel's Tag must hold a ClientDockPanelType, because the unboxing cast throws
            // for any other value.
            ClientDockPanelType type = (ClientDockPanelType)e.Panel.Tag;
            switch (type)
            {
                case ClientDockPanelType.LiveEvent:
                    {
                        e.Panel.Text = Resources.LiveEvent;
                        e.Panel.TabText = Resources.LiveEvent;
                        // Index 1 selects the second image in imageCollection1, which is the image
                        // list dockManager1 uses.
                        e.Panel.ImageIndex = 1;
                        // Top, bottom and floating placement are disallowed for the LiveEvent
                        // panel.
                        e.Panel.Options.AllowDockBottom = false;
                        e.Panel.Options.AllowDockTop = false;
                        e.Panel.Options.AllowFloating = false;
                        // The application model must be a PmodSystemEventMonitor. The page is
                        // stored in e.Page so that DockPanelRemoved can dispose it.
                        PageLiveEvent page = new PageLiveEvent((PmodSystemEventMonitor)this.pmodHostStatus.AppPresentationModel);
                        e.Page = page;
                        e.Panel.Controls.Add(page);
                        page.Dock = DockStyle.Fill;
                        break;
                    }
            }
        }

        /// <summary>
        /// Event handler on dockToolManager1.DockPanelRemoved.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void dockToolManager1_DockPanelRemoved(object sender, DockToolEventArgs e)
        {
            // A panel with no child controls is skipped. For any other panel, whatever its type,
            // the control recorded in e.Page is disposed.
            if (e.Panel.Controls.Count <= 0)
            {
                return;
            }

            ClientDockPanelType type = (ClientDockPanelType)e.Panel.Tag;

            switch (type)
            {
                default:
                    {
                        Control ctrl = e.Page;
                        if (ctrl != null)
                        {
                            ctrl.Dispose();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Event handler on popupMenu1.BeforePopup.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">CancelEventArgs.</param>
        private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Expand All and Collapse All appear only in HostGroup view. Delete appears only when
            // the model's connected user is an administrator.
            Boolean showGroupMenus = (this.curView == HostStatusViewType.HostGroup);

            //show extend menus.
            this.miExpandAll.Visibility = this.ConvertVisibility(showGroupMenus);
            this.miCollapseAll.Visibility = this.ConvertVisibility(showGroupMenus);

            this.miDelete.Visibility = this.ConvertVisibility(this.pmodHostStatus.Connection.User.IsAdministrator);
        }
        
        /// <summary>
        /// Event handler miCopy.ItemClick.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">ItemClickEventArgs.</param>
        private void miCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CopyDataToClipBoard();
        }

        /// <summary>
        /// Delete hosts.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">ItemClickEventArgs.</param>
        private void miDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Collects the Host records behind the selected nodes and skips nodes whose record is
            // not a Host. Nothing is sent when no Host is selected.
            List<Host> deleteList = new List<Host>();
            foreach (TreeListNode node in this.treeHost.Selection)
            {
                Host host = this.treeHost.GetDataRecordByNode(node) as Host;
                if (host == null)
                {
                    continue;
                }

                deleteList.Add(host);
            }

            if (deleteList.Count <= 0)
            {
                return;
            }

            // The model carries out the deletion.
            this.pmodHostStatus.DeleteHosts(deleteList);
        }

        /// <summary>
        /// Event handler miExpandAll.ItemClick.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">ItemClickEventArgs.</param>
        private void miExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Expands every node, which is only meaningful in the grouped view where this item is
            // visible.
            this.treeHost.ExpandAll();
        }

        /// <summary>
        /// Event handler miCollapseAll.ItemClick.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">ItemClickEventArgs.</param>
        private void miCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.treeHost.CollapseAll();
        }

        #endregion

        #region designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Bound to HostView or HostGroupView depending on curView, and also used by the copy, save
        /// and delete paths.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeHost;
        private TreeListColumn colAddress;
        private TreeListColumn colUserName;
        /// <summary>
        /// Besides binding to its field, this column is written directly by
        /// PresentationModel_HostStateChanged.
        /// </summary>
        private TreeListColumn colDisconnectedTime;
        private TreeListColumn colUserRealName;
        private TreeListColumn colServer;
        private DockManager dockManager1;
        private DockToolManager dockToolManager1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private TreeListColumn colHostType;
        /// <summary>
        /// Repointed at treeHost each time UpdateFindFilter runs.
        /// </summary>
        private PageFindFilter pageFindFilter1;
        private CustomBarAndDockingController customBarAndDockingController1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        /// <summary>
        /// Its DefaultExt of "xls" routes names typed without an extension to the Excel exporter in
        /// SaveList.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem miExpandAll;
        private DevExpress.XtraBars.BarButtonItem miCollapseAll;
        private DevExpress.XtraBars.BarButtonItem miCopy;
        private DevExpress.XtraBars.BarButtonItem miDelete;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches the model handlers and disposes the full-screen form before the designer
            // components and the base control are disposed.
            this.BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostStatusModule));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.treeHost = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colAddress = new TreeListColumn();
            this.colUserName = new TreeListColumn();
            this.colUserRealName = new TreeListColumn();
            this.colHostType = new TreeListColumn();
            this.colServer = new TreeListColumn();
            this.colDisconnectedTime = new TreeListColumn();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.miExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.miCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.miCopy = new DevExpress.XtraBars.BarButtonItem();
            this.miDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DockManager(this.components);
            this.customBarAndDockingController1 = new CustomBarAndDockingController();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dockToolManager1 = new DockToolManager(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.pageFindFilter1 = new PageFindFilter();
            this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.saveFileDialog1 = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.treeHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeHost
            // 
            this.treeHost.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.treeHost, "treeHost");
            this.treeHost.CheckboxColumn = null;
            this.treeHost.Columns.AddRange(new TreeListColumn[] {
            this.colAddress,
            this.colUserName,
            this.colUserRealName,
            this.colHostType,
            this.colServer,
            this.colDisconnectedTime});
            this.treeHost.MenuManager = this.barManager1;
            this.treeHost.Name = "treeHost";
            this.treeHost.OptionsBehavior.AutoChangeParent = false;
            this.treeHost.OptionsBehavior.AutoNodeHeight = false;
            this.treeHost.OptionsBehavior.AutoSelectAllInEditor = false;
            this.treeHost.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treeHost.OptionsBehavior.Editable = false;
            this.treeHost.OptionsBehavior.ImmediateEditor = false;
            this.treeHost.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeHost.OptionsBehavior.ResizeNodes = false;
            this.treeHost.OptionsMenu.EnableColumnMenu = false;
            this.treeHost.OptionsMenu.EnableFooterMenu = false;
            this.treeHost.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeHost.OptionsSelection.MultiSelect = true;
            this.treeHost.OptionsView.EnableAppearanceEvenRow = true;
            this.treeHost.OptionsView.EnableAppearanceOddRow = true;
            this.treeHost.OptionsView.ShowFocusedFrame = false;
            this.treeHost.OptionsView.ShowIndicator = false;
            this.treeHost.PopupHandler = null;
            this.treeHost.PopupMenu = this.popupMenu1;
            this.treeHost.ReadOnly = false;
            this.treeHost.UseCustomCellDrawing = false;
            this.treeHost.UseDefaultImage = true;
            this.treeHost.UsePreFocus = false;
            this.treeHost.UseToolTipData = true;
            this.treeHost.VisibleConnectionType = default(Teldalia.Common.Client.ConnectionType);
            this.treeHost.VirtualTreeGetCustomCellValue += new EventHandler<VirtualTreeGetCustomCellValueInfo>(this.treeHost_VirtualTreeGetCustomCellValue);
            this.treeHost.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.treeHost_FocusedNodeChanged);
            this.treeHost.NodeDoubleClicked += new NodeEventHandler(this.treeHost_NodeDoubleClicked);
            // 
            // colAddress
            // 
            this.colAddress.AppearanceHeader.Font = ((Font)(resources.GetObject("colAddress.AppearanceHeader.Font")));
            this.colAddress.AppearanceHeader.Options.UseFont = true;
            this.colAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.FieldName = "DisplayText";
            this.colAddress.Name = "colAddress";
            // 
            // colUserName
            // 
            this.colUserName.AppearanceHeader.Font = ((Font)(resources.GetObject("colUserName.AppearanceHeader.Font")));
            this.colUserName.AppearanceHeader.Options.UseFont = true;
            this.colUserName.AppearanceHeader.Options.UseTextOptions = true;
            this.colUserName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUserName, "colUserName");
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            // 
            // colUserRealName
            // 
            this.colUserRealName.AppearanceHeader.Font = ((Font)(resources.GetObject("colUserRealName.AppearanceHeader.Font")));
            this.colUserRealName.AppearanceHeader.Options.UseFont = true;
            this.colUserRealName.AppearanceHeader.Options.UseTextOptions = true;
            this.colUserRealName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUserRealName, "colUserRealName");
            this.colUserRealName.FieldName = "UserRealName";
            this.colUserRealName.Name = "colUserRealName";
            // 
            // colHostType
            // 
            this.colHostType.AppearanceHeader.Font = ((Font)(resources.GetObject("colHostType.AppearanceHeader.Font")));
            this.colHostType.AppearanceHeader.Options.UseFont = true;
            this.colHostType.AppearanceHeader.Options.UseTextOptions = true;
            this.colHostType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colHostType, "colHostType");
            this.colHostType.FieldName = "HostTypeName";
            this.colHostType.Name = "colHostType";
            // 
            // colServer
            // 
            this.colServer.AppearanceHeader.Font = ((Font)(resources.GetObject("colServer.AppearanceHeader.Font")));
            this.colServer.AppearanceHeader.Options.UseFont = true;
            this.colServer.AppearanceHeader.Options.UseTextOptions = true;
            this.colServer.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colServer, "colServer");
            this.colServer.FieldName = "ServerAddress";
            this.colServer.Name = "colServer";
            // 
            // colDisconnectedTime
            // 
            this.colDisconnectedTime.AppearanceHeader.Font = ((Font)(resources.GetObject("colDisconnectedTime.AppearanceHeader.Font")));
            this.colDisconnectedTime.AppearanceHeader.Options.UseFont = true;
            this.colDisconnectedTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colDisconnectedTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDisconnectedTime, "colDisconnectedTime");
            this.colDisconnectedTime.FieldName = "LocalDateTimeDisconnectedText";
            this.colDisconnectedTime.Name = "colDisconnectedTime";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miExpandAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.miCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.miCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDelete)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // miExpandAll
            // 
            resources.ApplyResources(this.miExpandAll, "miExpandAll");
            this.miExpandAll.Id = 0;
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miExpandAll_ItemClick);
            // 
            // miCollapseAll
            // 
            resources.ApplyResources(this.miCollapseAll, "miCollapseAll");
            this.miCollapseAll.Id = 1;
            this.miCollapseAll.Name = "miCollapseAll";
            this.miCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miCollapseAll_ItemClick);
            // 
            // miCopy
            // 
            resources.ApplyResources(this.miCopy, "miCopy");
            this.miCopy.Id = 2;
            this.miCopy.Name = "miCopy";
            this.miCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miCopy_ItemClick);
            // 
            // miDelete
            // 
            resources.ApplyResources(this.miDelete, "miDelete");
            this.miDelete.Id = 3;
            this.miDelete.Name = "miDelete";
            this.miDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDelete_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.miExpandAll,
            this.miCollapseAll,
            this.miCopy,
            this.miDelete});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // dockManager1
            // 
            this.dockManager1.Controller = this.customBarAndDockingController1;
            this.dockManager1.DockingOptions.FloatOnDblClick = false;
            this.dockManager1.DockingOptions.ShowMaximizeButton = false;
            this.dockManager1.Form = this;
            this.dockManager1.Images = this.imageCollection1;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // dockToolManager1
            // 
            this.dockToolManager1.DockManager = this.dockManager1;
            this.dockToolManager1.DockPanelRemoved += new DockToolEventHandler(this.dockToolManager1_DockPanelRemoved);
            this.dockToolManager1.DockPanelAdded += new DockToolEventHandler(this.dockToolManager1_DockPanelAdded);
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.DetailInformation;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem2.Icon = Teldalia.SharedResources.SharedResources.Alarm;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            // 
            // pageFindFilter1
            // 
            resources.ApplyResources(this.pageFindFilter1, "pageFindFilter1");
            this.pageFindFilter1.Name = "pageFindFilter1";
            this.pageFindFilter1.TreeList = null;
            this.pageFindFilter1.UseExtensionFilter = true;
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.pageFindFilter1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.treeHost, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // HostStatusModule
            // 
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HostStatusModule";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.treeHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
	}
}
