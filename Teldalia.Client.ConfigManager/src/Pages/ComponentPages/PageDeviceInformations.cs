/*
 * Shows the devices of a configuration model in a flat, editable tree grid and writes edits back
 * through a presentation model. LoadData creates that model once and subscribes to its events;
 * those events then drive refreshing the tree, the lookup sources, the find filter and the
 * Apply/Cancel buttons. IsDisabledCell is the single rule for which cells are editable, and it is
 * consulted when drawing, choosing editors, opening editors and pasting, so a blocked cell is
 * grayed, gets a disabled editor and is skipped by paste. When the page validates with unsaved
 * changes the user is asked to save or discard, and the listed devices can be exported to a
 * spreadsheet file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Net;
using System.Threading;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.ConfigManager.Properties;
using DevExpress.XtraBars.Ribbon;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageDeviceInformations : ConfigPageBase
    {
        #region Constructors

        /// <summary>
        /// Builds the designer controls, then adjusts editors and state that the designer does not
        /// set; no presentation model exists yet, so nothing here may touch PresentationModel.
        /// </summary>
        public PageDeviceInformations()
        {
            InitializeComponent();

            // CustomNodeCellEdit swaps these in for blocked cells, so turning them off makes such
            // cells show their value without allowing an edit.
            repItemSpinEditDisabled.Enabled = false;
            repItemLookUpEditDisabled.Enabled = false;
            repItemCheckEditDisabled.Enabled = false;

            // Length limits for typing in the cell editors; they do not apply to values that the
            // Ctrl+V handler writes directly with node.SetValue.
            repItemTextEditDeviceName.MaxLength = 40;
            repItemTextEditDescription.MaxLength = 80;
            repItemTextEditLoginName.MaxLength = 20;
            repItemTextEditPassword.MaxLength = 64;
            repItemTextEditConfigURL.MaxLength = 80;

            // Maps each tree menu entry to its click handler so a menu builder can look up the
            // action by key.
            dicTreeMenuItemHandlers.Add(TreeMenuItem.BestFit, new EventHandler(treeMenu_BestFitClicked));
            dicTreeMenuItemHandlers.Add(TreeMenuItem.ClearSorting, new EventHandler(treeMenu_ClearSortingClicked));

            // Runs while PresentationModel is still null, so chkHideChildDevices_CheckedChanged
            // returns early; this only sets the filter that the first RefreshTreeList passes to
            // GetDevices.
            chkHideChildDevices.Checked = true;
        }

        #endregion

        #region Type Definitions ==============================================================

        #region enum ==========================================================================

        /// <summary>
        /// Keys for dicTreeMenuItemHandlers.
        /// </summary>
        private enum TreeMenuItem
        {
            BestFit,
            ClearSorting,
        }

        #endregion

        #endregion

        #region Fields =======================================================================

        /// <summary>
        /// Created once by LoadData through Initialize and disposed in Uninitialize; most handlers
        /// check it for null because the controls can raise events before LoadData runs.
        /// </summary>
        private PmodDeviceInformations pmodDeviceInformations;
        private Dictionary<TreeMenuItem, EventHandler> dicTreeMenuItemHandlers = new Dictionary<TreeMenuItem, EventHandler>();
        /// <summary>
        /// False until the first LayoutUpdated, which best-fits the columns once and sets it so
        /// later layout passes keep the user's widths.
        /// </summary>
        private bool firstTimeExecuted;

        #endregion

        #region Properties =======================================================================

        /// <summary>
        /// Reads the model's unsaved-changes flag, so it depends on LoadData having created
        /// PresentationModel.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return this.PresentationModel.IsUnsavedChanges; }
        }

        protected PmodDeviceInformations PresentationModel
        {
            get { return pmodDeviceInformations; }
            set { pmodDeviceInformations = value; }
        }

        #endregion

        #region Event Raisers ================================================================

        #endregion

        #region Event Handlers ===============================================================

        #endregion

        #region Methods =============================================================

        #region Public Methods =============================================================

        #endregion

        #region Protected Methods =============================================================

        #endregion

        #region Private Methods =============================================================

        /// <summary>
        /// Creates the presentation model for the given configuration model and subscribes to the
        /// five events the page reacts to; it must run only once per page, which LoadData ensures
        /// by checking for null.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodDeviceInformations(model);
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
        }

        /// <summary>
        /// Unsubscribes the same five handlers before disposing the model; removing with new
        /// delegate instances works because delegates compare equal by target and method.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// Sets ControlDisposing before tearing down the model so drawing and editor handlers that
        /// check it return early during disposal.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Can be called from a model event on another thread; in that case it re-runs itself on
        /// the UI thread through Invoke and only touches pageButtons1 there.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (base.InvokeRequired)
            {
                ChangeButtonCallback d = ChangeButtonStatus;

                base.Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Reloads the devices, passing the hide-child-devices check state as the filter, then
        /// rebuilds the grid and shows the count in the group caption, e.g. 25 root nodes gives the
        /// TotalDeviceCount text followed by "25".
        /// </summary>
        private void RefreshTreeList()
        {
            treeDevices.TreeData = PresentationModel.GetDevices(chkHideChildDevices.Checked);
            treeDevices.CustomRefreshDataSource(true);

            this.groupControlDeviceInfo.Text = string.Format("{0}{1}", Resources.TotalDeviceCount, treeDevices.Nodes.Count);            
        }

        /// <summary>
        /// Decides whether a device field is blocked. IP devices block the search and health-check
        /// ports only when their model lacks that support; other devices block all network, login,
        /// URL, site and extra-port fields. Non-cameras also block custom group and Enabled.
        /// Example: a non-IP, non-camera device with field "Description" passes every test and
        /// returns false, so it stays editable.
        /// </summary>
        private bool IsDisabledCell(Device device, string fieldName)
        {
            if(device.IsIPDevice)
            {
                if (fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_SearchPort) &&
        !device.NetworkDeviceModel.SupportSearchPort)
                {
                    return true;
                }

                if (fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_HealthCheckPort) &&
    !device.NetworkDeviceModel.SupportHealthCheck)
                {
                    return true;
                }
            }
            else
            {
                // Property names come from Utilities.GetPropertyNameFromEntityField, so these
                // comparisons match a column only when its FieldName equals that property name.
                if (fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_NetAddress) ||
                    fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_Port) ||                    
                    fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_LoginName) ||
                    fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_Password) ||
                    fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_ConfigURL) ||
                    fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_SiteID) ||
                    fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_SearchPort) ||
                    fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_HealthCheckPort))
                {
                    return true;
                }
            }            

            // Checked after the IP branch for every device, so an IP device that is not a camera
            // still has its custom group and Enabled cells blocked.
            if(!device.IsCamera)
            {
                if (fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_CustomGroupID))
                {
                    return true;
                }

                if (fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_Enabled))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts visible columns before the given index, e.g. columns 0..2 visible as true, false,
        /// true with columnIndex 3 gives 2.
        /// </summary>
        private int GetColumnVisibleIndex(int columnIndex)
        {
            int index = 0;

            for (int i = 0; i < columnIndex; i++)
            {
                if (treeDevices.Columns[i].Visible == true)
                    index++;
            }

            return index;
        }

        /// <summary>
        /// Rebuilds the find filter's field lists from column tags: a tag containing "Virtual"
        /// keeps the column out of find filtering, one containing "Comparison" makes it a
        /// comparison field; a tag can carry both words.
        /// </summary>
        private void UpdateFindFilter()
        {
            pageFindFilter1.DenyFindFilterFields.Clear();
            pageFindFilter1.ComparisonFields.Clear();

            foreach (TreeListColumn col in treeDevices.Columns)
            {
                if (col.Tag != null)
                {
                    string strTag = Convert.ToString(col.Tag);
                    if (strTag.Contains("Virtual"))
                    {
                        pageFindFilter1.DenyFindFilterFields.Add(col.FieldName);
                    }

                    if (strTag.Contains("Comparison"))
                    {
                        pageFindFilter1.ComparisonFields.Add(col.FieldName);
                    }
                }
            }

            // Assigned last so the find filter sees the rebuilt field lists when it is bound to
            // the tree.
            pageFindFilter1.TreeList = treeDevices;
        }

        #endregion

        #region Overriden Methods =============================================================

        /// <summary>
        /// Unhooks and disposes the presentation model first, so no model event reaches controls
        /// that are being disposed.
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

        #endregion

        #endregion

        #region UI Event Handlers =============================================================

        /// <summary>
        /// Entry point that supplies the configuration model; the first call creates the
        /// presentation model and later calls only reload data through the existing one.
        /// </summary>
        public void LoadData(PmodConfigManager model)
        {
            if (PresentationModel == null)
            {
                Initialize(model);

                // Checked only when the model is first created, so the device code column is
                // removed at most once and is not restored if the setting changes later.
                if (PresentationModel.DataModel.SystemSettings.General_UseDeviceCode == false)
                {
                    treeDevices.Columns.Remove(colDeviceCode);
                }
            }

            PresentationModel.LoadData();
        }

        /// <summary>
        /// Can arrive on a worker thread; it re-invokes itself on the UI thread and returns so the
        /// body below always runs there.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // Commits pending edits, then resets the binding sources before the data source is
            // replaced by RefreshTreeList.
            EndEditBindingSources();
            ResetEditBindingSources();

            RefreshTreeList();

            // Nothing is unsaved after a save, so both Apply and Cancel are disabled until the
            // next EditableDataChanged.
            ChangeButtonStatus(false, false);

            // Takes focus into the page and moves it to the control after pageButtons1, so focus
            // does not stay on a button that has just been disabled.
            Focus();
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            CancelEditBindingSources();
            ResetEditBindingSources();

            // Checked after the binding sources are cancelled, so pending edits are dropped even
            // when the page is going away, but the tree is not rebuilt then.
            if (Disposing) return;

            RefreshTreeList();

            ChangeButtonStatus(false, false);

            Focus();
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        /// <summary>
        /// Any change to editable data enables both Apply and Cancel; only the save, cancel and
        /// selection handlers disable them again.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// A new selection replaces the whole device list, so the tree, the site and custom group
        /// lookup sources and the find filter fields are all rebuilt, and the buttons start
        /// disabled.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            RefreshTreeList();

            repItemLookUpEditSite.DataSource = PresentationModel.Sites;
            repItemLookUpEditCustomGroup.DataSource = PresentationModel.CustomGroups;

            UpdateFindFilter();

            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Only the first message in the list is shown.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void treeDevices_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
        }

        /// <summary>
        /// Custom cell painting: the "Edited" column draws a marker image for changed devices, and
        /// other columns color their text gray when not editable or yellow when that field has
        /// changed. Exceptions are logged so a failed paint does not break the grid.
        /// </summary>
        private void treeDevices_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (ControlDisposing || IsDisposed)
                    return;

                Device device = treeDevices.GetDataRecordByNode(e.Node) as Device;
                if (device == null)
                    return;

                switch (e.Column.FieldName)
                {
                    case "Edited":
                        if (device.HasChanged())
                        {
                            // Centers a 16x16 image in the cell, e.g. bounds Left 100, Width 40,
                            // Top 20, Height 18 give x = 100 + 20 - 8 = 112 and y = 20 + 9 - 8 =
                            // 21.
                            e.Graphics.DrawImage(imageCollection1.Images[1],
                                new Rectangle(e.Bounds.Left + e.Bounds.Width / 2 - 8,
                                    e.Bounds.Top + e.Bounds.Height / 2 - 8,
                                    16,
                                    16),
                                0, 0, 16, 16, GraphicsUnit.Pixel);
                            // Set only when the image is drawn, so unchanged devices get the
                            // default painting for this column.
                            e.Handled = true;
                        }
                        break;

                    default:
                        // Looks up a per-field change check by name, e.g. field "Port" looks for a
                        // public method "PortChanged"; fields without such a method simply never
                        // turn yellow.
                        MethodInfo mi = device.GetType().GetMethod(e.Column.FieldName + "Changed");

                        // Gray is tested first, so a blocked cell stays gray even when its value
                        // has changed.
                        if (e.Column.OptionsColumn.AllowEdit == false || IsDisabledCell(device, e.Column.FieldName))
                        {
                            e.Appearance.ForeColor = Color.Gray;
                        }
                        else if (mi != null && Convert.ToBoolean(mi.Invoke(device, null)) == true)
                        {
                            e.Appearance.ForeColor = Color.Yellow;
                        }

                        break;
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry(exc);
            }
        }

        /// <summary>
        /// Swaps in the disabled editor for blocked port, site, custom group and Enabled cells;
        /// other columns keep the editor assigned in the designer.
        /// </summary>
        private void treeDevices_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (ControlDisposing || PresentationModel == null || IsDisposed)
                return;

            Device device = treeDevices.GetDataRecordByNode(e.Node) as Device;

            if (e.Column.FieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_Port))
            {
                e.RepositoryItem = (IsDisabledCell(device, e.Column.FieldName)) ? repItemSpinEditDisabled : repItemSpinEditPort;
            }
            else if (e.Column.FieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_SiteID))
            {
                e.RepositoryItem = (IsDisabledCell(device, e.Column.FieldName)) ? repItemLookUpEditDisabled : repItemLookUpEditSite;
            }
            else if (e.Column.FieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_CustomGroupID))
            {
                e.RepositoryItem = (IsDisabledCell(device, e.Column.FieldName)) ? repItemLookUpEditDisabled : repItemLookUpEditCustomGroup;
            }
            else if (e.Column.FieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_Enabled))
            {
                e.RepositoryItem = (IsDisabledCell(device, e.Column.FieldName)) ? repItemCheckEditDisabled : repItemCheckEditEnable;
            }
        }

        /// <summary>
        /// Refuses to open an editor on a blocked cell of the focused row, using the same rule that
        /// grays it when drawn.
        /// </summary>
        private void treeDevices_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (ControlDisposing || PresentationModel == null || IsDisposed || treeDevices.FocusedNode == null)
                return;

            Device device = treeDevices.FocusedDataRecord as Device;

            e.Cancel = IsDisabledCell(device, treeDevices.FocusedColumn.FieldName);
        }

        /// <summary>
        /// Validates only device name, network address and Enabled through the model; the value is
        /// passed by ref so the model can replace it, and the edit is valid exactly when no error
        /// text comes back.
        /// </summary>
        private void treeDevices_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (ControlDisposing || PresentationModel == null || IsDisposed || treeDevices.FocusedNode == null)
                return;

            Device device = treeDevices.FocusedDataRecord as Device;
            object value = e.Value;

            if (treeDevices.FocusedColumn.FieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_DeviceName))
            {
                e.ErrorText = PresentationModel.ValidateData(EntityField.Device_DeviceName, device, ref value);
            }
            else if (treeDevices.FocusedColumn.FieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_NetAddress))
            {
                e.ErrorText = PresentationModel.ValidateData(EntityField.Device_NetAddress, device, ref value);
            }
            else if (treeDevices.FocusedColumn.FieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_Enabled))
            {
                e.ErrorText = PresentationModel.ValidateData(EntityField.Device_Enabled, device, ref value);
            }

            e.Value = value;
            e.Valid = string.IsNullOrEmpty(e.ErrorText);
        }

        /// <summary>
        /// Best-fits the columns on the first layout update only, once data and column widths
        /// exist; later passes keep user-set widths.
        /// </summary>
        private void treeDevices_LayoutUpdated(object sender, EventArgs e)
        {
            if (!firstTimeExecuted)
            {
                firstTimeExecuted = true;

                treeDevices.BestFitColumns();
            }
        }

        private void treeDevices_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)
        {
            
        }

        private void treeMenu_BestFitClicked(object sender, EventArgs e)
        {
            treeDevices.BestFitColumns();
        }

        private void treeMenu_ClearSortingClicked(object sender, EventArgs e)
        {
            treeDevices.ClearSorting();
        }

        /// <summary>
        /// Keyboard shortcuts for the focused cell: Ctrl+C copies the cell's field name and device,
        /// Ctrl+V pastes into the same column of every selected row, and Ctrl+F moves focus to the
        /// find filter.
        /// </summary>
        private void treeDevices_KeyDown(object sender, KeyEventArgs e)
        {
            if (treeDevices.FocusedNode == null)
                return;

            string fieldName = treeDevices.FocusedColumn.FieldName;

            // Pasting is refused for columns that do not allow editing and for field names with no
            // matching Device property.
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                if (treeDevices.FocusedColumn.OptionsColumn.AllowEdit == false)
                    return;

                PropertyInfo pi = Utilities.GetProperty(typeof(Device), fieldName);

                if (pi == null)
                    return;

                // First path: an item placed by this page's own Ctrl+C, carrying the field name
                // and the source device.
                GenericListItem item = Clipboard.GetDataObject().GetData(typeof(GenericListItem)) as GenericListItem;
                if (item != null)
                {
                    // Pastes only into the column it was copied from; copying Port and pasting
                    // over Description does nothing.
                    if (item.DisplayText != fieldName)
                        return;

                    Device copiedDevice = item.Tag as Device;
                    if (copiedDevice == null)
                        return;
                    foreach (TreeListNode node in treeDevices.Selection)
                    {
                        Device device = treeDevices.GetDataRecordByNode(node) as Device;
                        if (device == null)
                            continue;

                        // The source device is skipped, so its own value is not written back onto
                        // itself.
                        if (device.ID == copiedDevice.ID)
                            continue;

                        if (IsDisabledCell(device, fieldName))
                            continue;

                        // Reads the copied device's current value for this property via reflection
                        // and writes it into each target node.
                        node.SetValue(treeDevices.FocusedColumn, pi.GetValue(copiedDevice, null));                        
                    }
                    e.Handled = true;
                }
                else if (!string.IsNullOrEmpty(Clipboard.GetText()))
                {
                    // Second path: plain clipboard text, converted to the field's type before it
                    // is written.
                    string value = Clipboard.GetText();
                    object convertedValue = null;

                    // Text columns take the text as it is; other field types are not converted here,
                    // so the paste is skipped for those columns.
                    if (pi.PropertyType == typeof(int))
                    {
                        // Integer fields need whole-number text, e.g. "8080" becomes 8080, while
                        // "80a" fails to parse and the key is left unhandled.
                        int port = 0;
                        if (int.TryParse(value, out port) == false)
                            return;

                        convertedValue = port;
                    }
                    else if(fieldName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_NetAddress))
                    {
                        // Tested before the plain string branch, so the address column accepts
                        // only text that parses as an IP address and stores the parsed address's
                        // string form.
                        IPAddress ipAddr = IPAddress.None;

                        if (IPAddress.TryParse(value, out ipAddr) == false)
                            return;

                        convertedValue = ipAddr.ToString();
                    }
                    else if (pi.PropertyType == typeof(string))
                    {
                        convertedValue = value;
                    }
                    else
                    {
                        return;
                    }

                    // The same converted value goes to every selected row whose cell is not
                    // blocked for that device.
                    foreach (TreeListNode node in treeDevices.Selection)
                    {
                        Device device = treeDevices.GetDataRecordByNode(node) as Device;
                        if (device == null)
                            continue;

                        if (IsDisabledCell(device, fieldName))
                            continue;

                        node.SetValue(treeDevices.FocusedColumn, convertedValue);                        
                    }
                    e.Handled = true;
                }
            }
            else if (e.KeyData == (Keys.C | Keys.Control))
            {
                // Stores the focused column's field name with the focused device, which the Ctrl+V
                // path uses to check the column and read the value.
                Device device = treeDevices.FocusedDataRecord as Device;
                Clipboard.SetDataObject(new GenericListItem(fieldName, device));
                e.Handled = true;
            }
            else if (e.KeyData == (Keys.F | Keys.Control))
            {
                // Marked handled so the key does not also reach the tree's own handling.
                pageFindFilter1.FocusFindFilter();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Devices never have child nodes, so the virtual tree stays flat.
        /// </summary>
        private void treeDevices_VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
        {
            Device device = e.Node as Device;

            if (device == null)
                return;

            e.Children = null;
        }

        /// <summary>
        /// Runs when the page validates with unsaved changes; the outcome either saves, discards,
        /// or cancels validation so focus stays on the page.
        /// </summary>
        private void PageSSGroupNode_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;

            CustomDialogResult cdr = CustomDialogResult.No;

            // While adding new data no question is asked and the result stays No, so the changes
            // are discarded.
            if (!PresentationModel.IsAddingNew)
            {
                cdr = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (cdr)
            {
                case CustomDialogResult.Yes:
                    // A save that the model rejects keeps focus on the page instead of dropping
                    // the edits.
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }

                    SaveChanges();
                    break;

                case CustomDialogResult.No:
                    CancelChanges();
                    break;

                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Apply saves only after the model accepts the data; Cancel always discards the pending
        /// changes.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                    {
                        return;
                    }
                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// The column customization form is separate from the page, so it is hidden here when the
        /// page becomes invisible.
        /// </summary>
        private void PageSSGroupNode_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == false && treeDevices.CustomizationForm != null && treeDevices.CustomizationForm.Visible == true)
            {
                treeDevices.CustomizationForm.Hide();
            }
        }

        /// <summary>
        /// Nothing is exported from an empty list, and nothing is exported if the save dialog
        /// returns no file name. The export is started from a separate thread and runs on the UI thread.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            if (treeDevices.Nodes.Count == 0)
            {
                return;
            }

            SaveFileDialog sf = new SaveFileDialog();

            sf.Filter = "Exel File(*.xls) | *.xls";
            sf.Title = "Save Log File";
            sf.FilterIndex = 1;
            sf.RestoreDirectory = true;
            sf.ShowDialog();

            // Read before the dialog is disposed; a cancelled dialog leaves it empty.
            string fileName = sf.FileName;
            sf.Dispose();

            if (fileName == "")
            {
                return;
            }

            // The chosen file name is passed as the thread's start parameter.
            var myThread = new Thread(ReportExcelThread);
            myThread.Start(fileName);
        }

        /// <summary>
        /// Writes one spreadsheet row per root node in the tree's current order, using index i as
        /// the row number, then saves to the given file and reports completion.
        /// </summary>
        private void ReportExcelThread(Object objectItem)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new Action<Object>(ReportExcelThread), new object[] { objectItem });
                return;
            }

            ExportDeviceExcel log = new ExportDeviceExcel();

            for (int i = 0; i < treeDevices.Nodes.Count; i++)
            {
                List<string> strXls = new List<string>();
                Device device = treeDevices.GetDataRecordByNode(treeDevices.Nodes[i]) as Device;

                // Values mix the cell's display text, as shown in the grid, with properties read
                // from the device; when the record is not a Device those properties become empty
                // strings.
                strXls.Add(Convert.ToBoolean(treeDevices.Nodes[i].GetValue(colEnabled)) ? Resources.UseDevice : Resources.NotUseDevice);
                strXls.Add(treeDevices.Nodes[i].GetDisplayText(colDeviceName));//"디바이스 이름"
                strXls.Add(device == null || device.Manufacturer == null ? string.Empty : device.Manufacturer.Name);//"제조업체 이름"
                strXls.Add(device == null ? string.Empty : device.DeviceModelDisplayText);//"모델 이름"
                strXls.Add(treeDevices.Nodes[i].GetDisplayText(colDescription));//"디바이스 상세정보"
                strXls.Add(treeDevices.Nodes[i].GetDisplayText(colNetAddress));//"IP 주소" 
                strXls.Add(treeDevices.Nodes[i].GetDisplayText(colPort));//"포트 번호"                                   
                strXls.Add(device == null ? string.Empty : device.ChannelNo.ToString());//"채널 번호"
                strXls.Add(treeDevices.Nodes[i].GetDisplayText(colLoginName));//"로그인 이름"                                   
                strXls.Add(device == null ? string.Empty : device.Password);//"암호"   
                strXls.Add(EnableExcelPTZ(device));//"PTZ"     
                strXls.Add(device == null ? string.Empty : device.DeviceCode);// "디바이스 코드"
                strXls.Add(device == null ? string.Empty : device.CameraCode);//"카메라 코드"
                strXls.Add(device == null ? string.Empty : device.SiteName);//"사이트 이름"
                strXls.Add(device == null ? string.Empty : device.CustomGroupName);//"그룹 이름"                
                strXls.Add(device == null ? string.Empty : device.ConfigURL);//"Config URL"  
                strXls.Add(device == null ? string.Empty : device.FullPath);//"리스트 위치"
                
                log.XlsWriteLog(strXls, i);
            }

            log.SaveAs(objectItem as string);

            CustomMessageBox.Show(Resources.CompletedExportFile, Resources.CompletedExportFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Returns the UseDevice text only when the device has a camera that is enabled; no device
        /// or no camera counts as not used.
        /// </summary>
        private string EnableExcelPTZ(Device device)
        {
            if (device == null || device.Camera == null)
            {
                return Resources.NotUseDevice;
            }
            else
            {
                if (device.Camera.Enabled == true)
                {
                    return Resources.UseDevice;
                }
                else
                {
                    return Resources.NotUseDevice;
                }
            }
        }

        /// <summary>
        /// Ignored until LoadData has created the model, which also covers the initial Checked
        /// assignment in the constructor.
        /// </summary>
        private void chkHideChildDevices_CheckedChanged(object sender, EventArgs e)
        {
            if (PresentationModel == null)
            {
                return;
            }

            RefreshTreeList();
        }

        /// <summary>
        /// Allows the drop-down only for the Enabled column; no column or any other column cancels
        /// it.
        /// </summary>
        private void pageFindFilter1_QueryPopupDropDown(object sender, CancelEventArgs e)
        {
            if (pageFindFilter1.FindFilterColumn == null)
            {
                e.Cancel = true;
                return;
            }

            switch (pageFindFilter1.FindFilterColumn.FieldName)
            {
                case "Enabled":
                    break;

                default:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Supplies drop-down entries for the Enabled column as two items whose values are the
        /// strings "true" and "false"; every other column gets an empty list.
        /// </summary>
        private void pageFindFilter1_QueryDropDownItems(object sender, DropDownItemsEventArgs e)
        {
            List<TreeListItem> items = new List<TreeListItem>();

            switch (e.SelectedColumn.FieldName)
            {
                case "Enabled":
                    e.ShowItemImage = false;
                    items.Add(new TreeListItem(null, "활성", "true"));
                    items.Add(new TreeListItem(null, "비활성", "false"));
                    break;
            }

            e.Items = items;
        }
        #endregion
    }
}
