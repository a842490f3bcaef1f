/*
 * Shows emergency groups and emergency agents as a two-level tree and shows an editor for the
 * focused item. InitConfigPage stores the presentation model, builds two header nodes from the
 * data model's group and agent lists, binds them to the tree and picks a tab. Each focus change
 * goes through SelectTabPage, which picks the tab by node type and loads the focused entity into a
 * shared editor page. Adding an item lays a separate editor page over the matching tab and locks
 * the other controls; when that page is disposed, the controls unlock, the tree is rebuilt and the
 * new entity gets focus. Deleting removes the focused entity by ID and then rebuilds the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Teldalia.Common.Entities;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using ConfigManager = Teldalia.Client.PresentationModel.ConfigManager.PmodConfigManager;
using DataModel = Teldalia.Client.Shared.DataModel;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    /// <summary>
    /// Most members go through DataModel, which dereferences the presentation model, so the host
    /// has to call InitConfigPage before the page is used.
    /// </summary>
    public class PageEmergencyGroupPopup : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Each value is used as an index into tabEmergencyAgent.TabPages, so the order must match
        /// the AddRange call in InitializeComponent: tabNoSelected, tabEmergencyGroup, tabEmpty,
        /// xtraTabPage1. Reordering either side shows the wrong page.
        /// </summary>
        private enum EmrGroupTabPages
        {
            /// <summary>
            /// Shown when at least one group or agent exists but no tree node has focus.
            /// </summary>
            NoSelected = 0,
            EmergencyGroup = 1,
            /// <summary>
            /// Shown when both data model lists are empty.
            /// </summary>
            Empty = 2,
            /// <summary>
            /// Index 3 is xtraTabPage1, the page that holds pageEmergencyAgent1.
            /// </summary>
            EmergencyAgent = 3
        }

        /// <summary>
        /// Holds the tree's root nodes. It starts as an empty list, and after MakeViewData it holds
        /// the two header nodes whose children are the group and agent entities.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> emergencies = new SortedBindingList<ITeldaliaTreeNode>();
        /// <summary>
        /// Null until InitConfigPage runs. DataModel and both entity lists read through it, and it
        /// is passed to every LoadData and LoadNewData call.
        /// </summary>
        private PmodConfigManager pmodConfigManager = null;
        /// <summary>
        /// Non-null only while a new group is being entered, from AddEmergencyGroup until its
        /// Disposed handler clears it. EnableEditControls treats a non-null value as the lock
        /// signal.
        /// </summary>
        private PageEmergencyGroup pageEmergencyGroupForNew = null;
        /// <summary>
        /// Non-null only while a new agent is being entered. It is set in AddEmergencyAgent,
        /// cleared in its Disposed handler, and read by EnableEditControls in the same way as the
        /// group field.
        /// </summary>
        private PageEmergencyAgent pageEmergencyAgentForNew = null;

        /// <summary>
        /// Component container released in Dispose before the base class disposes the child
        /// controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        /// <summary>
        /// Closes with DialogResult.OK. It is disabled while a new-item page is open.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton butOK;
        /// <summary>
        /// Its Click is wired to lnkDeleteEmergencyGroup_Click. EnableEditControls enables it only
        /// when CanDeleteEmrGroup allows it.
        /// </summary>
        private System.Windows.Forms.LinkLabel lnkDeleteItem;
        private System.Windows.Forms.LinkLabel lnkAddEmergencyGroup;
        private DevExpress.XtraEditors.GroupControl grpMsgGroup;
        private DevExpress.XtraTab.XtraTabControl tabEmergencyAgent;
        private DevExpress.XtraTab.XtraTabPage tabNoSelected;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblTip;
        private Teldalia.Client.Shared.Controls.MultiLineLabel multiLineLabel1;
        private DevExpress.XtraTab.XtraTabPage tabEmergencyGroup;
        private DevExpress.XtraTab.XtraTabPage tabEmpty;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl2;
        private Teldalia.Client.Shared.Controls.MultiLineLabel object_eedb194d_ffaa_434c_8074_a658d9d44feb;
        private Teldalia.Client.Shared.Controls.MultiLineLabel object_2cc8d531_78ed_4c99_88a9_3378bc56742e;
        private Teldalia.Client.Shared.Controls.MultiLineLabel multiLineLabel2;
        /// <summary>
        /// A single editor reused for every focused group. SelectTabPage reloads it with the
        /// focused entity.
        /// </summary>
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageEmergencyGroup pageEmergencyGroup1;
        /// <summary>
        /// Bound to the emergencies list. Its FocusedNodeChanged and BeforeFocusNode events drive
        /// tab selection and keep header nodes from taking focus.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstEmergencyItems;
        private System.Windows.Forms.LinkLabel lnkAddEmergencyAgent;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        /// <summary>
        /// A single editor reused for every focused agent, placed on xtraTabPage1.
        /// </summary>
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageEmergencyAgent pageEmergencyAgent1;

        #region Constructor

        /// <summary>
        /// Builds only the controls. No data is loaded until InitConfigPage is called.
        /// </summary>
        public PageEmergencyGroupPopup()
        {
            InitializeComponent();
            // Tab headers are hidden, so the user cannot switch pages; only code sets
            // SelectedTabPageIndex.
            this.tabEmergencyAgent.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        #endregion

        #region Property


        /// <summary>
        /// Returns the focused tree node, which can be a group header or null when nothing is
        /// focused; callers must check the node type before casting.
        /// </summary>
        public ITeldaliaTreeNode SelectedEmergencyItem
        {
            get
            {
                return this.lstEmergencyItems.FocusedTeldaliaTreeNode;
            }
        }

        /// <summary>
        /// Returns whichever root list instance is current. That instance changes after every
        /// rebuild, so a caller holding an earlier result sees old nodes.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> Emergencies
        {
            get { return emergencies; }
        }

        /// <summary>
        /// ConfigManager Presentation Model
        /// </summary>
        protected PmodConfigManager ConfigManager
        {
            get
            {
                return pmodConfigManager;
            }
        }

        /// <summary>
        /// Data Model of ConfigManager
        /// </summary>
        protected DataModel DataModel
        {
            // Requires InitConfigPage to have run first, since pmodConfigManager is null until
            // then.
            get
            {
                return pmodConfigManager.DataModel;
            }
        }

        /// <summary>
        /// Emergency Group Query Results List
        /// </summary>
        protected SortedBindingList<EmergencyGroup> EmergencyGroups
        {
            get
            {
                // SelectTabPage uses its Count to decide on the Empty tab, and MakeViewData uses
                // it as the first header's children.
                return this.DataModel.EmergencyGroups;
            }
        }

        /// <summary>
        /// Agent of Emergency Group
        /// </summary>
        protected SortedBindingList<EmergencyAgent> EmergencyAgents
        {
            get
            {
                // Supplies the second header's children and, with EmergencyGroups, the empty check
                // in SelectTabPage.
                return this.DataModel.EmergencyAgents;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Before Dispose refering object(s)
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Set before base.Dispose tears down child controls, so the Disposed handlers of the
            // new-item pages see ControlDisposing and skip refreshing a tree that is going away.
            controlDisposing = disposing;
        }

        /// <summary>
        /// Initialize Data Binding Source of Emergency Group
        /// </summary>
        private void InitDataBindingSource()
        {
            // The tree keeps a reference to this list instance. MakeViewData replaces the
            // instance, so TreeData has to be reassigned after every rebuild.
            this.lstEmergencyItems.TreeData = emergencies;
            // The initial bind passes false, while RefreshTreeList passes true.
            this.lstEmergencyItems.CustomRefreshDataSource(false);
            // Only this initial bind expands all nodes; RefreshTreeList does not call ExpandAll.
            this.lstEmergencyItems.ExpandAll();
        }

        /// <summary>
        /// Add a Emergency Group
        /// </summary>
        private void AddEmergencyGroup()
        {
            // The field is set before EnableEditControls, because a non-null field is what makes
            // that method lock the list, links and OK button.
            this.pageEmergencyGroupForNew = new PageEmergencyGroup();
            // The page is given the model but no entity, so it edits a new group instead of one
            // taken from the tree.
            this.pageEmergencyGroupForNew.LoadNewData(this.pmodConfigManager);

            EnableEditControls();

            // The new page is placed on the same tab as pageEmergencyGroup1 and brought to the
            // front to cover it, leaving the existing page untouched.
            this.tabEmergencyAgent.SelectedTabPageIndex = (int)EmrGroupTabPages.EmergencyGroup;
            // The index has to be set first, because SelectedTabPage on this line is read to
            // choose the tab that receives the new page.
            this.tabEmergencyAgent.SelectedTabPage.Controls.Add(this.pageEmergencyGroupForNew);
            // Filling the tab lets the new page fully cover pageEmergencyGroup1.
            pageEmergencyGroupForNew.Dock = DockStyle.Fill;
            pageEmergencyGroupForNew.BringToFront();
            // Disposal of the new page marks the end of data entry; the handler unlocks the
            // controls and reloads the tree.
            this.pageEmergencyGroupForNew.Disposed += new EventHandler(pageEmergencyGroupForNew_Disposed);
            // Gives the new page keyboard focus, since the tree and links have just been disabled.
            this.pageEmergencyGroupForNew.Focus();
        }

        /// <summary>
        /// Add a Emergency Agent
        /// </summary>
        private void AddEmergencyAgent()
        {
            // Set before EnableEditControls for the same reason as in AddEmergencyGroup: a
            // non-null field locks the editing controls.
            this.pageEmergencyAgentForNew = new PageEmergencyAgent();
            // As with groups, the page receives the model but no existing agent.
            this.pageEmergencyAgentForNew.LoadNewData(this.pmodConfigManager);

            EnableEditControls();

            // Index 3 is the tab that holds pageEmergencyAgent1, so the new page covers that
            // editor.
            this.tabEmergencyAgent.SelectedTabPageIndex = (int)EmrGroupTabPages.EmergencyAgent;
            // SelectedTabPage is read after the index change, so the page is added to
            // xtraTabPage1.
            this.tabEmergencyAgent.SelectedTabPage.Controls.Add(this.pageEmergencyAgentForNew);
            pageEmergencyAgentForNew.Dock = DockStyle.Fill;
            pageEmergencyAgentForNew.BringToFront();
            // As with groups, disposal of this page ends data entry and triggers the unlock and
            // reload.
            this.pageEmergencyAgentForNew.Disposed += new EventHandler(pageEmergencyAgentForNew_Disposed);
            // The tree is disabled at this point, so input goes to the new agent page.
            this.pageEmergencyAgentForNew.Focus();
        }

        /// <summary>
        /// Disable Some Edit Controls on new data input or edit data
        /// </summary>
        private void EnableEditControls()
        {
            // While either new-item page exists, everything that could change the focus or close
            // the page is disabled, so only one new item can be entered at a time.
            if (this.pageEmergencyGroupForNew != null || this.pageEmergencyAgentForNew != null)
            {
                // Both add links are disabled, so a second new-item page cannot be opened
                // alongside the first.
                this.lnkAddEmergencyGroup.Enabled = false;
                this.lnkAddEmergencyAgent.Enabled = false;
                this.lnkDeleteItem.Enabled = false;

                this.lstEmergencyItems.Enabled = false;
                this.butOK.Enabled = false;

                // Returning here skips the unlock statements below.
                return;
            }

            this.lnkAddEmergencyGroup.Enabled = true;
            this.lnkAddEmergencyAgent.Enabled = true;
            // Delete is only enabled when a leaf item is focused, never a group header.
            this.lnkDeleteItem.Enabled = this.CanDeleteEmrGroup();

            this.lstEmergencyItems.Enabled = true;
            // Re-enabled only when no new-item page is pending.
            this.butOK.Enabled = true;
        }

        /// <summary>
        /// Check Selected item is can deletable or Not.
        /// </summary>
        /// <returns></returns>
        private bool CanDeleteEmrGroup()
        {
            // Checked first, because FocusedTeldaliaTreeNode is dereferenced below.
            if (this.lstEmergencyItems.FocusedNode == null)
            {
                return false;
            }

            // The two group headers are structural nodes built in MakeViewData; they have no
            // entity behind them and cannot be deleted.
            if (this.lstEmergencyItems.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.TopEmergencyGroup ||
                this.lstEmergencyItems.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.EmergencyAgentGroup)
            {
                return false;
            }
            // True for group and agent entity nodes, and for any node type other than the two
            // headers.
            return true;
        }

        /// <summary>
        /// Show tab page whith loaded data according to selected item by Emergency Group List 
        /// </summary>
        private void SelectTabPage()
        {
            // Control states are refreshed on every focus change so that the Delete link follows
            // the new node.
            EnableEditControls();

            // The empty check comes before the focus check, so with no groups and no agents the
            // Empty page is shown even when a header node has focus.
            if (this.EmergencyGroups.Count <= 0 && this.EmergencyAgents.Count <= 0)
            {
                // Chosen before any node-type logic, so no editor is loaded when there is nothing
                // to show.
                this.tabEmergencyAgent.SelectedTabPageIndex = (int)EmrGroupTabPages.Empty;
                return;
            }

            if (this.lstEmergencyItems.FocusedNode == null)
            {
                // Reached when items exist but focus is empty, for example right after a rebuild.
                this.tabEmergencyAgent.SelectedTabPageIndex = (int)EmrGroupTabPages.NoSelected;
                return;
            }

            // The casts below assume that the node type reported matches the entity class of the
            // node.
            switch (this.lstEmergencyItems.FocusedTeldaliaTreeNode.GetNodeType())
            {
                case TeldaliaNodeType.EmergencyGroup:
                    {
                        this.tabEmergencyAgent.SelectedTabPageIndex = (int)EmrGroupTabPages.EmergencyGroup;
                        // Reloads the shared group editor with the focused entity each time this
                        // case runs.
                        this.pageEmergencyGroup1.LoadData(
                            this.pmodConfigManager,
                            (EmergencyGroup)this.lstEmergencyItems.FocusedTeldaliaTreeNode);
                        break;
                    }
                case TeldaliaNodeType.EmergencyAgent:
                    {
                        this.tabEmergencyAgent.SelectedTabPageIndex = (int)EmrGroupTabPages.EmergencyAgent;
                        // Reloads the shared agent editor with the focused entity and shows its
                        // tab.
                        this.pageEmergencyAgent1.LoadData(pmodConfigManager, (EmergencyAgent)this.lstEmergencyItems.FocusedTeldaliaTreeNode);
                        break;
                    }
                // Group header nodes fall through here and leave whatever tab was last selected.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Building and Refrash view data of Emergency Tree List. 
        /// </summary>
        private void RefreshTreeList()
        {
            // Rebuilds the list first, since MakeViewData replaces the instance that TreeData must
            // point at.
            MakeViewData();
            this.lstEmergencyItems.TreeData = emergencies;
            // Unlike InitDataBindingSource, nodes are not expanded here after the rebuild.
            this.lstEmergencyItems.CustomRefreshDataSource(true);
        }

        /// <summary>
        /// Making view data of Emergency List
        /// </summary>
        private void MakeViewData()
        {
            // A new list instance is created on every call, so any holder of the old instance sees
            // stale data until it is given the new one.
            emergencies = new SortedBindingList<ITeldaliaTreeNode>();

            // The node type given here is what CanDeleteEmrGroup, BeforeFocusNode and
            // SelectTabPage test to tell headers from entities.
            GroupNode groupEmergencyGroup = new GroupNode(
                "EmergencyGroups",
                TeldaliaNodeType.TopEmergencyGroup);
            // The two header nodes are always added, even when their child lists are empty, so the
            // tree never has zero roots after a rebuild.
            groupEmergencyGroup.ChildNodes = this.EmergencyGroups.ConvertItemType<ITeldaliaTreeNode>();

            GroupNode groupEmergencyAgent = new GroupNode(
                "EmergencyAgents",
                TeldaliaNodeType.EmergencyAgentGroup);
            // Agents sit under the second header, apart from the groups.
            groupEmergencyAgent.ChildNodes = this.EmergencyAgents.ConvertItemType<ITeldaliaTreeNode>();

            // The group header is added first, so it is the first root and the agent header the
            // second.
            emergencies.Add(groupEmergencyGroup);
            emergencies.Add(groupEmergencyAgent);
        }

        #endregion

        #region Override
        /// <summary>
        /// Initialize your window contents.
        /// </summary>
        /// <param name="model">Context Model of ConfigManager</param>
        public void InitConfigPage(PmodConfigManager model)
        {
            // Order matters: the model must be stored before MakeViewData reads DataModel, and the
            // tree must be bound before SelectTabPage inspects the focused node.
            this.pmodConfigManager = model;

            MakeViewData();
            InitDataBindingSource();
            // On a first load with no groups and no agents, this shows the Empty tab.
            SelectTabPage();
        }
        #endregion

        #region Event

        /// <summary>
        /// Evnet generator for Add Emergency Group
        /// </summary>
        /// <param name="sender">caller</param>
        /// <param name="e">EventArgs</param>
        private void lnkAddEmergencyGroup_Click(object sender, EventArgs e)
        {
            // Any lock state is left to AddEmergencyGroup through EnableEditControls.
            AddEmergencyGroup();
        }

        /// <summary>
        /// Evnet generator for Add Emergency Agent
        /// </summary>
        /// <param name="sender">caller</param>
        /// <param name="e">EventArgs</param>
        private void lnkAddEmergencyAgent_Click(object sender, EventArgs e)
        {
            // Any lock state is left to AddEmergencyAgent through EnableEditControls.
            AddEmergencyAgent();
        }

        /// <summary>
        /// Event generator for deleting a Emergency Group or a Emergency Agent
        /// </summary>
        /// <param name="sender">caller Object</param>
        /// <param name="e">EventArgs</param>
        private void lnkDeleteEmergencyGroup_Click(object sender, EventArgs e)
        {
            // With nothing focused there is nothing to delete; group headers fall through the
            // switch without a match and only cause a refresh.
            if (this.lstEmergencyItems.FocusedNode == null)
            {
                return;
            }
            try
            {
                // The node's ID is the key, and the generic type picks which entity kind
                // DeleteEntity removes.
                switch (this.lstEmergencyItems.FocusedTeldaliaTreeNode.GetNodeType())
                {
                    case TeldaliaNodeType.EmergencyGroup:
                        {
                            // The group entity with this ID is removed through the data model.
                            this.DataModel.DeleteEntity<EmergencyGroup>(this.lstEmergencyItems.FocusedTeldaliaTreeNode.ID);
                            break;
                        }
                    case TeldaliaNodeType.EmergencyAgent:
                        {
                            // The agent entity with this ID is removed through the data model.
                            this.DataModel.DeleteEntity<EmergencyAgent>(this.lstEmergencyItems.FocusedTeldaliaTreeNode.ID);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, then shown in a message box with its full text.
                LogWriter.WriteLogEntry(ex);
                CustomMessageBox.Show(this,
                    Resources.SaveFailedWithError,
                    ex.ToString(),
                    Resources.Save,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // The early return skips RefreshTreeList, so the tree keeps its current nodes
                // after a failed delete.
                return;
            }

            // Reached only after a successful delete, or when no case matched. The rebuilt tree no
            // longer holds a deleted entity.
            this.RefreshTreeList();
        }

        /// <summary>
        /// Event generator for Disposing of Page Emergency Group for making new.
        /// This method handlers to refresh the tree list and finds the newly 
        /// created Item, which is focused tree list item.
        /// </summary>
        private void pageEmergencyGroupForNew_Disposed(object sender, EventArgs e)
        {
            // During teardown the tree is being destroyed, so neither refresh nor refocus is
            // attempted.
            if (this.ControlDisposing == true)
            {
                return;
            }

            // The field can already be null if the handler was raised once before; the guard stops
            // a second refresh.
            if (pageEmergencyGroupForNew == null)
            {
                return;
            }

            // Read before the field is nulled, because the field is this handler's only reference
            // to the page.
            EmergencyGroup emergencyGroup = this.pageEmergencyGroupForNew.SelectedEmergencyGroup;
            // Cleared before EnableEditControls, otherwise that method would see a pending new
            // page and keep the controls locked.
            pageEmergencyGroupForNew = null;

            // With both new-item fields now null, this takes the unlock branch.
            this.EnableEditControls();
            // The refresh must come before FocusNodeByData, since it rebuilds the nodes that the
            // new entity is looked up in.
            this.RefreshTreeList();

            // Null when no entity was created, for example when the page was closed without
            // saving; focus is then left as the refresh set it.
            if (emergencyGroup != null)
            {
                // If this moves focus, FocusedNodeChanged then runs SelectTabPage, which loads the
                // new group into pageEmergencyGroup1.
                this.lstEmergencyItems.FocusNodeByData(emergencyGroup);
            }
        }

        /// <summary>
        /// Event generator for Disposing of Page Emergency Agent for making new.
        /// This method handlers to refresh the tree list and finds the newly 
        /// created Item, which is focused tree list item.
        /// </summary>
        private void pageEmergencyAgentForNew_Disposed(object sender, EventArgs e)
        {
            // Skips all work while the whole popup is being disposed.
            if (this.ControlDisposing == true)
            {
                return;
            }

            // Guards against a second call once the field has already been cleared.
            if (pageEmergencyAgentForNew == null)
            {
                return;
            }

            // The created agent is captured before the field is cleared.
            EmergencyAgent emergencyAgent = this.pageEmergencyAgentForNew.SelectedEmergencyAgent;
            // Cleared before EnableEditControls so that the controls unlock.
            pageEmergencyAgentForNew = null;
            // Unlocks the links, tree and OK button, provided no group page is pending.
            this.EnableEditControls();
            // The rebuild has to happen first so that the new agent exists in the tree when it is
            // focused.
            this.RefreshTreeList();

            if (emergencyAgent != null)
            {
                // If focus moves, SelectTabPage shows the new agent in pageEmergencyAgent1 through
                // the focus event.
                this.lstEmergencyItems.FocusNodeByData(emergencyAgent);
            }
        }

        /// <summary>
        /// Event generator for Node of Tree List 
        /// </summary>
        private void lstEmergencyItems_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Focus changes raised while the page is hidden or being disposed would otherwise load
            // data into editor pages that are not shown.
            if (this.ControlDisposing == true || this.Visible == false)
            {
                return;
            }

            // SelectTabPage also refreshes control states, so the Delete link follows the new
            // focus.
            SelectTabPage();
        }

        /// <summary>
        /// Before node is focused, add logic.
        /// </summary>
        /// <param name="sender">caller Object</param>
        /// <param name="e">Event Args</param>
        private void lstEmergencyItems_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            // The same guard as FocusedNodeChanged, so focus rules are not applied while hidden or
            // tearing down.
            if (this.ControlDisposing == true || this.Visible == false)
            {
                return;
            }

            if (e.Node == null)
            {
                // A null target node has no data record to check, so focus is allowed.
                return;
            }

            // The record is expected to be an ITeldaliaTreeNode, since TreeData is always a list
            // of them.
            ITeldaliaTreeNode node = (ITeldaliaTreeNode)this.lstEmergencyItems.GetDataRecordByNode(e.Node);
            // Both header types are rejected, matching the types that CanDeleteEmrGroup refuses to
            // delete.
            if (node.GetNodeType() == TeldaliaNodeType.EmergencyAgentGroup ||
                node.GetNodeType() == TeldaliaNodeType.TopEmergencyGroup)
            {
                // Header nodes reject focus, so the focused node is normally an actual group or
                // agent entity.
                e.CanFocus = false;
            }
        }

        /// <summary>
        /// Dispose object(s)
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Must come before base.Dispose; if it ran afterwards, the child pages' Disposed
            // handlers would refresh and refocus the tree during teardown.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                // Releases the designer container only on an explicit dispose.
                components.Dispose();
            }
            // Disposes the child controls, including any open new-item page, whose Disposed
            // handler then finds the flag set and returns.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize Components
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageEmergencyGroupPopup));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstEmergencyItems = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.grpMsgGroup = new DevExpress.XtraEditors.GroupControl();
            this.tabEmergencyAgent = new DevExpress.XtraTab.XtraTabControl();
            this.tabNoSelected = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.lblTip = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.multiLineLabel1 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.tabEmergencyGroup = new DevExpress.XtraTab.XtraTabPage();
            this.pageEmergencyGroup1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageEmergencyGroup();
            this.tabEmpty = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl2 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.multiLineLabel2 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.pageEmergencyAgent1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageEmergencyAgent();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.lnkDeleteItem = new System.Windows.Forms.LinkLabel();
            this.lnkAddEmergencyGroup = new System.Windows.Forms.LinkLabel();
            this.lnkAddEmergencyAgent = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstEmergencyItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMsgGroup)).BeginInit();
            this.grpMsgGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabEmergencyAgent)).BeginInit();
            this.tabEmergencyAgent.SuspendLayout();
            this.tabNoSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tipLabelControl1.SuspendLayout();
            this.tabEmergencyGroup.SuspendLayout();
            this.tabEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.tipLabelControl2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.AccessibleDescription = null;
            this.splitContainerControl1.AccessibleName = null;
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.lstEmergencyItems);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.grpMsgGroup);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 159;
            // 
            // lstEmergencyItems
            // 
            this.lstEmergencyItems.AccessibleDescription = null;
            this.lstEmergencyItems.AccessibleName = null;
            resources.ApplyResources(this.lstEmergencyItems, "lstEmergencyItems");
            this.lstEmergencyItems.AllowCopyByDragDrop = false;
            this.lstEmergencyItems.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.lstEmergencyItems.Appearance.Empty.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.lstEmergencyItems.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
            this.lstEmergencyItems.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.lstEmergencyItems.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.lstEmergencyItems.Appearance.EvenRow.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.EvenRow.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.lstEmergencyItems.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lstEmergencyItems.Appearance.FocusedCell.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.FocusedCell.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.FocusedRow.BackColor = System.Drawing.Color.Navy;
            this.lstEmergencyItems.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(178)))));
            this.lstEmergencyItems.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.lstEmergencyItems.Appearance.FocusedRow.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.FocusedRow.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.FooterPanel.BackColor = System.Drawing.Color.Silver;
            this.lstEmergencyItems.Appearance.FooterPanel.BorderColor = System.Drawing.Color.Silver;
            this.lstEmergencyItems.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.lstEmergencyItems.Appearance.FooterPanel.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.lstEmergencyItems.Appearance.FooterPanel.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.GroupButton.BackColor = System.Drawing.Color.Silver;
            this.lstEmergencyItems.Appearance.GroupButton.BorderColor = System.Drawing.Color.Silver;
            this.lstEmergencyItems.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.lstEmergencyItems.Appearance.GroupButton.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.GroupButton.Options.UseBorderColor = true;
            this.lstEmergencyItems.Appearance.GroupButton.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.lstEmergencyItems.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.lstEmergencyItems.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.lstEmergencyItems.Appearance.GroupFooter.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.lstEmergencyItems.Appearance.GroupFooter.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Silver;
            this.lstEmergencyItems.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.Silver;
            this.lstEmergencyItems.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lstEmergencyItems.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.lstEmergencyItems.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.lstEmergencyItems.Appearance.HeaderPanel.Options.UseFont = true;
            this.lstEmergencyItems.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            this.lstEmergencyItems.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lstEmergencyItems.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.lstEmergencyItems.Appearance.HorzLine.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.lstEmergencyItems.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.lstEmergencyItems.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.lstEmergencyItems.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.lstEmergencyItems.Appearance.OddRow.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.OddRow.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.Preview.BackColor = System.Drawing.Color.White;
            this.lstEmergencyItems.Appearance.Preview.ForeColor = System.Drawing.Color.Navy;
            this.lstEmergencyItems.Appearance.Preview.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.Preview.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.lstEmergencyItems.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.lstEmergencyItems.Appearance.Row.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.Row.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(138)))));
            this.lstEmergencyItems.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.lstEmergencyItems.Appearance.SelectedRow.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.SelectedRow.Options.UseForeColor = true;
            this.lstEmergencyItems.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lstEmergencyItems.Appearance.TreeLine.Options.UseBackColor = true;
            this.lstEmergencyItems.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.lstEmergencyItems.Appearance.VertLine.Options.UseBackColor = true;
            this.lstEmergencyItems.BackgroundImage = null;
            this.lstEmergencyItems.CheckboxColumn = null;
            this.lstEmergencyItems.Font = null;
            this.lstEmergencyItems.Name = "lstEmergencyItems";
            this.lstEmergencyItems.OptionsBehavior.DragNodes = true;
            this.lstEmergencyItems.OptionsBehavior.Editable = false;
            this.lstEmergencyItems.OptionsBehavior.ResizeNodes = false;
            this.lstEmergencyItems.OptionsMenu.EnableColumnMenu = false;
            this.lstEmergencyItems.OptionsMenu.EnableFooterMenu = false;
            this.lstEmergencyItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstEmergencyItems.OptionsView.EnableAppearanceEvenRow = true;
            this.lstEmergencyItems.OptionsView.EnableAppearanceOddRow = true;
            this.lstEmergencyItems.OptionsView.ShowColumns = false;
            this.lstEmergencyItems.OptionsView.ShowHorzLines = false;
            this.lstEmergencyItems.OptionsView.ShowIndicator = false;
            this.lstEmergencyItems.OptionsView.ShowVertLines = false;
            this.lstEmergencyItems.PopupHandler = null;
            this.lstEmergencyItems.ReadOnly = false;
            this.lstEmergencyItems.UseCustomCellDrawing = false;
            this.lstEmergencyItems.UseDefaultImage = true;
            this.lstEmergencyItems.UsePreFocus = false;
            this.lstEmergencyItems.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstEmergencyItems_FocusedNodeChanged);
            this.lstEmergencyItems.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstEmergencyItems_BeforeFocusNode);
            // 
            // grpMsgGroup
            // 
            this.grpMsgGroup.AccessibleDescription = null;
            this.grpMsgGroup.AccessibleName = null;
            resources.ApplyResources(this.grpMsgGroup, "grpMsgGroup");
            this.grpMsgGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grpMsgGroup.AppearanceCaption.Options.UseFont = true;
            this.grpMsgGroup.Controls.Add(this.tabEmergencyAgent);
            this.grpMsgGroup.Name = "grpMsgGroup";
            // 
            // tabEmergencyAgent
            // 
            this.tabEmergencyAgent.AccessibleDescription = null;
            this.tabEmergencyAgent.AccessibleName = null;
            resources.ApplyResources(this.tabEmergencyAgent, "tabEmergencyAgent");
            this.tabEmergencyAgent.BackgroundImage = null;
            this.tabEmergencyAgent.Font = null;
            this.tabEmergencyAgent.Images = null;
            this.tabEmergencyAgent.Name = "tabEmergencyAgent";
            this.tabEmergencyAgent.SelectedTabPage = this.tabNoSelected;
            this.tabEmergencyAgent.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabNoSelected,
            this.tabEmergencyGroup,
            this.tabEmpty,
            this.xtraTabPage1});
            // 
            // tabNoSelected
            // 
            this.tabNoSelected.AccessibleDescription = null;
            this.tabNoSelected.AccessibleName = null;
            resources.ApplyResources(this.tabNoSelected, "tabNoSelected");
            this.tabNoSelected.BackgroundImage = null;
            this.tabNoSelected.Controls.Add(this.panelControl1);
            this.tabNoSelected.Font = null;
            this.tabNoSelected.Name = "tabNoSelected";
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tipLabelControl1);
            this.panelControl1.Name = "panelControl1";
            // 
            // tipLabelControl1
            // 
            this.tipLabelControl1.AccessibleDescription = null;
            this.tipLabelControl1.AccessibleName = null;
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.AutoMultiLine = false;
            this.tipLabelControl1.BackgroundImage = null;
            this.tipLabelControl1.Controls.Add(this.lblTip);
            this.tipLabelControl1.Controls.Add(this.multiLineLabel1);
            this.tipLabelControl1.ForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // lblTip
            // 
            this.lblTip.AccessibleDescription = null;
            this.lblTip.AccessibleName = null;
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblTip.Appearance.Options.UseFont = true;
            this.lblTip.Appearance.Options.UseForeColor = true;
            this.lblTip.Appearance.Options.UseTextOptions = true;
            this.lblTip.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblTip.Name = "lblTip";
            // 
            // multiLineLabel1
            // 
            this.multiLineLabel1.AccessibleDescription = null;
            this.multiLineLabel1.AccessibleName = null;
            resources.ApplyResources(this.multiLineLabel1, "multiLineLabel1");
            this.multiLineLabel1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.multiLineLabel1.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.multiLineLabel1.Appearance.Options.UseFont = true;
            this.multiLineLabel1.Appearance.Options.UseForeColor = true;
            this.multiLineLabel1.Appearance.Options.UseTextOptions = true;
            this.multiLineLabel1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.multiLineLabel1.Name = "multiLineLabel1";
            // 
            // tabEmergencyGroup
            // 
            this.tabEmergencyGroup.AccessibleDescription = null;
            this.tabEmergencyGroup.AccessibleName = null;
            resources.ApplyResources(this.tabEmergencyGroup, "tabEmergencyGroup");
            this.tabEmergencyGroup.BackgroundImage = null;
            this.tabEmergencyGroup.Controls.Add(this.pageEmergencyGroup1);
            this.tabEmergencyGroup.Font = null;
            this.tabEmergencyGroup.Name = "tabEmergencyGroup";
            // 
            // pageEmergencyGroup1
            // 
            this.pageEmergencyGroup1.AccessibleDescription = null;
            this.pageEmergencyGroup1.AccessibleName = null;
            resources.ApplyResources(this.pageEmergencyGroup1, "pageEmergencyGroup1");
            this.pageEmergencyGroup1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageEmergencyGroup1.Appearance.Options.UseFont = true;
            this.pageEmergencyGroup1.BackgroundImage = null;
            this.pageEmergencyGroup1.Name = "pageEmergencyGroup1";
            // 
            // tabEmpty
            // 
            this.tabEmpty.AccessibleDescription = null;
            this.tabEmpty.AccessibleName = null;
            resources.ApplyResources(this.tabEmpty, "tabEmpty");
            this.tabEmpty.BackgroundImage = null;
            this.tabEmpty.Controls.Add(this.panelControl2);
            this.tabEmpty.Font = null;
            this.tabEmpty.Name = "tabEmpty";
            // 
            // panelControl2
            // 
            this.panelControl2.AccessibleDescription = null;
            this.panelControl2.AccessibleName = null;
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.tipLabelControl2);
            this.panelControl2.Name = "panelControl2";
            // 
            // tipLabelControl2
            // 
            this.tipLabelControl2.AccessibleDescription = null;
            this.tipLabelControl2.AccessibleName = null;
            resources.ApplyResources(this.tipLabelControl2, "tipLabelControl2");
            this.tipLabelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl2.Appearance.Options.UseBackColor = true;
            this.tipLabelControl2.Appearance.Options.UseFont = true;
            this.tipLabelControl2.AutoMultiLine = false;
            this.tipLabelControl2.BackgroundImage = null;
            this.tipLabelControl2.Controls.Add(this.object_eedb194d_ffaa_434c_8074_a658d9d44feb);
            this.tipLabelControl2.Controls.Add(this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e);
            this.tipLabelControl2.Controls.Add(this.multiLineLabel2);
            this.tipLabelControl2.ForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl2.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl2.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl2.Name = "tipLabelControl2";
            // 
            // object_eedb194d_ffaa_434c_8074_a658d9d44feb
            // 
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.AccessibleDescription = null;
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.AccessibleName = null;
            resources.ApplyResources(this.object_eedb194d_ffaa_434c_8074_a658d9d44feb, "object_eedb194d_ffaa_434c_8074_a658d9d44feb");
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.Appearance.Options.UseFont = true;
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.Appearance.Options.UseForeColor = true;
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.Appearance.Options.UseTextOptions = true;
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.object_eedb194d_ffaa_434c_8074_a658d9d44feb.Name = "object_eedb194d_ffaa_434c_8074_a658d9d44feb";
            // 
            // object_2cc8d531_78ed_4c99_88a9_3378bc56742e
            // 
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.AccessibleDescription = null;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.AccessibleName = null;
            resources.ApplyResources(this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e, "object_2cc8d531_78ed_4c99_88a9_3378bc56742e");
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.Options.UseFont = true;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.Options.UseForeColor = true;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.Options.UseTextOptions = true;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.object_2cc8d531_78ed_4c99_88a9_3378bc56742e.Name = "object_2cc8d531_78ed_4c99_88a9_3378bc56742e";
            // 
            // multiLineLabel2
            // 
            this.multiLineLabel2.AccessibleDescription = null;
            this.multiLineLabel2.AccessibleName = null;
            resources.ApplyResources(this.multiLineLabel2, "multiLineLabel2");
            this.multiLineLabel2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.multiLineLabel2.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.multiLineLabel2.Appearance.Options.UseFont = true;
            this.multiLineLabel2.Appearance.Options.UseForeColor = true;
            this.multiLineLabel2.Appearance.Options.UseTextOptions = true;
            this.multiLineLabel2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.multiLineLabel2.Name = "multiLineLabel2";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.AccessibleDescription = null;
            this.xtraTabPage1.AccessibleName = null;
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.BackgroundImage = null;
            this.xtraTabPage1.Controls.Add(this.pageEmergencyAgent1);
            this.xtraTabPage1.Font = null;
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // pageEmergencyAgent1
            // 
            this.pageEmergencyAgent1.AccessibleDescription = null;
            this.pageEmergencyAgent1.AccessibleName = null;
            resources.ApplyResources(this.pageEmergencyAgent1, "pageEmergencyAgent1");
            this.pageEmergencyAgent1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageEmergencyAgent1.Appearance.Options.UseFont = true;
            this.pageEmergencyAgent1.BackgroundImage = null;
            this.pageEmergencyAgent1.Name = "pageEmergencyAgent1";
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.BackgroundImage = null;
            this.pictureEdit1.EditValue = null;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AccessibleDescription = null;
            this.pictureEdit1.Properties.AccessibleName = null;
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butOK.Appearance.Options.UseFont = true;
            this.butOK.BackgroundImage = null;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Name = "butOK";
            // 
            // lnkDeleteItem
            // 
            this.lnkDeleteItem.AccessibleDescription = null;
            this.lnkDeleteItem.AccessibleName = null;
            resources.ApplyResources(this.lnkDeleteItem, "lnkDeleteItem");
            this.lnkDeleteItem.Name = "lnkDeleteItem";
            this.lnkDeleteItem.TabStop = true;
            this.lnkDeleteItem.Click += new System.EventHandler(this.lnkDeleteEmergencyGroup_Click);
            // 
            // lnkAddEmergencyGroup
            // 
            this.lnkAddEmergencyGroup.AccessibleDescription = null;
            this.lnkAddEmergencyGroup.AccessibleName = null;
            resources.ApplyResources(this.lnkAddEmergencyGroup, "lnkAddEmergencyGroup");
            this.lnkAddEmergencyGroup.Name = "lnkAddEmergencyGroup";
            this.lnkAddEmergencyGroup.TabStop = true;
            this.lnkAddEmergencyGroup.Click += new System.EventHandler(this.lnkAddEmergencyGroup_Click);
            // 
            // lnkAddEmergencyAgent
            // 
            this.lnkAddEmergencyAgent.AccessibleDescription = null;
            this.lnkAddEmergencyAgent.AccessibleName = null;
            resources.ApplyResources(this.lnkAddEmergencyAgent, "lnkAddEmergencyAgent");
            this.lnkAddEmergencyAgent.Name = "lnkAddEmergencyAgent";
            this.lnkAddEmergencyAgent.TabStop = true;
            this.lnkAddEmergencyAgent.Click += new System.EventHandler(this.lnkAddEmergencyAgent_Click);
            // 
            // PageEmergencyGroupPopup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.lnkAddEmergencyAgent);
            this.Controls.Add(this.lnkDeleteItem);
            this.Controls.Add(this.lnkAddEmergencyGroup);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.butOK);
            this.Name = "PageEmergencyGroupPopup";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstEmergencyItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMsgGroup)).EndInit();
            this.grpMsgGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabEmergencyAgent)).EndInit();
            this.tabEmergencyAgent.ResumeLayout(false);
            this.tabNoSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tipLabelControl1.ResumeLayout(false);
            this.tabEmergencyGroup.ResumeLayout(false);
            this.tabEmpty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.tipLabelControl2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
