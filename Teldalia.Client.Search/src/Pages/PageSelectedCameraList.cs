/*
 * Lists the devices assigned to a search and lets the user unassign them through a delete icon
 * drawn in the "Del" column, except during video and manual searches. LoadData must run before
 * UpdateAssignedCameras, because it stores the presentation model and binds the tree to the
 * assignedDevices list. UpdateAssignedCameras then refills that same list and refreshes the tree.
 * The focused device lives in one field shared by the SelectedDevice setter and the focus-changed
 * handler, and only user-driven focus changes raise ChangedSelectedDevice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.DragAndDrop;
using DevExpress.XtraEditors;

using Teldalia.SharedResources;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Commands;

using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared.Controls.TimeLine;

namespace Teldalia.Client.Search.Pages
{
    public partial class PageSelectedCameraList : TeldaliaPageBase
    {       
        private Device device;
        private DataModel dataModel;
        private PmodSearch pmodSearch;        
        /// <summary>
        /// After LoadData this list object is the tree's data source, so it is cleared and refilled
        /// in place; assigning a new list would leave the tree showing the old one.
        /// </summary>
        private List<ITeldaliaTreeNode> assignedDevices = new List<ITeldaliaTreeNode>();

        public PageSelectedCameraList()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Setting this also copies the model's DataModel, so a null value throws.
        /// </summary>
        protected PmodSearch PresentationModel
        {
            get { return pmodSearch; }
            set
            {
                pmodSearch = value;
                DataModel = value.DataModel;
            }
        }

        protected DataModel DataModel
        {
            get { return dataModel; }
            set
            {                
                dataModel = value;                
            }
        }

        public Device SelectedDevice
        {
            get { return device; }
            set
            {
                // The field is set before the node is focused, so FocusedNodeChanged finds a
                // matching device and returns without raising ChangedSelectedDevice. A device not
                // in the list is still stored, and focus stays where it was.
                if (value == this.device) return;

                device = value;
                TreeListNode node = lstSelectedCamera.FindNodeByData(value);
                if (node != null)
                {
                    lstSelectedCamera.SetFocusedNode(node);
                }
            }
        }

        /// <summary>
        /// UnInitialize detaches exactly these two handlers, so keep the two methods in step.
        /// </summary>
        private void Initialize()
        {
            lstSelectedCamera.CustomDrawNodeCell += lstSelectedCamera_CustomDrawNodeCell;
            lstSelectedCamera.MouseClick += lstSelectedCamera_MouseClick;            
        }

        private void UnInitialize()
        {
            lstSelectedCamera.CustomDrawNodeCell -= lstSelectedCamera_CustomDrawNodeCell;
            lstSelectedCamera.MouseClick -= lstSelectedCamera_MouseClick;
        }

        private void ShowHitInfo(TreeListHitInfo hitInfo)
        {
            // Clicks on empty space or outside any column end here.
            if (hitInfo.Column == null || hitInfo.Node == null)
                return;

            // The tag comparison relies on the designer setting Tag on every column. The click
            // acts on the whole selection, not only on the clicked row.
            if (hitInfo.Column.Tag.ToString() == "Del" && lstSelectedCamera.Selection.Count > 0
                && this.PresentationModel.SearchType != SearchTypeEnum.VideoSearch
                && this.PresentationModel.SearchType != SearchTypeEnum.ManualSearch)
            {
                List<Device> devices = new List<Device>();
                foreach (TreeListNode node in lstSelectedCamera.Selection)
                {
                    // Nodes whose record is not a Device are skipped, so the list sent on can be
                    // empty.
                    Device d = lstSelectedCamera.GetDataRecordByNode(node) as Device;
                    if (d != null)
                    {
                        devices.Add(d);
                    }
                }
                UnassignCameras(devices);
            }
        }

        private void UnassignCameras(List<Device> devices)
        {
            // The page does not remove entries itself; its rows change only when
            // UpdateAssignedCameras is called.
            this.PresentationModel.CommandsModel.ExecuteCommand(this, CommandEnum.UnassignSearchingDevice, devices);
        }

        public void LoadData(PmodSearch model)
        {
            // Only the first model is kept; later calls just rebind the tree.
            if (this.PresentationModel == null)
                this.PresentationModel = model;

            lstSelectedCamera.TreeData = assignedDevices;
        }

        public void UpdateAssignedCameras( List<Device> devices)
        {
            // Contains drops duplicates, so an input of [A, B, A] becomes [A, B]. Playback is
            // enabled only while at least one device remains.
            assignedDevices.Clear();
            foreach (Device d in devices)
            {
                if (assignedDevices.Contains(d) == false)
                    assignedDevices.Add(d);
            }
            this.PresentationModel.EnableSearchPlayback = assignedDevices.Count > 0;
            lstSelectedCamera.CustomRefreshDataSource(false);
        }

        private void lstSelectedCamera_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                TeldaliaTreeList treeList = sender as TeldaliaTreeList;
                ITeldaliaTreeNode dataRecord = treeList.GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;

                //Not allowed to unassign if its video search 
                if (dataRecord == null || this.PresentationModel.SearchType == SearchTypeEnum.VideoSearch || this.PresentationModel.SearchType == SearchTypeEnum.ManualSearch)
                    return;

                if (e.Column.Tag.ToString() == "Del")
                {
                    // The offset of 6 centres an image 12 pixels across. For example, a cell with
                    // Left 100 and Width 40 gives x = 100 + 20 - 6 = 114.
                    int x = e.Bounds.Left + e.Bounds.Width / 2 - 6;
                    int y = e.Bounds.Top + e.Bounds.Height / 2 - 6;
                    e.Graphics.DrawImage(imageCollection1.Images[0], new Point(x, y));
                }                
            }
            catch (Exception ex)            
            {
                // Errors are logged and swallowed so that one bad cell does not break painting of
                // the list.
                LogWriter.WriteLogEntry(ex);
            }    
        }

        private void lstSelectedCamera_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Clicks made while no column is focused are ignored.
                if (lstSelectedCamera.FocusedColumn == null)
                    return;

                ShowHitInfo(lstSelectedCamera.CalcHitInfo(new Point(e.X, e.Y)));               
            }
        }

        private void toolTipController1_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {

        }

        private void lstSelectedCamera_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // When the focused record already equals the field, no event is raised; this keeps
            // SelectedDevice assignments made from code silent.
            if (device == lstSelectedCamera.FocusedDataRecord as Device)
                return;

            // A focused record that is not a Device sets the field to null and still raises the
            // event.
            device = lstSelectedCamera.FocusedDataRecord as Device;                        
            OnChangedSelectedDevice();
        }

        public event EventHandler ChangedSelectedDevice;
        private void OnChangedSelectedDevice()
        {
            if (ChangedSelectedDevice == null)
                return;
            ChangedSelectedDevice(this, EventArgs.Empty);
        }
    }
}
