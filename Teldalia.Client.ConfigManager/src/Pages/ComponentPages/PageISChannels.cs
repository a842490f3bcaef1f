/*
 * Lets the user assign devices from a find tree to the channels of one server and reorder those
 * channels, acting as the view over a PmodISChannels presentation model. LoadData must come first:
 * on its first call it creates the model and subscribes to its events, then asks the model to load
 * the server. The model's SelectedObjectChanged event then builds both trees through
 * InitDataBindingSource. After that, button clicks, double-clicks and drops call into the model,
 * and the model's change events drive the tree refreshes and the Apply/Cancel button state.
 * Disposal detaches the handlers and disposes the model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.ConfigManager.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageISChannels : ConfigPageBase
    {
        /// <summary>
        /// Values are cast to int and used as tab page indexes in UpdateFindTabControl, so their
        /// order must match the order of tabControlFind.TabPages, which lists tabFindSystemView
        /// first and tabFindSystemCustomGroupView second.
        /// </summary>
        private enum FindTabPage
        {
            SystemView,
            SystemCustomGroupView
        }
        /// <summary>
        /// With the tab headers hidden, the user cannot click between the two find trees. The
        /// visible tab changes only through lookUpFindViews, whose handler calls
        /// UpdateFindTabControl.
        /// </summary>
        public PageISChannels()
        {
            InitializeComponent();
            
            // hide find tabpage header
            tabControlFind.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;            
        }

        /// <summary>
        /// Backed by pmodChannels. It is null until LoadData runs Initialize, and Uninitialize sets
        /// it back to null, so code reached before LoadData or after disposal must check for null.
        /// </summary>
        protected PmodISChannels PresentationModel
        {
            get { return pmodChannels; }
            set
            {
                pmodChannels = value;
            }
        }

        /// <summary>
        /// While a model exists, the answer is the model's unsaved-changes flag; without a model it
        /// falls back to the base class.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get 
            {
                if (PresentationModel != null)
                {
                    return PresentationModel.IsUnsavedChanges;
                }
                else
                {
                    return base.RecurrenceTabStop;
                }
            }
        }

        #region Initialize/Uninitialize

        /// <summary>
        /// Subscribes seven model events. Uninitialize removes the same seven, so a handler added
        /// here must also be removed there. LoadData calls this only while PresentationModel is
        /// null, so each model is subscribed once.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // Presentation Model 생성
            PresentationModel = new PmodISChannels(model);

            // Add PM Event handler 
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.AssignedDevicesChanged += new EventHandler(PresentationModel_AssignedDevicesChanged);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            PresentationModel.ViewListChanged += new ViewListChangedEventHandler(PresentationModel_ViewListChanged);
        }

        /// <summary>
        /// The null check makes a second call, or disposal without any LoadData, do nothing.
        /// Removing with a freshly built delegate works because C# delegate equality compares
        /// target and method. Handlers are detached before Dispose so the model cannot call back
        /// into a page that is being torn down.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.AssignedDevicesChanged -= new EventHandler(PresentationModel_AssignedDevicesChanged);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                PresentationModel.ViewListChanged -= new ViewListChangedEventHandler(PresentationModel_ViewListChanged);
                
                PresentationModel.Dispose();
                PresentationModel = null;
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Each EditValueChanged handler is detached while its data source and value are set in
        /// code. Otherwise the programmatic assignment would run the handler: lookUpChannelKinds
        /// would write SelectedChannelKind back to the model, and lookUpFindViews would refresh a
        /// tree that is not configured yet.
        /// </summary>
        private void InitDataBindingSource()
        {
            lookUpChannelKinds.EditValueChanged -= lookUpChannelKinds_EditValueChanged;

            lookUpChannelKinds.Properties.DataSource = PresentationModel.ChannelKinds;
            lookUpChannelKinds.EditValue = PresentationModel.SelectedChannelKind;

            lookUpChannelKinds.EditValueChanged += lookUpChannelKinds_EditValueChanged;


            lookUpFindViews.EditValueChanged -= lookUpFindViews_EditValueChanged;
            lookUpFindViews.Properties.DataSource = PresentationModel.FindViewTypes;
            // The first view type becomes the default selection, so FindViewTypes must hold at
            // least one item; an empty list makes this index throw.
            lookUpFindViews.EditValue = PresentationModel.FindViewTypes[0].Tag;            
            lookUpFindViews.EditValueChanged += lookUpFindViews_EditValueChanged;


            // 타입리스트에서 사용할 트리 지정
            treeListControllerEx1.SetTreeList(GetActiveFindTreeList(), false);

            // Unassigned TreeList 초기화
            lstFindSystemView.ClearSorting();
            // The system view shows check boxes and filters its nodes. The filter list is filled
            // in RefreshUnassignedTreeData.
            lstFindSystemView.ShowCheckBoxes = true;
            lstFindSystemView.EnableFilteredNodes = true;
            lstFindSystemView.UseCustomCellDrawing = true;            
            lstFindSystemView.DeniedDisplayChildNodes.Clear();
            // Children of ConcentratorGroup nodes are kept out of the display.
            lstFindSystemView.DeniedDisplayChildNodes.Add(TeldaliaNodeType.ConcentratorGroup);
            lstFindSystemView.ClearAllowedDragDropTypes();
            // Only sites and the five device node types may be dragged out of this tree. The
            // custom group tree below gets the same list.
            lstFindSystemView.AddAllowedDragDropTypes(
                new List<TeldaliaNodeType>()
                                {
                                    TeldaliaNodeType.Site,
                                    TeldaliaNodeType.Sensor,
                                    TeldaliaNodeType.AudioIn,
                                    TeldaliaNodeType.Relay,
                                    TeldaliaNodeType.AudioOut,
                                    TeldaliaNodeType.IPCamera
                                });

            // Forces the tree to initialize now that its options are set.
            lstFindSystemView.ForceInitialize();

            // Unlike the system view, this tree does not turn on custom cell drawing and does not
            // set DeniedDisplayChildNodes.
            lstFindSystemCustomGroupView.ClearSorting();
            lstFindSystemCustomGroupView.ShowCheckBoxes = true;
            lstFindSystemCustomGroupView.EnableFilteredNodes = true;
            lstFindSystemCustomGroupView.ClearAllowedDragDropTypes();
            lstFindSystemCustomGroupView.AddAllowedDragDropTypes(
                new List<TeldaliaNodeType>()
                                {
                                    TeldaliaNodeType.Site,
                                    TeldaliaNodeType.Sensor,
                                    TeldaliaNodeType.AudioIn,
                                    TeldaliaNodeType.Relay,
                                    TeldaliaNodeType.AudioOut,
                                    TeldaliaNodeType.IPCamera
                                });

            lstFindSystemCustomGroupView.ForceInitialize();

            // Assigned TreeList 초기화
            lstAssignedDevices.TreeData = PresentationModel.AssignedDevices;
            // In the assigned list, check boxes are enabled only on ServerChannel nodes.
            lstAssignedDevices.EnabledCheckNodeTypes.AddRange(new List<TeldaliaNodeType>()
                                                                  {
                                                                      TeldaliaNodeType.ServerChannel
                                                                  });
            lstAssignedDevices.ClearAllowedDragDropTypes();
            // Pairs ServerChannel nodes with InteropServer and ServerChannel nodes. This matches
            // the ServerChannel branch of lstAssignedDevices_NodeDragDropped, which reorders
            // channels through ChangeChannel.
            lstAssignedDevices.AddAllowedDragDropTypes(new List<TeldaliaNodeType>()
                                                           {
                                                               TeldaliaNodeType.ServerChannel
                                                           }, new List<TeldaliaNodeType>()
                                                                  {
                                                                      TeldaliaNodeType.InteropServer,
                                                                      TeldaliaNodeType.ServerChannel
            });
            // Pairs the site and device types with InteropServer only. This matches the other
            // branch of lstAssignedDevices_NodeDragDropped, which assigns the dropped node through
            // AssignChannel.
            lstAssignedDevices.AddAllowedDragDropTypes(new List<TeldaliaNodeType>()
                                                           {
                                                               TeldaliaNodeType.Sensor,
                                                               TeldaliaNodeType.Site,
                                                               TeldaliaNodeType.Relay,
                                                               TeldaliaNodeType.AudioIn,
                                                               TeldaliaNodeType.IPCamera,
                                                               TeldaliaNodeType.AudioOut
                                                           }, new List<TeldaliaNodeType>()
                                                                  {
                                                                      TeldaliaNodeType.InteropServer,
            });

            // Both trees are filled only after their options and drag rules above are set.
            RefreshUnassignedTreeData();
            RefreshAssignedTreeData();
        }

        /// <summary>
        /// Unboxes EditValue to TeldaliaViewType, which throws if EditValue is null. Callers
        /// therefore rely on InitDataBindingSource having set it. SystemView selects
        /// lstFindSystemView; every other value selects lstFindSystemCustomGroupView.
        /// </summary>
        private TeldaliaTreeList GetActiveFindTreeList()
        {
            TeldaliaViewType tabType = (TeldaliaViewType)lookUpFindViews.EditValue;

            return (tabType == TeldaliaViewType.SystemView) ? lstFindSystemView : lstFindSystemCustomGroupView;
        }

        /// <summary>
        /// Unlike GetActiveFindTreeList, this guards against a null EditValue. A view type not
        /// matched by either case leaves the selected tab unchanged.
        /// </summary>
        private void UpdateFindTabControl()
        {
            if (lookUpFindViews.EditValue == null)
                return;

            TeldaliaViewType tabType = (TeldaliaViewType)lookUpFindViews.EditValue;

            switch (tabType)
            {
                case TeldaliaViewType.SystemView:
                    tabControlFind.SelectedTabPageIndex = (int)FindTabPage.SystemView;
                    break;
                case TeldaliaViewType.SystemCustomGroupView:
                    tabControlFind.SelectedTabPageIndex = (int)FindTabPage.SystemCustomGroupView;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the active find tree. The filter nodes are replaced with the model's
        /// UnassignedDevices, so only devices not yet assigned remain visible. The tree's expansion
        /// status is saved before TreeData is replaced and restored afterwards.
        /// </summary>
        private void RefreshUnassignedTreeData()
        {
        	// 기존 노드를 지운다
            GetActiveFindTreeList().AllowedFilterNodes.Clear();

            // assign 할 수 있는 것을 표시한다.
            GetActiveFindTreeList().AllowedFilterNodes.AddRange(PresentationModel.UnassignedDevices);
            
            // 허용된 표시 타입을 지운다.
            GetActiveFindTreeList().AllowedDisplayTypes.Clear();

            // Stays null on the first load, when the tree has no data yet. In that case the tree
            // is expanded to level 0 instead of restored.
            TreeStatusData? treeStatusData = null;

            // preserver current status
            if (GetActiveFindTreeList().TreeData != null)
            {
                treeStatusData = GetActiveFindTreeList().SaveTreeStatus();
            }

            // group type에 따른 표시 방법 지정
            TeldaliaViewType viewType = (TeldaliaViewType)lookUpFindViews.EditValue;
            // The system view always shows its four container types plus the one device type that
            // fits the selected channel kind. For example, Video adds both IPCamera and
            // AnalogCamera, while a kind outside this switch adds no device type. The custom group
            // view keeps AllowedDisplayTypes empty after the Clear above.
            if (viewType == TeldaliaViewType.SystemView)
            {
                GetActiveFindTreeList().AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>
                                                                                                    {
                                                                                                        TeldaliaNodeType.ProductGroup,
                                                                                                        TeldaliaNodeType.Concentrator,
                                                                                                        TeldaliaNodeType.Site,
                                                                                                        TeldaliaNodeType.PropGroup
                                                                                                    });
                switch (PresentationModel.SelectedChannelKind)
                {
                    case ServerChannelTypeEnum.Sensor:
                        GetActiveFindTreeList().AllowedDisplayTypes.Add(TeldaliaNodeType.Sensor);
                        break;
                    case ServerChannelTypeEnum.Relay:
                        GetActiveFindTreeList().AllowedDisplayTypes.Add(TeldaliaNodeType.Relay);
                        break;
                    case ServerChannelTypeEnum.Mic:
                        GetActiveFindTreeList().AllowedDisplayTypes.Add(TeldaliaNodeType.AudioIn);
                        break;
                    case ServerChannelTypeEnum.Speaker:
                        GetActiveFindTreeList().AllowedDisplayTypes.Add(TeldaliaNodeType.AudioOut);
                        break;
                    case ServerChannelTypeEnum.Video:
                        GetActiveFindTreeList().AllowedDisplayTypes.Add(TeldaliaNodeType.IPCamera);
                        GetActiveFindTreeList().AllowedDisplayTypes.Add(TeldaliaNodeType.AnalogCamera);
                        break;
                }

                // TreeData is assigned only after the display types are set.
                GetActiveFindTreeList().TreeData = PresentationModel.SystemView;
            }
            else
            {
                GetActiveFindTreeList().TreeData = PresentationModel.SystemCustomGroupView;
            }

            // restore current status
            if (treeStatusData != null)
            {
                GetActiveFindTreeList().RestoreTreeStatus(treeStatusData);
            }
            else
            {
                GetActiveFindTreeList().ExpandByLevel(0);
            }
        }

        /// <summary>
        /// The assigned list is bound to the model's AssignedDevices in InitDataBindingSource, so
        /// refreshing the data source is enough here.
        /// </summary>
        private void RefreshAssignedTreeData()
        {
            lstAssignedDevices.RefreshDataSource();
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
        /// When called off the UI thread, it re-invokes itself through Invoke, so the button
        /// changes always run on the control's thread.
        /// </summary>
        private void ChangeButtonStatus(Boolean enableApply, Boolean enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback changeButton = ChangeButtonStatus;
                Invoke(changeButton, new object[] { enableApply, enableCancel });
                return;
            }

            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }
        
        /// <summary>
        /// Dispose calls this before disposing the components. ControlDisposing makes the
        /// FocusedNodeChanged and lookUpFindViews handlers return early while controls are being
        /// destroyed.
        /// </summary>
        private void BeforeDisposeComponents(Boolean disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Assign is enabled only when the active find tree has checked items, and Unassign only
        /// when the assigned list does.
        /// </summary>
        private void EnableSignControls()
        {
            butAssign.Enabled = GetActiveFindTreeList().CheckedItems.Count > 0;
            butUnassign.Enabled = lstAssignedDevices.CheckedItems.Count > 0;
        }

        /// <summary>
        /// Both buttons are disabled when nothing is focused. Otherwise each asks CanChangeChannel,
        /// passing true for up and false for down, the same flags the move click handlers pass to
        /// ChangeChannel.
        /// </summary>
        private void EnableMoveControls()
        {
            butMoveUp.Enabled = (lstAssignedDevices.FocusedNode == null) ? false :
                PresentationModel.CanChangeChannel(lstAssignedDevices.FocusedDataRecord as ITeldaliaTreeNode, true);
            butMoveDown.Enabled = (lstAssignedDevices.FocusedNode == null) ? false :
                PresentationModel.CanChangeChannel(lstAssignedDevices.FocusedDataRecord as ITeldaliaTreeNode, false);
        }
        
        /// <summary>
        /// An empty list does nothing. The model returns the nodes it actually assigned. Checks in
        /// the find tree are cleared, and the last returned node is focused in the assigned list:
        /// if three items are checked and two come back, the second is focused. If none come back,
        /// focus is left unchanged.
        /// </summary>
        private void AssignDevices(List<ITeldaliaTreeNode> items)
        {
            if (items.Count <= 0)
                return;

            List<ITeldaliaTreeNode> assignedDevices = PresentationModel.AssignChannels(items);

            GetActiveFindTreeList().ResetCheckedStatus();

            if (assignedDevices.Count > 0)
            {
                lstAssignedDevices.FocusNodeByData(assignedDevices[assignedDevices.Count - 1]);
            }
        }

        /// <summary>
        /// Works like AssignDevices in the other direction. The assigned list's checks are cleared,
        /// and the last node the model returns is focused in the active find tree.
        /// </summary>
        private void UnassignDevices(List<ITeldaliaTreeNode> items)
        {
            if (items.Count <= 0)
                return;

            List<ITeldaliaTreeNode> unassignedDevices = PresentationModel.UnassignChannels(items);

            lstAssignedDevices.ResetCheckedStatus();

            if (unassignedDevices.Count > 0)
            {
                GetActiveFindTreeList().FocusNodeByData(unassignedDevices[unassignedDevices.Count - 1]);
            }
        }
        #endregion

        #region Public Method
        //Main에서 PM을 삽입해주기에 Initalize, Uninitalzie가 별도로 존재
       
        public void LoadData(PmodConfigManager model, Server server)
        {
            // Only the first call creates the model. Later calls reuse it and just load another
            // server.
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.Load(server);
        }

        #endregion

        #region Data Handler
        /// <summary>
        /// The find tree is refreshed first so its filter reflects the new unassigned set. The
        /// assigned list is rebound next, and only then are the Assign and Unassign buttons
        /// recomputed from the checked items.
        /// </summary>
        private void PresentationModel_AssignedDevicesChanged(object sender, EventArgs e)
        {
        	RefreshUnassignedTreeData();
			RefreshAssignedTreeData();
			EnableSignControls();
        }

        /// <summary>
        /// Marshalled to the UI thread. After a save both page buttons are disabled, and focus
        /// moves to the control after pageButtons1.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            EndEditBindingSources();
            ResetEditBindingSources();
            ChangeButtonStatus(false, false);
            this.Focus();
            this.SelectNextControl(pageButtons1, true, true, true, true);
        }

        
        /// <summary>
        /// Same steps as after a save, except the binding sources are cancelled rather than ended.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            CancelEditBindingSources();
            ResetEditBindingSources();
            ChangeButtonStatus(false, false);
            this.Focus();
            this.SelectNextControl(pageButtons1, true, true, true, true);
        }
        
        /// <summary>
        /// Any edit in the model enables both Apply and Cancel. ChangeButtonStatus handles the
        /// thread switch.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }
        
        /// <summary>
        /// Only the first message is shown, so Messages must not be empty.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// A newly selected server rebuilds both trees, switches the find tab and recomputes every
        /// button. The channel kind selector is shown only when there is more than one kind to
        /// choose from. Apply and Cancel start disabled because nothing has been edited yet.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            var selectedServer = (Server)selectedObject;

            InitDataBindingSource();
            UpdateFindTabControl();
            EnableSignControls();
            EnableMoveControls();

            layoutChannelKind.Visible = PresentationModel.ChannelKinds.Count > 1;

            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Marshalled to the UI thread. Changes are ignored while the page is hidden, and also when
        /// they concern a view other than the one selected in lookUpFindViews.
        /// </summary>
        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(PresentationModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            // Check Visible
            if (!Visible)
            {
                return;
            }

            if (e.ViewType == (TeldaliaViewType)lookUpFindViews.EditValue)
            {
                // A status-only change repaints just the affected nodes found in the active tree.
                // Any other change rebuilds the tree through RefreshUnassignedTreeData.
                if (e.IsChangedStatusData)
                {
                    TreeListNode node;
                    foreach (object entity in e.ChangedItems)
                    {
                        node = GetActiveFindTreeList().FindNodeByData(entity);
                        if (node != null)
                        {
                            GetActiveFindTreeList().InvalidateNode(node);
                        }
                    }
                }
                else
                {
                    RefreshUnassignedTreeData();
                }
            }
        }
        #endregion

        #region Button Events

        private void butAssign_Click(object sender, EventArgs e)
        {
            AssignDevices(GetActiveFindTreeList().CheckedItems);
        }

        private void butUnassign_Click(object sender, EventArgs e)
        {
            UnassignDevices(lstAssignedDevices.CheckedItems);
        }

        /// <summary>
        /// Writes the user's choice to the model. InitDataBindingSource detaches this handler while
        /// it sets the value in code.
        /// </summary>
        private void lookUpChannelKinds_EditValueChanged(object sender, EventArgs e)
        {
            PresentationModel.SelectedChannelKind = (ServerChannelTypeEnum)lookUpChannelKinds.EditValue;
        }

        /// <summary>
        /// Runs only while there are unsaved changes. When the model is adding a new item, no
        /// prompt is shown and the default No cancels the changes. Yes saves only if IsSaveOK
        /// passes; otherwise e.Cancel keeps focus on the page. Cancel also keeps focus.
        /// </summary>
        private void PageISChannels_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;

            CustomDialogResult dialogResult = CustomDialogResult.No;

            if (PresentationModel.IsAddingNew == false)
                dialogResult = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            switch (dialogResult)
            {
                case CustomDialogResult.Yes:
                    if (!this.PresentationModel.IsSaveOK())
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
        /// Apply saves only when IsSaveOK passes and otherwise does nothing. Button types other
        /// than Apply and Cancel are ignored.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                        return;
            
                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }   
        }
        #endregion

        #region TreeList Events
        /// <summary>
        /// Double-clicking an assigned node unassigns just that node.
        /// </summary>
        private void lstAssignedDevices_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            UnassignDevices(new List<ITeldaliaTreeNode> { treeNode });
        }

        /// <summary>
        /// The channel moves up when true is passed. Focus follows the node the model returns, so
        /// the moved channel stays selected.
        /// </summary>
        private void butMoveUp_Click(object sender, EventArgs e)
        {
            if(lstAssignedDevices.FocusedNode == null)
                return;
            
            ITeldaliaTreeNode newNode = PresentationModel.ChangeChannel(lstAssignedDevices.FocusedDataRecord as ITeldaliaTreeNode, true);
            lstAssignedDevices.FocusNodeByData(newNode);
        }

        /// <summary>
        /// Mirrors butMoveUp_Click, passing false to move the channel down.
        /// </summary>
        private void butMoveDown_Click(object sender, EventArgs e)
        {
            if (lstAssignedDevices.FocusedNode == null)
                return;

            ITeldaliaTreeNode newNode = PresentationModel.ChangeChannel(lstAssignedDevices.FocusedDataRecord as ITeldaliaTreeNode, false);
            lstAssignedDevices.FocusNodeByData(newNode);
        }

        /// <summary>
        /// Checks every unassigned device in the active find tree by assigning the model's whole
        /// UnassignedDevices list.
        /// </summary>
        private void butUnassignAllCheck_Click(object sender, EventArgs e)
        {
            GetActiveFindTreeList().CheckedItems = PresentationModel.UnassignedDevices;
            EnableSignControls();
        }

        private void butUnassignAllUncheck_Click(object sender, EventArgs e)
        {
            GetActiveFindTreeList().ResetCheckedStatus();
            EnableSignControls();
        }

        /// <summary>
        /// Each assigned entry is treated as a ServerChannel, and only channels that hold a Device
        /// are checked; empty channels are skipped.
        /// </summary>
        private void butAssignAllCheck_Click(object sender, EventArgs e)
        {
            List<ITeldaliaTreeNode> checkedItems = new List<ITeldaliaTreeNode>();

            foreach (ITeldaliaTreeNode assignedItem in PresentationModel.AssignedDevices)
            {
                ServerChannel serverChannel = assignedItem as ServerChannel;
                if (serverChannel.Device != null)
                {
                    checkedItems.Add(assignedItem);
                }
            }

            lstAssignedDevices.CheckedItems = checkedItems;
            EnableSignControls();
        }

        private void butAssignAllUncheck_Click(object sender, EventArgs e)
        {
            lstAssignedDevices.ResetCheckedStatus();
            EnableSignControls();
        }

        /// <summary>
        /// Skipped during disposal, when the tree can still raise focus changes.
        /// </summary>
        private void lstAssignedDevices_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing)
                return;

            EnableMoveControls();
        }

        private void lstAssignedDevices_CheckedChanged(object sender, EventArgs e)
        {
            EnableSignControls();
        }

        /// <summary>
        /// The tree controller is pointed at the new active tree first. Then the tab is switched,
        /// and the tree is refreshed for the new view type before the buttons are recomputed.
        /// </summary>
        private void lookUpFindViews_EditValueChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            treeListControllerEx1.SetTreeList(GetActiveFindTreeList(), false);
            UpdateFindTabControl();
            RefreshUnassignedTreeData();
            EnableSignControls();
        }

        /// <summary>
        /// Sets UseDefaultNodes to false only when the parent's data is a TeldaliaBase whose
        /// EntityType is CustomGroup. All other parents keep the default.
        /// </summary>
        private void lstFindSystemCustomGroupView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            TeldaliaBase nodeEntity = e.ParentNodeData as TeldaliaBase;
            if (nodeEntity == null || nodeEntity.EntityType != EntityType.CustomGroup)
                return;

            e.UseDefaultNodes = false;
        }

        /// <summary>
        /// Shared by both find trees: double-clicking a node assigns that single node.
        /// </summary>
        private void FindTreeList_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            AssignDevices(new List<ITeldaliaTreeNode> { treeNode });
        }

        private void FindTreeList_CheckedChanged(object sender, EventArgs e)
        {
            EnableSignControls();
        }

        private void FindTreeList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
        }
        #endregion

        #region Drag & Drop Events

        /// <summary>
        /// A ServerChannel source is moved onto the target through ChangeChannel, while a site or
        /// device source is assigned onto the target through AssignChannel. Either way, the node
        /// the model returns is focused. Other source types are ignored.
        /// </summary>
        private void lstAssignedDevices_NodeDragDropped(ITeldaliaTreeNode source, ITeldaliaTreeNode target, DragDropEffects effects)
        {
            switch (source.GetNodeType())
            {
                case TeldaliaNodeType.ServerChannel:
                    ITeldaliaTreeNode movedNode = PresentationModel.ChangeChannel(source, target);
                    lstAssignedDevices.FocusNodeByData(movedNode);
                    break;

                case TeldaliaNodeType.Site:
                case TeldaliaNodeType.Sensor:
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AudioOut:
                case TeldaliaNodeType.Relay:
                case TeldaliaNodeType.AudioIn:
                    ITeldaliaTreeNode assignedNode = PresentationModel.AssignChannel(source, target);
                    lstAssignedDevices.FocusNodeByData(assignedNode);
                    break;
            }
        }

        #endregion
    }
}
