/*
 * Shows storage servers, video servers and related groups in a tree and lets the user send a
 * camera to a failover storage server by dragging or double-clicking it. Initialize must run
 * first: it stores the search presentation model, sets which node types may appear or be dropped,
 * and installs the popup handler. LoadData then fills the tree. Before a drag or double-click, the
 * camera's parent group name is matched against the data store's storage servers to set the video
 * manager's target server, and a shared flag records whether a match was found. UpdateDeviceState
 * then marks devices in other groups as not draggable and grays their group rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.Commands;

namespace Teldalia.Client.Search.Pages
{
    public partial class FailoverViewer : XtraUserControl
    {
        /// <summary>
        /// Assigned only by Initialize; every member that reaches the data model, video manager or
        /// command model depends on it.
        /// </summary>
        PmodSearch pmodSearch;
        /// <summary>
        /// Holds the result of the last SetTargetStorageServer call; the double-click handler reads
        /// it right after making that call.
        /// </summary>
        bool targetStorageServerFound;

        protected PmodSearch PresentationModel
        {
            get
            {
                return pmodSearch;
            }
        }

        public FailoverViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Finds the first storage server whose Name equals the name of the node's parent group.
        /// The flag is cleared first, so no match, a node without a parent group, or any exception
        /// in the lookup all leave it false with the target ID unchanged.
        /// </summary>
        private void SetTargetStorageServer(TreeListNode node)
        {
            targetStorageServerFound = false;
            try
            {
                TreeNodeExtendedData tagData = node.ParentNode.Tag as TreeNodeExtendedData;
                GroupNode treeNode = tagData.CustomData as GroupNode;

                foreach (StorageServer storage in ((TeldaliaDataStore)PresentationModel.DataModel).GetEntityList<StorageServer>())
                    if (storage.Name == treeNode.Name)
                    {
                        PresentationModel.VideoManager.TargetFailoverStorageServerID = storage.StorageServerID;
                        targetStorageServerFound = true;
                        return;
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the tree's root nodes are scanned, each taken as a group of devices. With a null
        /// target every device gets IsIgnoreDrag false; otherwise devices in groups whose
        /// DisplayText differs from the target's parent group get true.
        /// </summary>
        protected void UpdateDeviceState(TreeListNode targetNode)
        {
            TreeNodeExtendedData tagData = null;
            GroupNode treeNode = null;

            if (targetNode != null && targetNode.ParentNode != null)
            {
                tagData = targetNode.ParentNode.Tag as TreeNodeExtendedData;
                treeNode = tagData.CustomData as GroupNode;
            }

            foreach (TreeListNode node in lstFailover.Nodes)
            {
                TreeNodeExtendedData treeNodeData = node.Tag as TreeNodeExtendedData;
                GroupNode groupNode = treeNodeData.CustomData as GroupNode;

                if (groupNode != null)
                    foreach (ITeldaliaTreeNode cameraDevice in groupNode.ChildNodes)
                        if (cameraDevice is Device)
                        {
                            // For example, with the target under group "A", devices in "A" get
                            // false and devices in "B" get true.
                            Boolean state = treeNode != null && treeNode.DisplayText != groupNode.DisplayText ? true : false;
                            (cameraDevice as Device).IsIgnoreDrag = state;
                            // The value is written on the group's own row, where the designer's
                            // format condition grays the whole row when it is true.
                            node.SetValue (colIsIgnoreDrag, state);
                        }
            }
        }

        public void Initialize(PmodSearch pmod)
        {
            pmodSearch = pmod;

            treeListController1.SetTreeList(lstFailover);

            // the list of entity types this tree will allow
            lstFailover.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>(new TeldaliaNodeType[] 
                                                                        {
                                                                            TeldaliaNodeType.StorageServer, TeldaliaNodeType.StorageServerGroup,                                                                            
                                                                            TeldaliaNodeType.VideoServer,
                                                                            TeldaliaNodeType.Alarm,
                                                                            TeldaliaNodeType.RecordingActionGroup
                                                                        }));

            // the drop list of nodes this tree will allow
            lstFailover.AddAllowedDragDropTypes(new List<TeldaliaNodeType>() 
                                                { 
                                                   TeldaliaNodeType.Alarm, // while the alarms shouldn't drag/drop change here someone will run into trouble because of it
                                                   TeldaliaNodeType.RecordingActionGroup,
                                                   TeldaliaNodeType.VideoServer,
                                                   TeldaliaNodeType.ActionGroup,
                                                   TeldaliaNodeType.StealthCommandGroup
                                                });

            // Clearing the data before the refresh leaves the tree empty until LoadData supplies
            // nodes.
            lstFailover.TreeData = null;
            lstFailover.CustomRefreshDataSource(false);
            lstFailover.UseDefaultImage = true;
            lstFailover.UseCustomCellDrawing = true;
            // The handler is built from PresentationModel, so pmodSearch must already be assigned
            // above.
            lstFailover.PopupHandler = new SystemTreePopupHandler(PresentationModel);
        }

        public void UpdateAllDeviceStates()
        {
            // A null target clears IsIgnoreDrag on every device, making all groups draggable
            // again.
            UpdateDeviceState(null);
        }

        public void UpdateDeviceState()
        {
            UpdateDeviceState(lstFailover.FocusedNode);
        }

        public void LoadData(List<ITeldaliaTreeNode> nodes)
        {
            lstFailover.TreeData = nodes;
            // Expanding makes the device rows under each group visible; a null list just leaves
            // the tree empty.
            if (nodes != null)
                lstFailover.ExpandAll();
        }

        private void lstFailover_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
        {
            TreeNodeExtendedData tagData = e.Node.Tag as TreeNodeExtendedData;

            // Devices marked IsIgnoreDrag skip the lookup, so the target server keeps its previous
            // value; the drag itself is not cancelled here.
            if (tagData.CustomData is Device && !(tagData.CustomData as Device).IsIgnoreDrag)
                SetTargetStorageServer(e.Node);
        }

        private void lstFailover_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a focused Device that is not marked IsIgnoreDrag can be sent.
            if ((!(lstFailover.FocusedDataRecord is Device)) || ((lstFailover.FocusedDataRecord as Device).IsIgnoreDrag))
                return;

            SetTargetStorageServer(lstFailover.FocusedNode);
            if (!targetStorageServerFound)
                return;
            // The target server is set just above so that this command runs
            // against the camera's own server group.
            PresentationModel.CommandsModel.ExecuteCommand(this, CommandEnum.ForceNextCameraToFailoverServer, lstFailover.FocusedDataRecord as Device);
            // Uses the focused camera as the target, so devices in every other group become
            // ignored and their group rows turn gray.
            UpdateDeviceState();
        }
    }
}
