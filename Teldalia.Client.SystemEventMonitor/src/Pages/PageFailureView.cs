/*
 * Shows failure records in a multi-select tree list, with a find filter and a selected-row count
 * above it. LoadData binds the list. On load, and again whenever RelatedDevice changes once the
 * handle exists, the device column is shown or hidden and the find filter's field lists are
 * rebuilt from each column's visibility and tag. Ctrl+F moves focus to the filter, and Ctrl+C
 * copies the selected rows as comma-joined visible cells, one row per line. End-time cells of
 * failures with no completion time are drawn blank.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.KeyMaps;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.SystemEventMonitor.Properties;

#endregion

namespace Teldalia.Client.SystemEventMonitor.Pages {
    /// <summary>
    /// Hosts the tree list and filter built in InitializeComponent. The ILogView part is LoadData,
    /// which only binds data and does not change columns or the filter.
    /// </summary>
    public class PageFailureView : XtraUserControl, ILogView {
        #region Private Fields

        /// <summary>
        /// Backing field for RelatedDevice; null means no single device, so the device column stays
        /// visible.
        /// </summary>
        private Device relatedDevice;

        private IContainer components;
        private TeldaliaTreeList teldaliaTreeList1;
        private TreeListColumn colStartTime;
        private TreeListColumn colEndTime;
        private PageFindFilter pageFindFilter1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private TreeListColumn colLastUser;
        private TreeListColumn colLastNotes;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private TreeListColumn colRelatedDevice;
        private TreeListColumn colLastStatus;
        private LabelControl lblSelectedItems;

        #endregion

        #region Constructors

        public PageFailureView() {
            InitializeComponent();

            // Only the "Black" skin gets lighter alternating row colours, and only at construction
            // time.
            switch (UserLookAndFeel.Default.SkinName) {
                case "Black":
                    TreeList.Appearance.EvenRow.BackColor = Color.FromArgb(224, 224, 224);
                    TreeList.Appearance.OddRow.BackColor = Color.LightGray;
                    break;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The constructor, the copy code and the filter setup all reach the grid through this
        /// property rather than through the field.
        /// </summary>
        public TeldaliaTreeList TreeList {
            get { return teldaliaTreeList1; }
        }

        /// <summary>
        /// Hidden from the designer and the property grid, so it is set only from code at runtime.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Device RelatedDevice {
            get { return relatedDevice; }
            set {
                // A value equal under == to the current one returns early, so repeated assignments
                // don't rebuild the filter lists.
                if (relatedDevice == value)
                    return;
                relatedDevice = value;
                // Before the handle exists, OnLoad applies column visibility and the filter setup,
                // so a value set early still takes effect.
                if (IsHandleCreated) {
                    UpdateColumnVisible();
                    UpdateFindFilter();
                }
            }
        }

        #endregion

        #region Private Methods

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Visibility must be set before UpdateFindFilter, because hidden columns are excluded
            // from searching.
            UpdateColumnVisible();
            UpdateFindFilter();
        }

        private void UpdateColumnVisible() {
            // An ID of 0 or less counts as no single device, so the device column stays visible
            // for a missing or unsaved device.
            bool singleRelatedDevice = RelatedDevice != null && RelatedDevice.ID > 0;
            // A device with ID 7 hides the device-name column; a null device, or one with ID 0,
            // shows it.
            colRelatedDevice.Visible = singleRelatedDevice == false;
        }

        /// <summary>
        /// Builds one row's copy text. Cells are read by each column's AbsoluteIndex, so the order
        /// comes from the current layout and not from the data record.
        /// </summary>
        private string GetColumnText(TreeListNode node) {
            string text = string.Empty;
            bool isFirstColumn = true;
            // Columns are walked in on-screen order and hidden ones are skipped, so copied text
            // matches what the user sees. A row of three visible cells becomes "a,b,c".
            foreach (object item in TreeList.ViewInfo.ColumnsInfo.Columns) {
                ColumnInfo info = item as ColumnInfo;
                if (info != null && info.Column.Visible) {
                    if (isFirstColumn == false)
                        text += ",";
                    isFirstColumn = false;
                    // A null value converts to an empty string, so the comma count stays the same
                    // for every row.
                    text += Convert.ToString(node.GetValue(info.Column.AbsoluteIndex));
                }
            }
            return text;
        }

        /// <summary>
        /// Each row ends with CRLF, including the last. Two rows "a,b" and "c,d" give
        /// "a,b\r\nc,d\r\n".
        /// </summary>
        private void CopyDataToClipBoard() {
            string text = string.Empty;
            foreach (TreeListNode node in TreeList.Selection) {
                string nodeText = GetColumnText(node);
                // Rows that produce no text are left out. If nothing is left, the clipboard is not
                // touched, so it is never cleared by an empty copy.
                if (string.IsNullOrEmpty(nodeText) == false)
                    text += string.Format("{0}\r\n", nodeText);
            }
            if (string.IsNullOrEmpty(text) == false)
                Clipboard.SetText(text);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Only WM_KEYDOWN is handled, so each shortcut fires once per key press. The key is still
            // passed to the base class afterwards, so the tree list and other handlers also see
            // Ctrl+C and Ctrl+F.
            if (msg.Msg == (int)SMsg.WM_KEYDOWN) {
                if (keyData == (Keys.F | Keys.Control))
                    pageFindFilter1.FocusFindFilter();
                else if (keyData == (Keys.C | Keys.Control))
                    CopyDataToClipBoard();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Both lists are cleared first because this runs on every RelatedDevice change; without
        /// that, field names would pile up. The hidden device column adds "DeviceName" to the
        /// denied fields.
        /// </summary>
        private void UpdateFindFilter() {
            pageFindFilter1.DenyFindFilterFields.Clear();
            pageFindFilter1.ComparisonFields.Clear();
            foreach (TreeListColumn column in TreeList.Columns) {
                // A null tag becomes an empty string, so neither check matches. Contains tests for
                // a substring, so a tag such as "VirtualComparison" matches both.
                string tag = column.Tag != null ? Convert.ToString(column.Tag) : string.Empty;
                // A hidden column or one tagged "Virtual" is kept out of the find filter. A
                // "Comparison" tag is checked on its own, so one column can have both.
                if (column.Visible == false || tag.Contains("Virtual"))
                    pageFindFilter1.DenyFindFilterFields.Add(column.FieldName);

                if (tag.Contains("Comparison"))
                    pageFindFilter1.ComparisonFields.Add(column.FieldName);
            }
            // The filter is attached to the tree only after its field lists are rebuilt.
            pageFindFilter1.TreeList = TreeList;
        }

        #endregion

        #region ILogView Members

        /// <summary>
        /// The given list replaces any earlier data source, and RefreshDataSource makes the tree
        /// read it again.
        /// </summary>
        public void LoadData(IList list) {
            // ForceInitialize makes the columns exist before the data source is bound.
            TreeList.ForceInitialize();
            TreeList.DataSource = list;
            TreeList.RefreshDataSource();
        }

        #endregion

        /// <summary>
        /// Only the end-time column is affected, and only its display text changes; the bound value
        /// stays as it is.
        /// </summary>
        private void teldaliaTreeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
            switch (e.Column.FieldName) {
                case "LocalDateTimeCompleted":
                    Failure item = TreeList.GetDataRecordByNode(e.Node) as Failure;
                    if (item == null)
                        return;
                    // DateTime.MinValue marks a failure with no completion time yet; such rows
                    // show an empty end-time cell instead of the minimum date.
                    if (item.LocalDateTimeCompleted != DateTime.MinValue)
                        return;
                    e.CellText = string.Empty;
                    break;
            }
        }

        private void teldaliaTreeList1_SelectionChanged(object sender, EventArgs e) {
            // The count is shown only when two or more rows are selected. The text is left as it
            // was while the label is hidden.
            lblSelectedItems.Visible = TreeList.Selection.Count > 1;
            if (TreeList.Selection.Count > 1)
                lblSelectedItems.Text = string.Format("({0} : {1})",
                                                      Resources.SelectedItems,
                                                      TreeList.Selection.Count);
        }

        #region Component Designer generated code

        /// <summary>
        /// The container is disposed only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds six columns in the order given to AddRange, which is their default display order.
        /// The tree sits in row 1 of the layout and spans both columns; the filter and the count
        /// label share row 0. The tree is not editable and allows multi-select, which the copy and
        /// count code depend on. The filter starts with no tree until UpdateFindFilter attaches
        /// one.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageFailureView));
            this.teldaliaTreeList1 = new TeldaliaTreeList();
            this.colStartTime = new TreeListColumn();
            this.colEndTime = new TreeListColumn();
            this.colRelatedDevice = new TreeListColumn();
            this.colLastUser = new TreeListColumn();
            this.colLastStatus = new TreeListColumn();
            this.colLastNotes = new TreeListColumn();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.pageFindFilter1 = new PageFindFilter();
            this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.lblSelectedItems = new LabelControl();
            ((ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teldaliaTreeList1
            // 
            this.teldaliaTreeList1.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.teldaliaTreeList1, "teldaliaTreeList1");
            this.teldaliaTreeList1.CheckboxColumn = null;
            this.teldaliaTreeList1.Columns.AddRange(new TreeListColumn[] {
                this.colStartTime,
                this.colEndTime,
                this.colRelatedDevice,
                this.colLastUser,
                this.colLastStatus,
                this.colLastNotes});
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.teldaliaTreeList1, 2);
            this.teldaliaTreeList1.Name = "teldaliaTreeList1";
            this.teldaliaTreeList1.OptionsBehavior.AutoChangeParent = false;
            this.teldaliaTreeList1.OptionsBehavior.AutoNodeHeight = false;
            this.teldaliaTreeList1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.teldaliaTreeList1.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.teldaliaTreeList1.OptionsBehavior.Editable = false;
            this.teldaliaTreeList1.OptionsBehavior.ImmediateEditor = false;
            this.teldaliaTreeList1.OptionsBehavior.KeepSelectedOnClick = false;
            this.teldaliaTreeList1.OptionsMenu.EnableColumnMenu = false;
            this.teldaliaTreeList1.OptionsMenu.EnableFooterMenu = false;
            this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.teldaliaTreeList1.OptionsSelection.MultiSelect = true;
            this.teldaliaTreeList1.OptionsView.ShowFocusedFrame = false;
            this.teldaliaTreeList1.OptionsView.ShowIndicator = false;
            this.teldaliaTreeList1.OptionsView.ShowRoot = false;
            this.teldaliaTreeList1.PopupHandler = null;
            this.teldaliaTreeList1.PopupMenu = null;
            this.teldaliaTreeList1.ReadOnly = false;
            this.teldaliaTreeList1.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemTextEdit1});
            this.teldaliaTreeList1.UseCustomCellDrawing = false;
            this.teldaliaTreeList1.UseDefaultImage = false;
            this.teldaliaTreeList1.UsePreFocus = false;
            this.teldaliaTreeList1.UseToolTipData = true;
            this.teldaliaTreeList1.VisibleConnectionType = default(ConnectionType);
            this.teldaliaTreeList1.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.teldaliaTreeList1_CustomDrawNodeCell);
            this.teldaliaTreeList1.SelectionChanged += new EventHandler(this.teldaliaTreeList1_SelectionChanged);
            // 
            // colStartTime
            // 
            this.colStartTime.AppearanceHeader.Font = ((Font)(resources.GetObject("colStartTime.AppearanceHeader.Font")));
            this.colStartTime.AppearanceHeader.Options.UseFont = true;
            this.colStartTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colStartTime.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colStartTime, "colStartTime");
            this.colStartTime.FieldName = "LocalDateTimeAdded";
            this.colStartTime.Format.FormatString = "G";
            this.colStartTime.Format.FormatType = FormatType.DateTime;
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.OptionsColumn.FixedWidth = true;
            // 
            // colEndTime
            // 
            this.colEndTime.AppearanceHeader.Font = ((Font)(resources.GetObject("colEndTime.AppearanceHeader.Font")));
            this.colEndTime.AppearanceHeader.Options.UseFont = true;
            this.colEndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colEndTime.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colEndTime, "colEndTime");
            this.colEndTime.FieldName = "LocalDateTimeCompleted";
            this.colEndTime.Format.FormatString = "G";
            this.colEndTime.Format.FormatType = FormatType.DateTime;
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.OptionsColumn.FixedWidth = true;
            // 
            // colRelatedDevice
            // 
            this.colRelatedDevice.AppearanceHeader.Font = ((Font)(resources.GetObject("colRelatedDevice.AppearanceHeader.Font")));
            this.colRelatedDevice.AppearanceHeader.Options.UseFont = true;
            this.colRelatedDevice.AppearanceHeader.Options.UseTextOptions = true;
            this.colRelatedDevice.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colRelatedDevice, "colRelatedDevice");
            this.colRelatedDevice.FieldName = "DeviceName";
            this.colRelatedDevice.Name = "colRelatedDevice";
            // 
            // colLastUser
            // 
            this.colLastUser.AppearanceHeader.Font = ((Font)(resources.GetObject("colLastUser.AppearanceHeader.Font")));
            this.colLastUser.AppearanceHeader.Options.UseFont = true;
            this.colLastUser.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastUser.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colLastUser, "colLastUser");
            this.colLastUser.FieldName = "LastUpdatedUser";
            this.colLastUser.Name = "colLastUser";
            // 
            // colLastStatus
            // 
            this.colLastStatus.AppearanceHeader.Font = ((Font)(resources.GetObject("colLastStatus.AppearanceHeader.Font")));
            this.colLastStatus.AppearanceHeader.Options.UseFont = true;
            this.colLastStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastStatus.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colLastStatus, "colLastStatus");
            this.colLastStatus.FieldName = "CheckStatusString";
            this.colLastStatus.Name = "colLastStatus";
            // 
            // colLastNotes
            // 
            this.colLastNotes.AppearanceHeader.Font = ((Font)(resources.GetObject("colLastNotes.AppearanceHeader.Font")));
            this.colLastNotes.AppearanceHeader.Options.UseFont = true;
            this.colLastNotes.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastNotes.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colLastNotes, "colLastNotes");
            this.colLastNotes.FieldName = "LastNotes";
            this.colLastNotes.Name = "colLastNotes";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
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
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaTreeList1, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lblSelectedItems, 1, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // lblSelectedItems
            // 
            resources.ApplyResources(this.lblSelectedItems, "lblSelectedItems");
            this.lblSelectedItems.Name = "lblSelectedItems";
            // 
            // PageFailureView
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Name = "PageFailureView";
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
