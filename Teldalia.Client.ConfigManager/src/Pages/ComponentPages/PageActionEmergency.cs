/*
 * Edits the emergency settings of one action item. LoadData reads the item's ActionEmergency
 * behavior, or starts a new one, and writes it back into the item on each PropertyChanged it
 * raises. It then binds the period spin editor through a one-element binding list and builds a
 * two-group tree of emergency groups and agents inside the popup editor. Picking a group or agent
 * in that tree, or in the dialog opened by the editor's glyph button, sets the item's
 * EmergencyItem. Initialize runs only on the first LoadData, while dataModel is still null;
 * Dispose undoes its binding-source registration.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Actions;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.ConfigManager.Pages.PopupPages;
using Teldalia.Client.Shared.Forms;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageActionEmergency : ConfigPageBase, IConfigActionPage
    {
        private DataModel dataModel;
        private PmodConfigManager pmodConfigManager;
        private IActionItem selectedActionItem;      

        private ActionType selectedActionType;
        /// <summary>
        /// Behavior object being edited; it stays in step with selectedActionItem through the
        /// PropertyChanged handler hooked in LoadData.
        /// </summary>
        private ActionEmergency actionEmergencyForActionItem;

        /// <summary>
        /// Two root group nodes for the popup tree; MakeViewData rebuilds this list each time the
        /// tree is refreshed.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> emergencies = new SortedBindingList<ITeldaliaTreeNode>();              
        private PageTreeView pageTreeView = new PageTreeView();

        #region Constructor

        public PageActionEmergency()
        {
            InitializeComponent();
            // The popup container takes the tree view's size before the tree is parented and
            // docked to fill it, so the drop-down opens at the tree's size rather than its own
            // designer size.
            popupControlEmrHosts.Size = pageTreeView.Size;
            pageTreeView.Parent = popupControlEmrHosts;
            pageTreeView.Dock = DockStyle.Fill;            
        }

        #endregion

        #region Properties

        private ActionEmergency SelectedActionEmergency
        {
            get { return actionEmergencyForActionItem; }
        }

        #endregion        

        #region Data-bindings

        private void InitDataBindingSource()
        {
            // The binding sources are fed single-element lists, so the editors bound to
            // actionBindingSource always show and edit the current actionEmergencyForActionItem.
            SafeSetBindingListToBindingSource(actionBindingSource, new BindingList<ActionEmergency>() { actionEmergencyForActionItem });
            SafeSetBindingListToBindingSource(actionItemBindingSource, new BindingList<ActionItem>() { selectedActionItem as ActionItem });
        }

        #endregion

        #region Initialize & Uninitialize routine

        /// <summary>
        /// Runs once per page instance, from the first LoadData; it keeps the model for building
        /// the tree and for the host dialog.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            dataModel = model.DataModel;
            pmodConfigManager = model;            

            //FxCop message.
            AddBindingSourceInstance<ActionEmergency>(actionBindingSource);
            AddBindingSourceInstance<ActionItem>(actionItemBindingSource);
        }

        /// <summary>
        /// Reverses the registrations made in Initialize; it runs from Dispose before the
        /// components are released.
        /// </summary>
        private void Uninitialize()
        {
            //FxCop message.
            RemoveBindingSourceInstance<ActionEmergency>();
            RemoveBindingSourceInstance<ActionItem>();
        }

        // Before components's Dispose is called.
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
            Uninitialize();
        }

        #endregion

        #region View Logic

        private void InitControlsRange()
        {
            // Init the emergency period.
            spinPeriod.Properties.MinValue = 1;
            // With IsFloatValue set to false in the designer, the period is a whole number from 1
            // to 60.
            spinPeriod.Properties.MaxValue = 60;
            spinPeriod.ToolTip = Utilities.GetStringForRangeEnum(typeof(EmergencyPeriodRange));
        }

        /// <summary>
        /// Order matters: the range is set before binding, and the tree must exist before
        /// SetEmergencyData can focus a node in it.
        /// </summary>
        private void InitPageData()
        {
            InitControlsRange();
            InitDataBindingSource();

            InitTreeViewPage();
            SetEmergencyData();
        }

        private void MakeViewData()
        {
            emergencies = new SortedBindingList<ITeldaliaTreeNode>();

            GroupNode emergencyGroupNode = new GroupNode("EmergencyGroups", TeldaliaNodeType.TopEmergencyGroup);
            emergencyGroupNode.ChildNodes = dataModel.EmergencyGroups.ConvertItemType<ITeldaliaTreeNode>();

            GroupNode emergencyHostsGroupNode = new GroupNode("EmergencyAgents", TeldaliaNodeType.EmergencyAgentGroup);
            emergencyHostsGroupNode.ChildNodes = dataModel.EmergencyAgents.ConvertItemType<ITeldaliaTreeNode>();

            emergencies.Add(emergencyGroupNode);
            emergencies.Add(emergencyHostsGroupNode);
        }

        private void InitTreeViewPage()
        {
            MakeViewData();

            // Expansion on double-click is turned off because a double-click in this tree closes
            // the popup and commits the focused node.
            pageTreeView.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;

            pageTreeView.TreeList.ForceInitialize();
            pageTreeView.TreeList.TreeData = emergencies;
            pageTreeView.TreeList.CustomRefreshDataSource(false);
            pageTreeView.TreeList.ExpandAll();

            // Removing the handler before adding it keeps one subscription, since this method runs
            // again on every LoadData and after each dialog OK.
            pageTreeView.TreeList.DoubleClick -= new EventHandler(TreeList_DoubleClick);
            pageTreeView.TreeList.DoubleClick += new EventHandler(TreeList_DoubleClick);
        }

        private void SetEmergencyData()
        {
            // With no emergency item yet, the editor text and tree focus are left as they were.
            if (selectedActionItem.EmergencyItem == null)
                return;

            pageTreeView.TreeList.FocusNodeByData(selectedActionItem.EmergencyItem);
            popupEditEmrHosts.EditValue = selectedActionItem.EmergencyItemName;
            popupEditEmrHosts.ToolTip = selectedActionItem.EmergencyItemName;
        }

        #endregion

        #region IConfigActionPage Members

        public void LoadData(PmodConfigManager model, ActionType actionType, IActionItem actionItem)
        {
            selectedActionType = actionType;
            selectedActionItem = actionItem;

            // An item with no stored emergency behavior gets a fresh ActionEmergency, so the rest
            // of the page never sees null.
            selectedActionItem.DeserializeBehavior<ActionEmergency>(out actionEmergencyForActionItem);
            if (actionEmergencyForActionItem == null)
                actionEmergencyForActionItem = new ActionEmergency();
            actionEmergencyForActionItem.PropertyChanged += new PropertyChangedEventHandler(actionEmergencyForActionItem_PropertyChanged);            

            // dataModel is null only before the first load, so Initialize is skipped when the same
            // page is reloaded for another item.
            if (dataModel == null)
            {
                //Initialize
                Initialize(model);
            }

            //Init Page Data
            InitPageData();            
        }
        /// <summary>
        /// Writes the whole behavior back into the action item, so each bound edit, such as a new
        /// period, is stored right away.
        /// </summary>
        void actionEmergencyForActionItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            selectedActionItem.SerializeBehavior<ActionEmergency>(actionEmergencyForActionItem);
        }

        #endregion
        
        #region Event Handling

        private void cboEmrHosts_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Glyph:
                    PopupForm popupForm = new PopupForm();
                    PageEmergencyGroupPopup pageEmergencyGroupPopup = new PageEmergencyGroupPopup();

                    pageEmergencyGroupPopup.InitConfigPage(pmodConfigManager);
                    popupForm.Text = "Emergency Hosts Information";
                    popupForm.LoadConfigPage(pageEmergencyGroupPopup);

                    // Only OK changes the item; the tree is then rebuilt, since the dialog may
                    // have changed groups or agents, and the new choice is focused and shown.
                    if (popupForm.ShowDialog() == DialogResult.OK)
                    {
                        selectedActionItem.EmergencyItem = pageEmergencyGroupPopup.SelectedEmergencyItem;
                        InitTreeViewPage();
                        SetEmergencyData();
                    }
                    popupForm.Dispose();
                    break;
            }
        }
     
        private void popupEditEmrHosts_QueryPopUp(object sender, CancelEventArgs e)
        {
            SetEmergencyData();
            // The drop-down gets the editor's width but keeps its current height.
            popupControlEmrHosts.Size = new Size(popupEditEmrHosts.Size.Width, popupControlEmrHosts.Size.Height);
        }

        private void TreeList_DoubleClick(object sender, EventArgs e)
        {
            popupEditEmrHosts.ClosePopup();
        }

        /// <summary>
        /// Only emergency group or agent nodes are accepted; if a top-level group node is focused,
        /// or nothing is, e.Value is left unchanged and the item keeps its previous emergency item.
        /// </summary>
        private void popupEditEmrHosts_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (pageTreeView.TreeList.FocusedNode != null)
            {
                if (pageTreeView.TreeList.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.EmergencyGroup ||
                    pageTreeView.TreeList.FocusedTeldaliaTreeNode.GetNodeType() == TeldaliaNodeType.EmergencyAgent)
                {
                    selectedActionItem.EmergencyItem = pageTreeView.TreeList.FocusedTeldaliaTreeNode;
                    e.Value = selectedActionItem.EmergencyItemName;
                }
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Binding-source cleanup must run before the components are disposed.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
