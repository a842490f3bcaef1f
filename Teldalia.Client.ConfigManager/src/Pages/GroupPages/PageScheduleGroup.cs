/*
 * Shows master schedules and template schedules in two tree lists bound to views of the shared
 * data model, and shows a node page for whichever node is focused. LoadData creates the
 * PmodScheduleGroup on its first call, reloads it, stores the page container and binds both trees;
 * only after that do the forwarding properties and handlers have a model to work with. Focusing a
 * node in one tree clears focus in the other, then OnTreeNodeSelected runs later through
 * BeginInvoke to choose and load a node page and to enable the Add and Delete buttons. Add, delete
 * and edit commands and view-list changes raised by the presentation model come back here as
 * dialogs, confirmations, focus moves or tree rebinds. Dispose calls BeforeDisposeComponents,
 * which unhooks every subscription and disposes the model and the popup handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.EventHandlers;

using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    public partial class PageScheduleGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        #region Fields

        /// <summary>
        /// Backing field for SelectedObject. OnTreeNodeSelected sets it to the data record of the
        /// node just selected, which may be null.
        /// </summary>
        private object selectedObject;
        /// <summary>
        /// Null until Initialize runs and again after Uninitialize. IsInitialized and every
        /// forwarding property depend on it.
        /// </summary>
        private PmodScheduleGroup pmodScheduleGroup;
        /// <summary>
        /// Used for the Add and Delete buttons: deciding whether they are enabled and opening the
        /// add menu. Each tree is given its own ScheduleTreePopupHandler in InitTreeControls, so
        /// this instance is not the trees' context-menu handler.
        /// </summary>
        private ScheduleTreePopupHandler schedulePopupHandler;

        #endregion

        #region Event

        /// <summary>
        /// Raised only by the SelectedObject setter, and only when the stored reference actually
        /// changes.
        /// </summary>
        public event EventHandler SelectedObjectChanged;

        /// <summary>
        /// The early return keeps a null delegate from being invoked when nothing has subscribed.
        /// </summary>
        private void OnSelectedObjectChanged()
        {
            if (SelectedObjectChanged == null) return;

            SelectedObjectChanged(this, EventArgs.Empty);
        }


        #endregion

        #region Constructor

        public PageScheduleGroup()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// This property and the next two read through PresentationModel, so they can only be used
        /// between Initialize and Uninitialize. Before or after that they throw
        /// NullReferenceException.
        /// </summary>
        private DataModel DataModel
        {
            get { return PresentationModel.DataModel; }
        }

        private ConfigManagerCommands CommandModel
        {
            get { return PresentationModel.CommandModel; }
        }

        private PmodConfigManager ConfigManager
        {
            get { return PresentationModel.ConfigManager; }
        }

        private PmodScheduleGroup PresentationModel
        {
            get { return pmodScheduleGroup; }
            set { pmodScheduleGroup = value; }
        }

        /// <summary>
        /// The master tree is chosen whenever it has a focused node, and otherwise the template
        /// tree is chosen even if it has none. The focus-changed handlers clear focus in the other
        /// tree, so normally only one tree holds focus at a time.
        /// </summary>
        private TeldaliaTreeList ActiveTreeList
        {
            get
            {
                if (lstSchedule.FocusedNode != null) return lstSchedule;

                return lstTemplateSchedule;
            }
        }

        /// <summary>
        /// These attributes keep this runtime value out of the designer's property grid and out of
        /// generated InitializeComponent code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object SelectedObject
        {
            get { return selectedObject; }
            protected set
            {
                // The value is typed as object, so == compares references. Assigning the same
                // record again raises no event.
                if (selectedObject == value) return;

                selectedObject = value;

                OnSelectedObjectChanged();
            }
        }

        /// <summary>
        /// True from Initialize until Uninitialize.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                if (PresentationModel == null) return false;

                return true;
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Called from both focus handlers, on group reselection and after tree refreshes. A null
        /// node, which happens when nothing is focused, does nothing. The record is read through
        /// ActiveTreeList, which relies on the other tree's focus already having been cleared.
        /// </summary>
        private void OnTreeNodeSelected(TreeListNode node)
        {
            if (node == null) return;

            ITeldaliaTreeNode nodeData = ActiveTreeList.GetDataRecordByNode(node) as ITeldaliaTreeNode;
            IConfigNodePage nodeControl = null;
            // Zero is used as "no node type". It is only replaced when the node carries
            // ITeldaliaTreeNode data, and otherwise it leads to the default branch.
            TeldaliaNodeType nodeType = 0;

            // SelectedObject is set before a page is chosen, so subscribers see the new selection
            // even for node types that keep the current page.
            SelectedObject = nodeData;

            if (nodeData != null) nodeType = nodeData.GetNodeType();

            // Schedule and TemplateSchedule nodes get the settings page. The three config node
            // types leave nodeControl null, so no page is loaded and the visible page stays as it
            // is. Any other type, including the zero used when the record is not an
            // ITeldaliaTreeNode, gets PageEmpty.
            switch (nodeType)
            {
                case TeldaliaNodeType.Schedule:
                case TeldaliaNodeType.TemplateSchedule:
                    nodeControl = GetConfigNodePage<NodePages.PageScheduleSettings>(ConfigManager, nodeData.GetNodeType(), this);
                    break;
                case TeldaliaNodeType.MasterScheduleDateConfig:
                case TeldaliaNodeType.TemplateScheduleDayOfWeekConfig:
                case TeldaliaNodeType.TemplateScheduleDateConfig:                
                    break;
                default:
                    nodeControl = GetConfigNodePage<PageEmpty>(ConfigManager, nodeType, this);
                    break;
            }
            
            // Runs for every non-null node, including config nodes that show no page, so the bar
            // buttons always follow the focus.
            UpdateEditControls(node);
           
            // The page is filled with the node's data before it is shown and raised over any other
            // node pages.
            if (nodeControl != null) 
            {
                nodeControl.LoadData(nodeType, nodeData);

                ShowNodePages(false, nodeControl);

                nodeControl.BringToFront();
            }
        }

        /// <summary>
        /// Creates a master schedule in two dialogs shown one after the other. The first,
        /// PageAddSchedule, yields a Schedule; that Schedule seeds PageSchedule in the second
        /// dialog. The method returns the second dialog's Schedule, or null if either step is
        /// cancelled. isAdvanced is passed to both pages.
        /// </summary>
        private Schedule AddNewMasterSchedule(bool isAdvanced)
        {
            PopupForm newForm = new PopupForm();
            PageAddSchedule pageAdd = new PageAddSchedule();
            Schedule newMasterSchedule;
            Schedule newSchedule = null;

            pageAdd.LoadData(PresentationModel.ConfigManager, TeldaliaNodeType.Schedule, false, isAdvanced);

            // Initialize PopupForm start
            newForm.Text = Teldalia.Client.ConfigManager.Properties.Resources.AddNewSchedule;
            newForm.LoadConfigPage(pageAdd);

            // Cancel
            if (newForm.ShowDialog() == DialogResult.Cancel)
            {
                // Popup form dispose.
                newForm.Dispose();
                // A form shown with ShowDialog is not disposed when it closes, so each path
                // disposes it explicitly before leaving.
                return null;
            }

            // Master Schedule
            newMasterSchedule = newForm.DialogValue as Schedule;

            // Resource Clear.
            newForm.Dispose();

            // Initialize PopupForm start
            newForm = new PopupForm();
            // A new PopupForm is needed because the first one has already been disposed.
            PageSchedule pageSchedule = new PageSchedule();

            pageSchedule.LoadNewData(PresentationModel.ConfigManager, TeldaliaNodeType.Schedule, newMasterSchedule, false, isAdvanced);

            // Initialize PopupForm start
            newForm.Text = Teldalia.Client.ConfigManager.Properties.Resources.AddNewSchedule;
            newForm.LoadConfigPage(pageSchedule);

            // 위의 설정값으로 폼 오픈.
            if (newForm.ShowDialog() == DialogResult.OK)
            {
                // 새로 추가된 Schedule.
                newSchedule = newForm.DialogValue as Schedule;
            }

            // Popup form dispose.
            newForm.Dispose();

            return newSchedule;
        }

        /// <summary>
        /// Creates a template schedule in a single dialog with no master schedule passed in. Any
        /// result other than OK returns null.
        /// </summary>
        private Schedule AddNewTemplateSchedule(bool isAdvanced)
        {
            PopupForm newForm = new PopupForm();
            PageSchedule pageSchedule = new PageSchedule();
            Schedule newSchedule = null;
            
            pageSchedule.LoadNewData(ConfigManager, TeldaliaNodeType.TemplateSchedule, null, false, isAdvanced);
            newForm.Text = Teldalia.Client.ConfigManager.Properties.Resources.AddNewTemplateSchedule;
            newForm.LoadConfigPage(pageSchedule);

            if (newForm.ShowDialog() == DialogResult.OK)
            {
                newSchedule = newForm.DialogValue as Schedule;
            }

            newForm.Dispose();

            return newSchedule;
        }

        /// <summary>
        /// Maps the four schedule node types to the two dialog helpers, with or without the
        /// advanced flag. Any other type, or a cancelled dialog, leaves newNode null and nothing
        /// further happens.
        /// </summary>
        private void AddNewSchedule(TeldaliaNodeType nodeType)
        {
            ITeldaliaTreeNode newNode = null;

            switch (nodeType)
            {
                case TeldaliaNodeType.Schedule:
                    newNode = AddNewMasterSchedule(false);
                    break;

                case TeldaliaNodeType.AdvancedSchedule:
                    newNode = AddNewMasterSchedule(true);
                    break;

                case TeldaliaNodeType.TemplateSchedule:
                    newNode = AddNewTemplateSchedule(false);
                    break;

                case TeldaliaNodeType.AdvancedTemplateSchedule:
                    newNode = AddNewTemplateSchedule(true);
                    break;
            }

            if (newNode == null) return;

            // The tree is chosen by the new node's own type. For example, a node reporting
            // TemplateSchedule goes to lstTemplateSchedule, and every other type goes to
            // lstSchedule.
            GetTreeList(newNode.GetNodeType()).FocusNodeByData(newNode);
        }

        /// <summary>
        /// node must not be null, because its ParentNode is read directly. The only caller checks
        /// for null first. The parent's record is passed along with the node so the popup handler
        /// can judge which menu items apply in that position.
        /// </summary>
        private void UpdateEditControls(TreeListNode node)
        {
            ITeldaliaTreeNode scheduleNode = ActiveTreeList.GetDataRecordByNode(node) as ITeldaliaTreeNode;

            ITeldaliaTreeNode parentNode = null;
            if (node.ParentNode != null) parentNode = ActiveTreeList.GetDataRecordByNode(node.ParentNode) as ITeldaliaTreeNode;

            // No schedule or default schedule => delete disabled
            Schedule schedule = scheduleNode as Schedule;
            // Records that are not a Schedule, such as config nodes, and default schedules cannot
            // be deleted. For these, Add is judged with no node context.
            if (schedule == null || schedule.IsDefault)
            {
                barButtonDeleteItem.Enabled = false;
                barButtonAddItem.Enabled = schedulePopupHandler.ExistAddMenuItems(null, null);
                return;
            }

            barButtonDeleteItem.Enabled = schedulePopupHandler.ExistDeleteMenuItems(scheduleNode, parentNode);
            barButtonAddItem.Enabled = schedulePopupHandler.ExistAddMenuItems(scheduleNode, parentNode);
        }

        /// <summary>
        /// Each tree's focus handler is removed while the tree is configured and bound, so binding
        /// and ExpandAll do not queue selections. Removing before adding also keeps repeated
        /// LoadData calls from subscribing the same handler twice.
        /// </summary>
        private void InitTreeControls()
        {
            #region Master Schedule
            lstSchedule.FocusedNodeChanged -= lstSchedule_FocusedNodeChanged;
            // Double-clicking a node does not expand or collapse it. Expanding is left to
            // ExpandAll and to the arrow keys in treeList_KeyDown.
            lstSchedule.OptionsBehavior.AllowExpandOnDblClick = false;
            // Tree data (Schedule)
            lstSchedule.TreeData = DataModel.ScheduleView;
            // Expand all
            lstSchedule.ExpandAll();
            // Set popup handler
            lstSchedule.PopupHandler = new ScheduleTreePopupHandler(this, ConfigManager);

            // Register event
            lstSchedule.FocusedNodeChanged += lstSchedule_FocusedNodeChanged;
            #endregion

            #region Template Schedule
            lstTemplateSchedule.FocusedNodeChanged -= lstTemplateSchedule_FocusedNodeChanged;
            lstTemplateSchedule.OptionsBehavior.AllowExpandOnDblClick = false;
            // AllowedDisplayTypes
            lstTemplateSchedule.AllowedDisplayTypes.Clear();
            // The template tree shows only these three node types. The next list makes the two
            // config types unfocusable, so only template schedule nodes can be selected there.
            lstTemplateSchedule.AllowedDisplayTypes.AddRange(new TeldaliaNodeType[] { TeldaliaNodeType.TemplateScheduleDayOfWeekConfig, TeldaliaNodeType.TemplateScheduleDateConfig, TeldaliaNodeType.TemplateSchedule });
            // DeniedFocusTypes
            lstTemplateSchedule.DeniedFocusTypes.Clear();
            lstTemplateSchedule.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType>() { TeldaliaNodeType.TemplateScheduleDayOfWeekConfig, TeldaliaNodeType.TemplateScheduleDateConfig });
            // Tree data (Schedule)
            lstTemplateSchedule.TreeData = DataModel.TemplateScheduleView;
            // Expand all
            lstTemplateSchedule.ExpandAll();
            // Set popup handler
            lstTemplateSchedule.PopupHandler = new ScheduleTreePopupHandler(this, ConfigManager);

            // Register event
            lstTemplateSchedule.FocusedNodeChanged += lstTemplateSchedule_FocusedNodeChanged;
            #endregion

            // The handlers were detached during binding, so a node that is already focused is
            // shown directly here. If neither tree has a focused node, the master tree is told to
            // focus its first node instead.
            if (ActiveTreeList.FocusedNode != null)
            {
                OnTreeNodeSelected(ActiveTreeList.FocusedNode);
            }
            else
            {
                lstSchedule.FocusFirstNode();
            }
        }

        /// <summary>
        /// Rebinds the master tree to the current ScheduleView. Saving the tree status first and
        /// restoring it afterwards keeps expansion and focus across the rebind when a status was
        /// saved. Selection is then re-run for the focused node so its page shows the refreshed
        /// data.
        /// </summary>
        private void RefreshScheduleTreeList()
        {
            TreeStatusData? savedStatusData = lstSchedule.SaveTreeStatus();

            // Change Schedule
            lstSchedule.FocusedNodeChanged -= lstSchedule_FocusedNodeChanged;

            lstSchedule.TreeData = DataModel.ScheduleView;

            if (savedStatusData != null) lstSchedule.RestoreTreeStatus(savedStatusData);

            // Register event
            lstSchedule.FocusedNodeChanged += lstSchedule_FocusedNodeChanged;

            if (lstSchedule.FocusedNode != null)
            {
                OnTreeNodeSelected(lstSchedule.FocusedNode);
            }
        }

        /// <summary>
        /// Same steps as RefreshScheduleTreeList, applied to the template tree and
        /// TemplateScheduleView.
        /// </summary>
        private void RefreshTemplateTreeList()
        {
            TreeStatusData? savedStatusData = lstTemplateSchedule.SaveTreeStatus();

            // Change Template Schedule
            lstTemplateSchedule.FocusedNodeChanged -= lstTemplateSchedule_FocusedNodeChanged;

            lstTemplateSchedule.TreeData = DataModel.TemplateScheduleView;

            if (savedStatusData != null) lstTemplateSchedule.RestoreTreeStatus(savedStatusData);

            // Register event
            lstTemplateSchedule.FocusedNodeChanged += lstTemplateSchedule_FocusedNodeChanged;

            if (lstTemplateSchedule.FocusedNode != null)
            {
                OnTreeNodeSelected(lstTemplateSchedule.FocusedNode);
            }
        }

        private CustomDialogResult ShowDeleteMessage(ITeldaliaTreeNode nodeData)
        {
            // The node's display text is appended in parentheses. A node named Weekday, for
            // example, produces the ConfirmRemoveItem text followed by " (Weekday)".
            string message = string.Format(Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem + " ({0})", nodeData.DisplayText);
            return CustomMessageBox.Show(message, Teldalia.Client.ConfigManager.Properties.Resources.RemoveItem, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// scheduleNode must be a non-null Schedule, because IsDefault is read from the result of
        /// the as-cast without a check. Default schedules are refused with an information message.
        /// Any other schedule is removed by ID through the presentation model, but only after the
        /// user answers Yes.
        /// </summary>
        private void DeleteSchedule(ITeldaliaTreeNode scheduleNode)
        {
            Schedule schedule = scheduleNode as Schedule;

            if (schedule.IsDefault)
            {
                string message = string.Format(Teldalia.Client.ConfigManager.Properties.Resources.MsgCannotRemoveDefaultItem);
                CustomMessageBox.Show(message, Teldalia.Client.ConfigManager.Properties.Resources.RemoveItem, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (ShowDeleteMessage(scheduleNode) != CustomDialogResult.Yes) return;

            PresentationModel.DeleteScheduleByID(scheduleNode.ID);
        }

        /// <summary>
        /// Shared by the Delete key and the delete button. It acts on the focused node of whichever
        /// tree is active.
        /// </summary>
        private void DeleteSelectedNode()
        {
            if (ActiveTreeList.FocusedNode == null) return;

            // This cast throws if the record is not an ITeldaliaTreeNode. An 'as' cast would
            // return null instead.
            ITeldaliaTreeNode scheduleNode = (ITeldaliaTreeNode)ActiveTreeList.GetDataRecordByNode(ActiveTreeList.FocusedNode);
            if (scheduleNode == null) return;

            DeleteSchedule(scheduleNode);
        }

        /// <summary>
        /// Looks only in the master tree. Template schedules are not found here.
        /// </summary>
        private void SelectTreeNode(ITeldaliaTreeNode treeNode)
        {
            lstSchedule.FocusNodeByData(treeNode);
        }


        #region Presentation Model

        /// <summary>
        /// Must be paired with Uninitialize, which removes these five subscriptions. LoadData calls
        /// this only while PresentationModel is null.
        /// </summary>
        private void Initialize(PmodConfigManager model, ConfigManagerNavGroup group)
        {
            // Presentation model.
            PresentationModel = new PmodScheduleGroup(model, group);
            PresentationModel.ViewListChanged += new ViewListChangedEventHandler(PresentationModel_ViewListChanged);
            PresentationModel.NavGroupSelected += new EventHandler(PresentationModel_NavGroupSelected);
            PresentationModel.NavGroupUnselected += new EventHandler(PresentationModel_NavGroupUnselected);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            PresentationModel.CommandExecuted += new CommandEventHandler(PresentationModel_CommandExecuted);

            // This comes after the model is assigned because ConfigManager reads it through
            // PresentationModel.
            schedulePopupHandler = new ScheduleTreePopupHandler(this, ConfigManager);
            
            schedulePopupHandler.PopupMenuOpened += schedulePopupHandler_PopupMenuOpened;
            schedulePopupHandler.PopupMenuClosed += schedulePopupHandler_PopupMenuClosed;
        }

        /// <summary>
        /// Unsubscribes before disposing and then nulls each field, so a second call does nothing.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.ViewListChanged -= PresentationModel_ViewListChanged;
                PresentationModel.NavGroupSelected -= PresentationModel_NavGroupSelected;
                PresentationModel.NavGroupUnselected -= PresentationModel_NavGroupUnselected;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                // Removing a newly created delegate still works, because delegates compare equal
                // when their target and method match.
                PresentationModel.CommandExecuted -= new CommandEventHandler(PresentationModel_CommandExecuted);

                PresentationModel.Dispose();
                PresentationModel = null;
            }

            if (schedulePopupHandler != null)
            {
                schedulePopupHandler.PopupMenuOpened -= schedulePopupHandler_PopupMenuOpened;
                schedulePopupHandler.PopupMenuClosed -= schedulePopupHandler_PopupMenuClosed;

                schedulePopupHandler.Dispose();
                schedulePopupHandler = null;
            }
        }

        #endregion


        /// <summary>
        /// Runs first in Dispose, whatever the value of disposing. Setting ControlDisposing makes
        /// both focus handlers return early while the controls are torn down.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;

            Uninitialize();
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Only TemplateSchedule maps to the template tree. Every other type,
        /// AdvancedTemplateSchedule included, falls through to lstSchedule.
        /// </summary>
        private TeldaliaTreeList GetTreeList(TeldaliaNodeType nodeType)
        {
            switch (nodeType)
            {
                case TeldaliaNodeType.TemplateSchedule:
                    return lstTemplateSchedule;
            }


            // default => schedule
            return lstSchedule;
        }

        /// <summary>
        /// Can be called repeatedly: the model is created once but reloaded and rebound on every
        /// call. The container is stored before InitTreeControls, which may already select a node
        /// and show its page.
        /// </summary>
        public void LoadData(PmodConfigManager model, Control container, ConfigManagerNavGroup group)
        {
            if (PresentationModel == null)
            {
                Initialize(model, group);
            }

            PresentationModel.LoadData();

            nodePageContainer = container;

            InitTreeControls();

            // Initialize button.
            if (PresentationModel.DataModel.SystemSettings.Config_UseTextButtonInGroup)
            {
                // When the setting is on, an image index of -1 removes the icons, and captions
                // looked up by key replace them. The current caption is passed as the second
                // argument of each lookup. When the setting is off, the designer icons stay.
                barButtonAddItem.ImageIndex = -1;
                barButtonAddItem.LargeImageIndex = -1;
                barButtonAddItem.ShowCaptionOnBar = true;
                barButtonAddItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("AddNewSchedule", barButtonAddItem.Caption);

                barButtonDeleteItem.ImageIndex = -1;
                barButtonDeleteItem.LargeImageIndex = -1;
                barButtonDeleteItem.ShowCaptionOnBar = true;
                barButtonDeleteItem.Caption = Teldalia.SharedResources.OEMResourcesEx.GetString("DeleteSchedule", barButtonDeleteItem.Caption);
            }
        }

        /// <summary>
        /// Returns the page itself as its hosting control.
        /// </summary>
        public Control GetControlType()
        {
            return this;
        }

        #endregion

        #region Event Handler

        #region Presentation Model

        /// <summary>
        /// The args are read with as-casts and used without null checks, so each command's Value
        /// must be the matching args type. Node types not listed under a command are ignored.
        /// AddEntity and DeleteEntity cast NodeType to TeldaliaNodeType, while EditEntity switches
        /// on it directly.
        /// </summary>
        void PresentationModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            switch (e.Command)
            {
                case CommandEnum.AddEntity:
                    AddEntityCommandArgs addEntityArgs = e.Value as AddEntityCommandArgs;
                    switch ((TeldaliaNodeType)addEntityArgs.NodeType)
                    {
                        case TeldaliaNodeType.Schedule:
                        case TeldaliaNodeType.AdvancedSchedule:
                        case TeldaliaNodeType.TemplateSchedule:
                        case TeldaliaNodeType.AdvancedTemplateSchedule:
                            AddNewSchedule((TeldaliaNodeType)addEntityArgs.NodeType);
                            break;
                    }
                    break;

                case CommandEnum.DeleteEntity:
                    DeleteEntityCommandArgs deleteEntityArgs = e.Value as DeleteEntityCommandArgs;
                    switch ((TeldaliaNodeType)deleteEntityArgs.NodeType)
                    {
                        case TeldaliaNodeType.Schedule:
                        case TeldaliaNodeType.TemplateSchedule:
                            // DeleteSchedule requires the entity to be a Schedule.
                            DeleteSchedule(deleteEntityArgs.Entity as ITeldaliaTreeNode);
                            break;
                    }
                    break;

                case CommandEnum.EditEntity:
                    EditEntityCommandArgs editEntityArgs = e.Value as EditEntityCommandArgs;
                    switch (editEntityArgs.NodeType)
                    {
                        case TeldaliaNodeType.Schedule:
                        case TeldaliaNodeType.TemplateSchedule:
                            // Each entity is looked up in the tree that lists its type.
                            GetTreeList(editEntityArgs.NodeType).FocusNodeByData(editEntityArgs.Entity);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the first message is shown, and at least one message must be present.
        /// </summary>
        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Show message box.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// When the navigation group is shown again, selection is re-run for the currently focused
        /// node so its page comes back. If nothing is focused, this does nothing.
        /// </summary>
        void PresentationModel_NavGroupSelected(object sender, EventArgs e)
        {
            OnTreeNodeSelected(ActiveTreeList.FocusedNode);
        }

        void PresentationModel_NavGroupUnselected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Changes to other views are ignored. A call from another thread is passed to the UI
        /// thread with Invoke, which re-enters this handler and waits for it to finish. A
        /// status-only change repaints just the matching nodes and skips items not found in the
        /// tree. Any other change rebinds the whole tree.
        /// </summary>
        void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (e.ViewType != TeldaliaViewType.ScheduleView && e.ViewType != TeldaliaViewType.TemplateScheduleView) return;

            if (InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(PresentationModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            switch (e.ViewType)
            {
                case TeldaliaViewType.ScheduleView:
                    #region Action
                    if (e.IsChangedStatusData)
                    {
                        foreach (object data in e.ChangedItems)
                        {
                            TreeListNode node = lstSchedule.FindNodeByData(data);
                            if (node == null) continue;

                            lstSchedule.InvalidateNode(node);
                        }
                    }
                    else
                    {
                        RefreshScheduleTreeList();
                    }
                    #endregion
                    break;
                case TeldaliaViewType.TemplateScheduleView:
                    #region Action
                    if (e.IsChangedStatusData)
                    {
                        foreach (object data in e.ChangedItems)
                        {
                            TreeListNode node = lstTemplateSchedule.FindNodeByData(data);
                            if (node == null) continue;

                            lstTemplateSchedule.InvalidateNode(node);
                        }

                    }
                    else
                    {
                        RefreshTemplateTreeList();
                    }
                    #endregion
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Both trees share this handler. It acts on ActiveTreeList rather than on sender. The
        /// Right and Left keys expand and collapse the focused node.
        /// </summary>
        private void treeList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    DeleteSelectedNode();
                    break;

                case Keys.Right:
                    if (ActiveTreeList.FocusedNode != null) { ActiveTreeList.FocusedNode.Expanded = true; }
                    break;

                case Keys.Left:
                    if (ActiveTreeList.FocusedNode != null) { ActiveTreeList.FocusedNode.Expanded = false; }
                    break;
            }
        }

        /// <summary>
        /// Ignored during disposal and while the page is hidden. The template tree's handler is
        /// detached while its focus is cleared, so clearing it does not fire that handler back into
        /// this one.
        /// </summary>
        private void lstSchedule_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing == true) return;

            if (Visible == false) return;

            lstTemplateSchedule.FocusedNodeChanged -= lstTemplateSchedule_FocusedNodeChanged;
            lstTemplateSchedule.FocusedNode = null;
            lstTemplateSchedule.FocusedNodeChanged += lstTemplateSchedule_FocusedNodeChanged;

            // Selection is deferred until the focus change has finished. The closure reads
            // lstSchedule.FocusedNode when it runs, which may differ from e.Node. Only this
            // handler moves keyboard focus to the page afterwards.
            BeginInvoke(new MethodInvoker(() =>
                {
                    OnTreeNodeSelected(lstSchedule.FocusedNode);
                    this.Focus();
                }));
        }

        /// <summary>
        /// The template tree's counterpart of lstSchedule_FocusedNodeChanged. It clears focus in
        /// the master tree the same way, but it does not call Focus.
        /// </summary>
        private void lstTemplateSchedule_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing == true) return;

            if (Visible == false) return;

            lstSchedule.FocusedNodeChanged -= lstSchedule_FocusedNodeChanged;
            lstSchedule.FocusedNode = null;
            lstSchedule.FocusedNodeChanged += lstSchedule_FocusedNodeChanged;

            BeginInvoke(new MethodInvoker(() =>
            {
                OnTreeNodeSelected(lstTemplateSchedule.FocusedNode);
            }));
        }

        private void PageScheduleGroup_Load(object sender, EventArgs e)
        {

        }

        #region Context Menu

        /// <summary>
        /// The drop-down add menu is built from the master tree's focused node and its parent and
        /// opens at the mouse position. When the menu is not shown, Down is reset so the button
        /// does not stay pressed. Otherwise the menu-closed handler releases it.
        /// </summary>
        private void barButtonAddItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!schedulePopupHandler.DisplayContextMenu(null, lstSchedule.FocusedTeldaliaTreeNode, lstSchedule.FocusedParentTeldaliaTreeNode, Control.MousePosition, PopupMenuItemsType.AddItem))
            {
                barButtonAddItem.Down = false;
            }
        }

        /// <summary>
        /// Behaves the same as pressing the Delete key.
        /// </summary>
        private void barButtonDeleteItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteSelectedNode();
        }

        void schedulePopupHandler_PopupMenuOpened(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Releases the add button once its drop-down menu closes.
        /// </summary>
        void schedulePopupHandler_PopupMenuClosed(object sender, System.EventArgs e)
        {
            barButtonAddItem.Down = false;
        }

        #endregion
        #endregion
    }
}
