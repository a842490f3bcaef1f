/*
 * Dialog for picking devices from the connection's data, limited to IP cameras, DVRs and video
 * servers. In multi-check mode the tree shows checkboxes and OK follows whether anything is
 * checked. In single mode OK stays off until a node gets focus, and double-clicking a Device
 * accepts. The view combo swaps the tree between the system view and the custom group view and
 * carries the checks across. Callers may pre-check devices with LoadData before showing the
 * dialog, then read CheckedItems or SelectedDevice once the OK or Cancel button has set
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.Forms
{
    public partial class CheckedDeviceListForm : CustomXtraForm
    {
        /// <summary>
        /// Source of both tree views; it is read in the constructor and again on each view switch.
        /// </summary>
        BRANELORConnection connection;
        /// <summary>
        /// Chooses multi-check or single-select behaviour; the constructor always overwrites this
        /// initializer.
        /// </summary>
        private bool useMultiCheck = true;
        public CheckedDeviceListForm(BRANELORConnection connection, bool useMultiCheck)
        {
            InitializeComponent();
            this.connection = connection;
            this.useMultiCheck = useMultiCheck;
            this.Text = (useMultiCheck ? Resources.SelectDevices : Resources.SelectDevice );
            
            // Columns are rebuilt before TreeData is assigned; only DisplayText is visible, so
            // each node shows as one line of text and ID stays hidden.
            InitColumn();
            if (useMultiCheck)
            {
                this.teldaliaTreeList1.ShowCheckBoxes = true;
                
            }
            this.teldaliaTreeList1.AllowedDisplayTypes.AddRange(new TeldaliaNodeType[]
                {
                    TeldaliaNodeType.IPCamera,
                    TeldaliaNodeType.DVR,
                    TeldaliaNodeType.VideoServer
                });
            
            // The tree starts on the system view, the same view InitCombo then selects in the
            // combo.
            this.teldaliaTreeList1.TreeData = connection.Data.GetView(TeldaliaViewType.SystemView);
            this.treeListController1.SetTreeList(this.teldaliaTreeList1);

            InitCombo();
            // With no checks yet, multi mode starts with OK disabled until CheckedChanged or
            // LoadData enables it; single mode always starts disabled and waits for
            // FocusedNodeChanged.
            if (this.useMultiCheck && this.teldaliaTreeList1.CheckedItems.Count == 0)
            {
                pageButtons1.EnableButton(PageButton.OK, false);
            }
            else if(this.useMultiCheck == false)
            {
                pageButtons1.EnableButton(PageButton.OK, false);
            }
        }

        private void InitColumn()
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn colID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colID.Caption = "ID";
            colID.FieldName = "ID";
            colID.Name = "colID";

            colDisplayText.Caption = "DisplayText";
            colDisplayText.FieldName = "DisplayText";
            colDisplayText.MinWidth = 43;
            colDisplayText.Name = "colDisplayText";
            colDisplayText.Visible = true;
            colDisplayText.VisibleIndex = 0;
            this.teldaliaTreeList1.Columns.Clear();
            this.teldaliaTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colID, colDisplayText });
        }

        private void InitCombo()
        {
            // Items are GenericListItem: the combo shows DisplayText and stores Tag, so EditValue
            // holds a TeldaliaViewType.
            this.cboViewType.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText"));
            this.cboViewType.Properties.DisplayMember = "DisplayText";
            this.cboViewType.Properties.ValueMember = "Tag";

            List<GenericListItem> viewtype = new List<GenericListItem>();
            viewtype.Add(new GenericListItem(Resources.SystemView, TeldaliaViewType.SystemView));
            viewtype.Add(new GenericListItem(Resources.OrgView, TeldaliaViewType.SystemCustomGroupView));
            this.cboViewType.Properties.DataSource = viewtype;
            // The handler is attached before EditValue is set, so the initial selection goes
            // through cboViewType_EditValueChanged the same way a user's choice does.
            this.cboViewType.EditValueChanged += new EventHandler(cboViewType_EditValueChanged);
            this.cboViewType.EditValue = TeldaliaViewType.SystemView;
        }

        /// <summary>
        /// Null or empty input returns at once and leaves existing checks alone. Otherwise the
        /// given devices replace the checked set, and OK is enabled only in multi mode and only if
        /// the tree reports checked items afterwards.
        /// </summary>
        public void LoadData(List<Device> devices)
        {
            if (devices == null || devices.Count == 0)
                return;

            List<ITeldaliaTreeNode> checkedDevice = new List<ITeldaliaTreeNode>();            
            foreach (Device i in devices)
                checkedDevice.Add(i);
            this.teldaliaTreeList1.CheckedItems = checkedDevice;

            if (this.useMultiCheck && this.teldaliaTreeList1.CheckedItems.Count > 0)
            {
                pageButtons1.EnableButton(PageButton.OK, true);
            }
        }

        private void CheckedDeviceListForm_Load(object sender, EventArgs e)
        {
        }

        private void CheckedDeviceListForm_Shown(object sender, EventArgs e)
        {
            // All nodes are expanded once the form is displayed, so every device shows without
            // manual expanding.
            this.teldaliaTreeList1.ExpandAll();
        }

        /// <summary>
        /// Runs in both modes: OK is enabled exactly when at least one item is checked.
        /// </summary>
        private void teldaliaTreeList1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.teldaliaTreeList1.CheckedItems.Count == 0)
            {
                pageButtons1.EnableButton(PageButton.OK, false);
            }
            else
            {
                pageButtons1.EnableButton(PageButton.OK, true);
            }
        }

        /// <summary>
        /// Setting DialogResult closes a modally shown form with that result; any other button type
        /// is ignored.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                    DialogResult = DialogResult.OK;
                    break;
                case PageButton.Cancel:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        private void cboViewType_EditValueChanged(object sender, EventArgs e)
         {
             // Checks are captured before TreeData is replaced and reassigned afterwards, so a
             // switch keeps the same devices checked in the new view.
             List<ITeldaliaTreeNode> lastCheckedDevices = this.teldaliaTreeList1.CheckedItems;

             // The choice is matched by its displayed text against the resource strings used to
             // build the list. Text that matches neither leaves the tree's data as it is, though
             // the tree is still expanded.
             if (this.cboViewType.Text == Resources.SystemView)
             {
                 this.teldaliaTreeList1.TreeData = this.connection.Data.GetView(TeldaliaViewType.SystemView);
                 this.teldaliaTreeList1.CheckedItems = lastCheckedDevices;
             }
             else if (this.cboViewType.Text == Resources.OrgView)
             {
                 this.teldaliaTreeList1.TreeData = this.connection.Data.GetView(TeldaliaViewType.SystemCustomGroupView);
                 this.teldaliaTreeList1.CheckedItems = lastCheckedDevices;
             }

             this.teldaliaTreeList1.ExpandAll();
        }
        private void teldaliaTreeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click accepts only in single mode and only when the focused record is a
            // Device; on other nodes it does nothing.
            if(this.useMultiCheck == false)
            {
                if(this.SelectedDevice != null)
                    this.DialogResult = DialogResult.OK;
            }
        }
        private void teldaliaTreeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (this.useMultiCheck == false)
            {
                // In single mode any focus change enables OK, whatever kind of node was focused.
                pageButtons1.EnableButton(PageButton.OK, true);
            }
        }

        public List<ITeldaliaTreeNode> CheckedItems
        {
            // Returns whatever the tree currently reports as checked.
            get { return teldaliaTreeList1.CheckedItems ; }
        }

        public Device SelectedDevice
        {
            // Null when nothing is focused or when the focused record is not a Device.
            get
            {
                if (this.teldaliaTreeList1.FocusedDataRecord == null)
                    return null;

                Device device = (this.teldaliaTreeList1.FocusedDataRecord as Device);
                if (device == null)
                    return null;
                return device;
            }
        }

    }
}
