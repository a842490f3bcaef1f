/*
 * Handles tree list events on the device group page. Custom groups, sites and devices get no
 * default child nodes. A selection in treeParentDevices narrows treeOrgAll to the custom groups
 * plus the cameras behind the selected cameras, encoders and servers. Column visibility, order and
 * width stay in step across every tree in dicTrees, and each target tree's handler is unhooked
 * while it is changed so the change does not echo back. The file also vets column drags, adds a
 * reset-sort menu entry, fills empty first cells with bracketed text and runs quick-add from the
 * network address box and the discovered-devices panel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Keys = System.Windows.Forms.Keys;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    /// <summary>
    /// Display and organize devices into device groups
    /// </summary>
    public partial class PageDeviceGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        /// <summary>
        /// Only a parent record that is a CustomGroup turns off default child nodes. For a null or
        /// non-TeldaliaBase parent, or any other entity type, the event args are left untouched and
        /// the tree builds its default children.
        /// </summary>
        void treeOrgAll_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            //not custom child for group
            var groupEntity = e.ParentNodeData as TeldaliaBase;
            if (groupEntity == null || groupEntity.EntityType != EntityType.CustomGroup)
            {
                return;
            }
            e.UseDefaultNodes = false;
        }

        /// <summary>
        /// Same rule as the org tree, but it applies to Site records in the sites tree.
        /// </summary>
        void treeSites_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            //not custom child for site
            var site= e.ParentNodeData as TeldaliaBase;
            if (site == null || site.EntityType != EntityType.Site)
            {
                return;
            }
            e.UseDefaultNodes = false;
        }

        private void treeParentDevices_TreeNodeSelected(ITeldaliaTreeNode treeNode)
        {
           
        }
        
        #region Tree List
        /// <summary>
        /// Right expands the focused node and Left collapses it. Other keys do nothing here, and
        /// e.Handled is never set, so the tree's own key handling still runs after this.
        /// </summary>
        private void treeParentDevices_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
			{
			    case Keys.Right:
                    if (treeParentDevices.FocusedNode != null)
                    {
                        treeParentDevices.FocusedNode.Expanded = true;
                    }
				   break;
                case Keys.Left:
                    if (treeParentDevices.FocusedNode != null)
                    {
                        treeParentDevices.FocusedNode.Expanded = false;
                    }
                    break;
			}
        }
        
        /// <summary>
        /// Device records get no default child nodes in this tree. Every other record type keeps
        /// them.
        /// </summary>
        private void treeParentDevices_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            if (e.ParentNodeData is Device)
            {
                e.UseDefaultNodes = false;
            }
        }

        private void treeParentDevices_SelectionChanged(object sender, EventArgs e)
        {
            // While layoutControlGroup5 is collapsed the filter is not rebuilt.
            // layoutControl2_GroupExpandChanged calls this method again when a group expands.
            if (!layoutControlGroup5.Expanded)
            {
                return;
            }
            // afterDevices also acts as a dedupe list. A camera reached twice, for example
            // selected directly and also under a selected encoder, goes into the filter only once.
            var afterDevices = new List<Device>();
            ITeldaliaTreeNode treeNode;
            treeOrgAll.EnableFilteredNodes = true;
            // The filter is rebuilt from scratch on each selection change. It always starts with
            // every custom group so the group nodes can still show as parents of the allowed
            // cameras.
            treeOrgAll.AllowedFilterNodes.Clear();
            treeOrgAll.AllowedFilterNodes.AddRange(DataModel.CustomGroups.ConvertItemType<ITeldaliaTreeNode>());
            foreach (var treeListNode in treeParentDevices.Selection)
            {
                treeNode = treeParentDevices.GetDataRecordByNode(treeListNode) as ITeldaliaTreeNode;
                if (treeNode != null)
                {
                    // There are three cases. An IP camera device adds itself; any other device
                    // adds its camera children; a record that is not a Device is taken as a
                    // Server, and its storage server's cameras are added.
                    if (treeNode is Device)//device
                    {
                        if (treeNode.GetNodeType() == TeldaliaNodeType.IPCamera)//device camera
                        {
                            if (!afterDevices.Contains(treeNode as Device))
                            {
                                treeOrgAll.AllowedFilterNodes.Add(treeNode);
                                afterDevices.Add(treeNode as Device);
                            }
                        }
                        else//device encoder
                        {
                            //find camera
                            foreach (Device camera in treeNode.ChildNodes)
                            {
                                if (camera.IsCamera && !afterDevices.Contains(camera))
                                {
                                    treeOrgAll.AllowedFilterNodes.Add(camera);
                                    afterDevices.Add(camera);
                                }
                            }
                        }
                    }
                    else//server
                    {
                        // The record is converted with "as" and then read through
                        // StorageServer.Cameras. Each camera contributes its Device, not the
                        // camera object.
                        var server = treeNode as Server;
                        foreach (var camera in server.StorageServer.Cameras)
                        {
                            if (!afterDevices.Contains(camera.Device))
                            {
                                treeOrgAll.AllowedFilterNodes.Add(camera.Device);
                                afterDevices.Add(camera.Device);
                            }
                        }
                    }
                }
            }
            // The tree is refreshed before the expansion, so the nodes exist when
            // ExpandNodeByTeldaliaTreeNode looks them up.
            treeOrgAll.CustomRefreshDataSource(false);
            // Every collected camera is expanded in treeOrgAll so it shows under its group, in the
            // order the cameras were gathered.
            foreach (Device afterDevice in afterDevices)
            {
                treeOrgAll.ExpandNodeByTeldaliaTreeNode(afterDevice);
            }
        }

        /// <summary>
        /// Focuses the double-clicked offline device's record in whichever tree is currently
        /// active.
        /// </summary>
        private void treeOfflineDevices_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            ActiveTreeList.FocusNodeByData(treeNode);
        }
        #endregion
        /// <summary>
        /// Counts visible columns whose Tag is null or does not contain "Virtual". For example,
        /// visible columns Name, Address and one tagged "Virtual" give 2. A non-null Tag is cast to
        /// string.
        /// </summary>
        private int GetTreeNoneImageColumns(TeldaliaTreeList treeList)
        {
            int result = 0;
            foreach (TreeListColumn visibleColumn in treeList.VisibleColumns)
            {
                if(visibleColumn.Tag == null || !((string)visibleColumn.Tag).Contains("Virtual"))
                {
                    result++;
                }
            }
            return result;
        }

        #region Update columns between trees
        private void SetColumnWidth(TeldaliaTreeList treeList, string fieldName, int width)
        {
            // The width handler is detached while widths are written so these assignments do not
            // run treeList_ColumnWidthChanged and push widths back out to the other trees.
            treeList.ColumnWidthChanged -= new ColumnWidthChangedEventHandler(treeList_ColumnWidthChanged);
          
            int columnCount = treeList.VisibleColumns.Count;
            for (int i = 0; i < columnCount; i++)
            {
                var column = treeList.VisibleColumns[i];
                // The column matching fieldName takes the new width. Every visible virtual column
                // is reset to 14. All other columns keep their width.
                if (column.FieldName == fieldName)
                {
                    column.Width = width;
                }
                else if (column.Tag != null && ((string)column.Tag).Contains("Virtual"))//virtual column
                {
                    column.Width = 14;
                }
            }
            treeList.ColumnWidthChanged += new ColumnWidthChangedEventHandler(treeList_ColumnWidthChanged);
        }
        

        /// <summary>
        /// Runs when a column's visibility or position changes in one tree, and repeats that change
        /// in every other tree.
        /// </summary>
        private void treeList_ColumnChanged(object sender, ColumnChangedEventArgs e)
        {
            if (this.PresentationModel == null)
            {
                return;
            }
            TeldaliaTreeList activeTree = sender as TeldaliaTreeList;

            int activeTreeVisibleColumns = GetTreeNoneImageColumns(activeTree);
            
            // The first visible column can be resized only when more than one non-virtual column
            // is showing.
            activeTree.VisibleColumns[0].OptionsColumn.AllowSize = activeTreeVisibleColumns> 1;
            // Locks the last non-virtual slot. With 3 non-virtual columns this is
            // VisibleColumns[2]. The lookup relies on the virtual columns following the
            // non-virtual ones.
            activeTree.VisibleColumns[activeTreeVisibleColumns - 1].OptionsColumn.AllowSize = false;//grayicon column

            foreach (var treeList in dicTrees.Values)
            {
                if (treeList == activeTree)
                {
                    continue;
                }
                // Unhooks this handler on the target tree while its VisibleIndex changes.
                // Otherwise the change would re-enter and push back to the other trees, the active
                // one included.
                treeList.ColumnChanged -= new ColumnChangedEventHandler(treeList_ColumnChanged);
                treeList.SuspendLayout();
                if (e.Column.Visible)
                {
                    // Columns are matched by FieldName, so each tree needs a column with the same
                    // field name. A hidden column gets VisibleIndex -1.
                    treeList.Columns[e.Column.FieldName].VisibleIndex = e.Column.VisibleIndex;
                }
                else
                {
                    treeList.Columns[e.Column.FieldName].VisibleIndex = -1;
                }
                // The size locks use the active tree's column count, not this tree's, so all trees
                // lock the same positions.
                treeList.VisibleColumns[0].OptionsColumn.AllowSize = activeTreeVisibleColumns > 1;
                treeList.VisibleColumns[activeTreeVisibleColumns - 1].OptionsColumn.AllowSize = false;//grayicon column
                
                if (e.Column.Visible)
                {
                    // Width is copied only for a column that is shown. A hidden column keeps its
                    // width in the other trees.
                    SetColumnWidth(treeList, e.Column.FieldName, e.Column.Width);
                }
                treeList.ResumeLayout();
                treeList.ColumnChanged += new ColumnChangedEventHandler(treeList_ColumnChanged);
            }
        }

        /// <summary>
        /// Pushes a width change to every other tree. SetColumnWidth detaches the width handler on
        /// each target, so the change does not loop back.
        /// </summary>
        private void treeList_ColumnWidthChanged(object sender, ColumnChangedEventArgs e)
        {
            foreach (var treeList in dicTrees.Values)
            {
                if (treeList == sender)
                    continue;
                SetColumnWidth(treeList, e.Column.FieldName, e.Column.Width);
            }
        }

        #region Support drag drog between trees
        private void treeList_DragObjectOver(object sender, DragObjectOverEventArgs e)
        {
            // A negative drop index means the column would leave the visible set. This is refused
            // when only one non-virtual column remains, so a tree always keeps at least one data
            // column.
            if (e.DropInfo.Index < 0)
            {
                if (GetTreeNoneImageColumns(ActiveTreeList) <= 1)//can not sort
                {
                    e.DropInfo.Valid = false;
                }
            }
            else
            {
                // Refuses a drop right after a virtual column. The Index > 0 check keeps the
                // lookup at Index - 1 from reading before the first column.
                if (e.DropInfo.Index > 0 && ActiveTreeList.VisibleColumns[e.DropInfo.Index - 1].Tag != null && ((string)ActiveTreeList.VisibleColumns[e.DropInfo.Index - 1].Tag).Contains("Virtual"))
                {
                    e.DropInfo.Valid = false;
                }
            }
        }
        #endregion
        #region Cell
        /// <summary>
        /// Runs only for a right-click on a column header. It inserts Reset Sort as the third menu
        /// item.
        /// </summary>
        private void treeList_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)
        {
            TreeListHitInfo hitInfo = ActiveTreeList.CalcHitInfo(e.Point);
            if (hitInfo.HitInfoType != HitInfoType.Column)
            {
                return;
            }
            e.Menu.Items.Insert(2, new DevExpress.Utils.Menu.DXMenuItem(Teldalia.Client.ConfigManager.Properties.Resources.ResetSort, treeList_ResetSortMenuItemClicked));

            //For tree menu
            if (ActiveTreeList.CustomizationFormBounds != Rectangle.Empty)
            {
                var rect = ActiveTreeList.Parent.RectangleToScreen(ActiveTreeList.Bounds);
                int X = rect.Right;
                int Y = rect.Bottom;
                int width = ActiveTreeList.CustomizationFormBounds.Width;
                int height = ActiveTreeList.CustomizationFormBounds.Height;
                X -= width;
                Y -= height;

                ActiveTreeList.CustomizationFormBounds = new Rectangle(X, Y, width, height);
            }
        }

        private void treeList_ResetSortMenuItemClicked(object sender, EventArgs e)
        {
            // Clears every sort column, then rebuilds the tree so rows return to data order.
            ActiveTreeList.ClearSorting();
            RefreshTreeList();
        }
        #endregion 
        #region Text when type device
        /// <summary>
        /// Fills a blank first cell with "[DisplayText]", for example "[Cam1]", when every visible
        /// column's property on the record is empty.
        /// </summary>
        private void treeList_QueryNodeCellText(object sender, QueryNodeCellTextEventArgs e)
        {
            TeldaliaTreeList activeTree = sender as TeldaliaTreeList;
            //show text for ConferenceView only
            if (activeTree.Columns[0].Visible)
            {
                return;
            }
            //only first cell is empty
            if (e.Column.VisibleIndex != 0 || !string.IsNullOrEmpty(e.CellText))
            {
                return;
            }
            //not show display text for virtual columns
            if (e.Column.Tag != null && ((string)e.Column.Tag).Contains("Virtual"))
            {
                return;
            }

            //get data node
            ITeldaliaTreeNode dataRecord = activeTree.GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;

            //text changed if cells are "" only
            bool changed = true;
            foreach (var column in activeTree.VisibleColumns)
            {
                // Each visible column's FieldName is looked up by reflection on the record. A
                // missing property counts as empty, and any one non-empty value keeps the original
                // text.
                var property = dataRecord.GetType().GetProperty(column.FieldName);
                // A property that returns null counts as empty.
                if (property != null && !string.IsNullOrEmpty(Convert.ToString(property.GetValue(dataRecord, null))))
                {
                    changed = false;
                }
            }
           
            if (changed)
            {
                e.CellText = string.Format("[{0}]", dataRecord.DisplayText);
            }
               
        }

        #endregion
        
        #endregion Tree List Events

        #region Quick Add
        void ipFinder_SearchStarted(object sender, EventArgs e)
        {
            // When raised off the UI thread, the handler re-invokes itself through Invoke and
            // returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(ipFinder_SearchStarted), sender, e);
                return;
            }
        }
        private void TreeList_NodeDoubleClicked(object sender, NodeEventArgs e)
        {
            // Passes the Server of the storage server above the focused node, or null when none is
            // found.
            var storageServer = FindStorageServerOfFocusedNode();
            AddDiscoveredDevices(storageServer != null ? storageServer.Server : null);
        }
        #endregion QuickAdd

        #region Event
        private void layoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            // The splitter is updated for any group. The discovery start and stop below happen
            // only when layoutControlGroup3 is always visible and is the group that changed.
            ShowHideSplitter();

            if (layoutControlGroup3.Visibility != DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {//Tree device group is hidden
                return;
            }

            if (e.Group == layoutControlGroup3)//Device Group
            {
                if (e.Group.Expanded)
                {
                    // Discovery runs only while the device group panel is expanded and stops when
                    // it collapses.
                    pageDiscoverred1.Start();
                }
                else
                {
                    pageDiscoverred1.Stop();
                }
            }
        }
       
        private void layoutControl2_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            if (e.Group.Expanded)
            {
                // On expand, the camera filter is rebuilt through the selection handler, but only
                // when treeParentDevices has a focused record.
                if (treeParentDevices.FocusedDataRecord != null)
                {
                    treeParentDevices_SelectionChanged(this, EventArgs.Empty);
                }
            }
            else //dispose tree
            {
                // On collapse, the filter is switched off and emptied, and treeOrgAll is refreshed
                // with true so every node shows again.
                treeOrgAll.EnableFilteredNodes = false;
                treeOrgAll.AllowedFilterNodes.Clear();
                treeOrgAll.CustomRefreshDataSource(true);
            }
        }

        private void txtNetworkAddress_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // An empty address is ignored. Otherwise the text is passed to AddNewDevice with the
            // server of the focused node.
            if (string.IsNullOrEmpty(txtNetworkAddress.Text))
            {
                return;
            }
            AddNewDevice(FindServerOfFocusedNode(), txtNetworkAddress.Text);
        }

        private void txtNetworkAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a plain Enter matches. Enter on empty text
            // returns without setting Handled.
            switch (e.KeyData)
            {
                case Keys.Enter:
                    if (string.IsNullOrEmpty(txtNetworkAddress.Text))
                    {
                        return;
                    }
                    AddNewDevice(FindServerOfFocusedNode(), txtNetworkAddress.Text);
                    e.Handled = true;
                    break;
            }
        }

        private void txtNetworkAddress_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // An empty value shows the placeholder "QuickAdd) Address [:WebPort]" from resources
            // and a tooltip formatted with the OEM name.
            if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                e.DisplayText = string.Format("{0}) {1} [:{2}]", Teldalia.Client.ConfigManager.Properties.Resources.QuickAdd, Teldalia.Client.ConfigManager.Properties.Resources.Address, Teldalia.Client.ConfigManager.Properties.Resources.WebPort);
                txtNetworkAddress.ToolTip = string.Format(Teldalia.Client.ConfigManager.Properties.Resources.TipQuickAdd, PresentationModel.DataModel.SystemSettings.General_OEMName);
                // Switches the font to italic once. This handler is detached during the font
                // change so it is not re-entered while the appearance updates.
                if (txtNetworkAddress.Properties.Appearance.Font.Style != System.Drawing.FontStyle.Italic)
                {
                    txtNetworkAddress.CustomDisplayText -= new CustomDisplayTextEventHandler(txtNetworkAddress_CustomDisplayText);
                    txtNetworkAddress.Properties.Appearance.Font = new System.Drawing.Font(txtNetworkAddress.Properties.Appearance.Font, System.Drawing.FontStyle.Italic);
                    txtNetworkAddress.CustomDisplayText += new CustomDisplayTextEventHandler(txtNetworkAddress_CustomDisplayText);
                }
            }
            else
            {
                // Real text clears the placeholder tooltip.
                txtNetworkAddress.ToolTip = string.Empty;
            }
        }

        private void txtNetworkAddress_TextChanged(object sender, EventArgs e)
        {
            // The first typed character switches the font from the placeholder italic back to
            // regular, with the display-text handler detached during the change.
            if (!string.IsNullOrEmpty(txtNetworkAddress.Text) && txtNetworkAddress.Properties.Appearance.Font.Style == System.Drawing.FontStyle.Italic)
            {
                txtNetworkAddress.CustomDisplayText -= new CustomDisplayTextEventHandler(txtNetworkAddress_CustomDisplayText);
                txtNetworkAddress.Properties.Appearance.Font = new System.Drawing.Font(txtNetworkAddress.Properties.Appearance.Font, System.Drawing.FontStyle.Regular);
                txtNetworkAddress.CustomDisplayText += new CustomDisplayTextEventHandler(txtNetworkAddress_CustomDisplayText);
            }
        }

        private void barButtonEditDevices_ItemClick(object sender, ItemClickEventArgs e)
        {
            PopupForm frm = new PopupForm();
            PageDeviceInformations pagedevice = new PageDeviceInformations();
            // Forces the page's controls to be created before LoadData fills them. The dialog is
            // modal, and it is disposed once ShowDialog returns.
            pagedevice.CreateControl();
            pagedevice.LoadData(PresentationModel.ConfigManager);
            frm.Text = Properties.Resources.EditDevices;
            frm.LoadConfigPage(pagedevice);
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            frm.MaximizeBox = true;

            frm.ShowDialog();
            frm.Dispose();
        }

        #endregion

        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // BeforeDisposeComponents runs first, before the designer components and the base
            // control are disposed.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
