using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.NodePages;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    /// <summary>
    /// Navigation page of the maps: the maps under their map types, or the map groups (the view
    /// types of PmodMapGroup), each opening its node page beside the navigation bar.
    /// </summary>
    public partial class PageMapGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        private object selectedObject;
        private PmodMapGroup pmodMapGroup;

        public event EventHandler SelectedObjectChanged;

        public PageMapGroup()
        {
            InitializeComponent();
        }

        private PmodMapGroup PresentationModel
        {
            get { return pmodMapGroup; }
        }

        private PmodConfigManager ConfigManager
        {
            get { return pmodMapGroup.ConfigManager; }
        }

        private DataModel DataModel
        {
            get { return pmodMapGroup.DataModel; }
        }

        public object SelectedObject
        {
            get { return selectedObject; }
            protected set
            {
                if (selectedObject == value) return;
                selectedObject = value;
                if (SelectedObjectChanged != null) SelectedObjectChanged(this, EventArgs.Empty);
            }
        }

        public bool IsInitialized
        {
            get { return pmodMapGroup != null; }
        }

        public void LoadData(PmodConfigManager model, Control container, ConfigManagerNavGroup group)
        {
            if (pmodMapGroup == null)
            {
                pmodMapGroup = new PmodMapGroup(model, group);
                pmodMapGroup.ViewListChanged += PresentationModel_ViewListChanged;
                pmodMapGroup.NavGroupSelected += PresentationModel_NavGroupSelected;
                pmodMapGroup.MessageRaised += PresentationModel_MessageRaised;
                pmodMapGroup.CommandExecuted += PresentationModel_CommandExecuted;
                foreach (GenericListItem item in pmodMapGroup.ViewTypes) cboViewType.Properties.Items.Add(item.DisplayText);
                cboViewType.SelectedIndex = 0;
                cboViewType.SelectedIndexChanged += cboViewType_SelectedIndexChanged;
            }

            nodePageContainer = container;

            lstMap.FocusedNodeChanged -= lstMap_FocusedNodeChanged;
            lstMap.TreeData = MakeTreeData();
            lstMap.ExpandAll();
            lstMap.FocusedNodeChanged += lstMap_FocusedNodeChanged;

            if (lstMap.FocusedNode != null)
                OnTreeNodeSelected(lstMap.FocusedNode);
            else
                lstMap.FocusFirstNode();
        }

        public Control GetControlType()
        {
            return this;
        }

        void IConfigGroupPage.Show()
        {
            base.Show();
        }

        private TeldaliaViewType SelectedViewType
        {
            get { return (TeldaliaViewType)pmodMapGroup.ViewTypes[Math.Max(cboViewType.SelectedIndex, 0)].Value; }
        }

        /// <summary>
        /// The map view groups the maps of the data model's map view (rebuilt, with ViewListChanged,
        /// when a map changes) under their map types; the group view is the data model's map group tree.
        /// </summary>
        private List<ITeldaliaTreeNode> MakeTreeData()
        {
            if (SelectedViewType == TeldaliaViewType.MapOrgGroupView) return DataModel.GetView(TeldaliaViewType.MapOrgGroupView);

            List<ITeldaliaTreeNode> nodes = new List<ITeldaliaTreeNode>();
            nodes.Add(MakeMapTypeNode("Image Maps", TeldaliaNodeType.ImageMapGroup, MapTypeEnum.ImageMap));
            nodes.Add(MakeMapTypeNode("CAD Maps", TeldaliaNodeType.CADMapGroup, MapTypeEnum.CADMap));
            nodes.Add(MakeMapTypeNode("URL Maps", TeldaliaNodeType.URLMapGroup, MapTypeEnum.URLMap));
            nodes.Add(MakeMapTypeNode("Naver Maps", TeldaliaNodeType.NaverMapGroup, MapTypeEnum.NaverMap));
            return nodes;
        }

        private GroupNode MakeMapTypeNode(string name, TeldaliaNodeType nodeType, MapTypeEnum mapType)
        {
            GroupNode node = new GroupNode(name, nodeType);
            node.ChildNodes.AddRange(DataModel.GetView(TeldaliaViewType.MapView).FindAll(m => ((Map)m).MapTypeEnum == mapType));
            return node;
        }

        private void OnTreeNodeSelected(TreeListNode node)
        {
            if (node == null) return;

            ITeldaliaTreeNode nodeData = lstMap.GetDataRecordByNode(node) as ITeldaliaTreeNode;
            TeldaliaNodeType nodeType = nodeData == null ? 0 : nodeData.GetNodeType();
            IConfigNodePage nodeControl;

            SelectedObject = nodeData;

            switch (nodeType)
            {
                // The URL maps are the web maps: their page edits the web map's settings, which
                // PageWebMapGeneral loads for a web-map provider's node.
                case TeldaliaNodeType.URLMapGroup:
                case TeldaliaNodeType.URLMap:
                    nodeType = TeldaliaNodeType.YahooMap;
                    nodeControl = GetConfigNodePage<PageMapGroupNode>(ConfigManager, nodeType, this);
                    break;
                // A marker opens the page of its map.
                case TeldaliaNodeType.Marker:
                case TeldaliaNodeType.ImageMap:
                case TeldaliaNodeType.CADMap:
                case TeldaliaNodeType.NaverMap:
                    if (nodeData is Marker) nodeType = ((Marker)nodeData).Map.GetNodeType();
                    nodeControl = GetConfigNodePage<PageMapSettings>(ConfigManager, nodeType, this);
                    break;
                case TeldaliaNodeType.MapOrgGroup:
                    nodeControl = GetConfigNodePage<PageMapOrgGroupSetting>(ConfigManager, nodeType, this);
                    break;
                default:
                    nodeControl = GetConfigNodePage<PageEmpty>(ConfigManager, nodeType, this);
                    break;
            }

            nodeControl.LoadData(nodeType, nodeData);
            ShowNodePages(false, nodeControl);
            nodeControl.BringToFront();
        }

        private void DeleteEntity(ITeldaliaTreeNode node)
        {
            if (node == null) return;

            string message = string.Format(Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem + " ({0})", node.DisplayText);
            if (CustomMessageBox.Show(message, Teldalia.Client.ConfigManager.Properties.Resources.RemoveItem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != CustomDialogResult.Yes) return;

            if (node is Map) PresentationModel.DeleteMap((Map)node);
            else if (node is Marker) PresentationModel.DeleteMarker(node.ID);
            else if (node is MapOrgGroup) PresentationModel.DeleteMapGroup(node.ID);
        }

        private void PresentationModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            switch (e.Command)
            {
                case CommandEnum.DeleteEntity:
                    DeleteEntity((e.Value as DeleteEntityCommandArgs).Entity as ITeldaliaTreeNode);
                    break;
                case CommandEnum.EditEntity:
                    lstMap.FocusNodeByData((e.Value as EditEntityCommandArgs).Entity);
                    break;
            }
        }

        private void cboViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstMap.FocusedNodeChanged -= lstMap_FocusedNodeChanged;
            lstMap.TreeData = MakeTreeData();
            lstMap.ExpandAll();
            lstMap.FocusedNodeChanged += lstMap_FocusedNodeChanged;
            lstMap.FocusFirstNode();
            if (lstMap.FocusedNode != null) OnTreeNodeSelected(lstMap.FocusedNode);
        }

        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(PresentationModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            TreeStatusData? savedStatusData = lstMap.SaveTreeStatus();
            lstMap.FocusedNodeChanged -= lstMap_FocusedNodeChanged;
            lstMap.TreeData = MakeTreeData();
            if (savedStatusData != null) lstMap.RestoreTreeStatus(savedStatusData);
            lstMap.FocusedNodeChanged += lstMap_FocusedNodeChanged;

            if (lstMap.FocusedNode != null) OnTreeNodeSelected(lstMap.FocusedNode);
        }

        private void PresentationModel_NavGroupSelected(object sender, EventArgs e)
        {
            OnTreeNodeSelected(lstMap.FocusedNode);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void lstMap_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing || !Visible) return;

            BeginInvoke(new MethodInvoker(() => OnTreeNodeSelected(lstMap.FocusedNode)));
        }

        private void lstMap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) DeleteEntity(lstMap.FocusedTeldaliaTreeNode);
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            if (pmodMapGroup != null)
            {
                pmodMapGroup.ViewListChanged -= PresentationModel_ViewListChanged;
                pmodMapGroup.NavGroupSelected -= PresentationModel_NavGroupSelected;
                pmodMapGroup.MessageRaised -= PresentationModel_MessageRaised;
                pmodMapGroup.CommandExecuted -= PresentationModel_CommandExecuted;
                pmodMapGroup.Dispose();
                pmodMapGroup = null;
            }
        }
    }
}
