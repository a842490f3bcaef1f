/*
 * Runs a configuration page that assigns proximity cameras for the device passed to LoadData. A
 * find pane shows devices not yet assigned and an associated pane shows the assigned ones. Each
 * pane switches between views through a lookup that drives a tab control with hidden headers. A
 * presentation model, created on the first LoadData call, holds the data and the assigned and
 * unassigned sets; the page sends it add, remove, reorder, save and cancel requests and rebuilds
 * tree data and button states when its events fire. The view chosen in each lookup decides,
 * through the GetActive helpers, which tree list every other method reads and writes. Unsaved
 * changes are settled on Validating or through the Apply and Cancel page buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

using Teldalia.Client.ConfigManager.Properties;
using PmodProxiCams = Teldalia.Client.PresentationModel.ConfigManager.PmodProximityCameras;
using DeviceEntity = Teldalia.Common.Entities.Device;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public class PageProximityCameras : ConfigPageBase
    {
        #region Field

        /// <summary>
        /// Backing field for PresentationModel. It is null until the first LoadData and null again
        /// after Uninitialize. Most members dereference it without a null check, so they rely on
        /// LoadData having created it.
        /// </summary>
        private PmodProxiCams pmodProximityCameras;

        /// <summary>
        /// Values are tab page indices in tabControlFind and must follow the order in which
        /// InitializeComponent adds the pages: system view at 0, custom group view at 1.
        /// </summary>
        private enum FindTabPage
        {
            SystemView,
            SystemCustomGroupView
        }

        /// <summary>
        /// Values are tab page indices in tabControlAssociated and must follow the designer's
        /// AddRange order, which puts the proximity camera list first. Reordering either the pages
        /// or these members makes UpdateAssociatedTabControl select the wrong page.
        /// </summary>
        private enum AssociatedTabPage
        {
            ProximityCameraView,
            SystemView,
            SystemCustomGroupView,
        }

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Constructor of PageProximityCameras
        /// </summary>
        public PageProximityCameras()
        {
            InitializeComponent();
            // With tab headers hidden, the only way to change pages is through the lookups, via
            // UpdateFindTabControl and UpdateAssociatedTabControl.
            tabControlFind.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabControlAssociated.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        #endregion

        #region Property

        protected PmodProxiCams PresentationModel
        {
            get { return pmodProximityCameras; }
            set { pmodProximityCameras = value; }
        }

        /// <summary>
        /// 특정 페이지가 특정 상황에서 Valid가 발생할 수 없는 경우 오버라이드
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            // While unsaved changes exist this returns true; otherwise it falls back to the base
            // rule. Before LoadData has created a model, only the base rule applies.
            get
            {
                if (PresentationModel == null)
                    return base.RecurrenceTabStop;

                return PresentationModel.IsUnsavedChanges;
            }
        }

        #endregion

        #region Methods

        #region Initialize/Uninitialize

        private void Initialize(PmodConfigManager model)
        {
            // Handlers are attached once per model instance. Uninitialize must detach the same set
            // before disposing it, or the disposed model would keep this page alive and keep
            // calling it.
            PresentationModel = new PmodProxiCams(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.AssignedDevicesChanged += PresentationModel_AssignedDevicesChanged;
            PresentationModel.ViewListChanged += PresentationModel_ViewListChanged;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
        }

        /// <summary>
        /// Safe to call more than once: after the first call the model is null and the body is
        /// skipped. Dispose reaches this through BeforeDisposeComponents.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.AssignedDevicesChanged -= PresentationModel_AssignedDevicesChanged;
                PresentationModel.ViewListChanged -= PresentationModel_ViewListChanged;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.Dispose();
                PresentationModel = null;
            }
        }

        #endregion

        #region Init Data Binding Source

        private void InitDataBindingSource()
        {
            // Init LookUpEdit.
            lookUpFindViews.EditValueChanged -= lookUpFindViews_EditValueChanged;
            // The handler was detached just above, so setting the data source and the default
            // value does not run lookUpFindViews_EditValueChanged before the tree lists are
            // configured. It is reattached afterwards. The default is the first entry, so
            // FindViewTypes and AssociatedViewTypes must each hold at least one item.
            lookUpFindViews.Properties.DataSource = PresentationModel.FindViewTypes;
            lookUpFindViews.EditValue = PresentationModel.FindViewTypes[0].Tag;
            lookUpFindViews.EditValueChanged += lookUpFindViews_EditValueChanged;

            lookUpAssociatedViews.EditValueChanged -= lookUpAssociatedViews_EditValueChanged;
            lookUpAssociatedViews.Properties.DataSource = PresentationModel.AssociatedViewTypes;
            lookUpAssociatedViews.EditValue = PresentationModel.AssociatedViewTypes[0].Tag;
            lookUpAssociatedViews.EditValueChanged += lookUpAssociatedViews_EditValueChanged;

            // Init tree list.
            treeListControllerEx1.SetTreeList(GetActiveFindTreeList(), false);
            // SetTreeList above runs after EditValue is set, so the controller binds to the list
            // for the default view. Each list is configured fully before ForceInitialize is
            // called.
            lstFindSystemView.ClearSorting();
            lstFindSystemView.ShowCheckBoxes = true;
            lstFindSystemView.EnableFilteredNodes = true;
            lstFindSystemView.UseCustomCellDrawing = true;
            lstFindSystemView.AllowedDisplayTypes.Clear();
            // The system find tree shows only these five node types, and it does not show
            // RampMeteringStopLine children. None of the other lists gets these restrictions.
            lstFindSystemView.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>
                { TeldaliaNodeType.Site, TeldaliaNodeType.RoadSection, TeldaliaNodeType.Intersection,
                  TeldaliaNodeType.PedestrianPhase, TeldaliaNodeType.VehiclePhase });
            lstFindSystemView.DeniedDisplayChildNodes.Clear();
            lstFindSystemView.DeniedDisplayChildNodes.Add(TeldaliaNodeType.RampMeteringStopLine);
            lstFindSystemView.ForceInitialize();

            lstFindSystemCustomGroupView.ClearSorting();
            lstFindSystemCustomGroupView.ShowCheckBoxes = true;
            lstFindSystemCustomGroupView.EnableFilteredNodes = true;
            lstFindSystemCustomGroupView.ForceInitialize();

            lstAssocatedProximityCameraView.ClearSorting();
            lstAssocatedProximityCameraView.ShowCheckBoxes = true;
            lstAssociatedSystemView.ClearSorting();
            lstAssociatedSystemView.ShowCheckBoxes = true;
            lstAssociatedSystemView.EnableFilteredNodes = true;
            lstAssociatedSystemView.UseCustomCellDrawing = true;
            lstAssociatedSystemView.ForceInitialize();
            lstAssociatedSystemCustomGroupView.ClearSorting();
            lstAssociatedSystemCustomGroupView.ShowCheckBoxes = true;
            lstAssociatedSystemCustomGroupView.EnableFilteredNodes = true;
            lstAssociatedSystemCustomGroupView.UseCustomCellDrawing = true;
            lstAssociatedSystemCustomGroupView.ForceInitialize();

            // Both refreshes read the lookups' EditValue, so they must come after the defaults
            // above are assigned.
            RefreshFindTreeData();
            RefreshAssociatedTreeData();
        }

        #endregion

        #region Enable Sign Controls

        /// <summary>
        /// Add needs at least one checked node in the active find list, and Remove needs one in the
        /// active associated list. Check all and uncheck all follow the count of assigned devices.
        /// For example, with 0 assigned devices both check buttons are disabled, even if the find
        /// list has checks.
        /// </summary>
        private void EnableSignControls()
        {
            butAddProximityCameras.Enabled = GetActiveFindTreeList().CheckedItems.Count > 0;
            butRemoveProximityCamera.Enabled = GetActiveAssociatedTreeList().CheckedItems.Count > 0;
            butAllCheck.Enabled = PresentationModel.AssignedDevices.Count > 0;
            butAllUncheck.Enabled = PresentationModel.AssignedDevices.Count > 0;
        }

        #endregion

        #region Refresh Tree Data

        private void RefreshFindTreeData()
        {
            // The same SystemView or custom group data feeds both panes. Only the filter set
            // differs: unassigned devices here, assigned devices in RefreshAssociatedTreeData. The
            // filter is rebuilt before TreeData is assigned so that the new data is shown already
            // filtered.
            GetActiveFindTreeList().AllowedFilterNodes.Clear();
            GetActiveFindTreeList().AllowedFilterNodes.AddRange(PresentationModel.UnassignedDevices);

            TeldaliaViewType viewType = (TeldaliaViewType)lookUpFindViews.EditValue;

            // Any view type other than SystemView falls to the custom group data, matching
            // GetActiveFindTreeList. Only the top level is expanded, while the associated trees
            // are expanded fully.
            if (viewType == TeldaliaViewType.SystemView)
                GetActiveFindTreeList().TreeData = PresentationModel.SystemView;
            else
                GetActiveFindTreeList().TreeData = PresentationModel.SystemCustomGroupView;

            GetActiveFindTreeList().ExpandByLevel(0);
        }

        private void RefreshAssociatedTreeData()
        {
            GetActiveAssociatedTreeList().AllowedFilterNodes.Clear();
            GetActiveAssociatedTreeList().AllowedFilterNodes.AddRange(PresentationModel.AssignedDevices);

            // The two hierarchical views get TreeData and a full expand. Any other value,
            // including the proximity camera view, binds the flat ordered camera list through
            // DataSource and CustomRefreshDataSource instead.
            switch ((TeldaliaViewType)lookUpAssociatedViews.EditValue)
            {
                case TeldaliaViewType.SystemView:
                    GetActiveAssociatedTreeList().TreeData = PresentationModel.SystemView;
                    GetActiveAssociatedTreeList().ExpandAll();
                    break;

                case TeldaliaViewType.CustomGroupView:
                    GetActiveAssociatedTreeList().TreeData = PresentationModel.SystemCustomGroupView;
                    GetActiveAssociatedTreeList().ExpandAll();
                    break;

                default:
                    GetActiveAssociatedTreeList().DataSource = PresentationModel.ProximityCameraView;
                    GetActiveAssociatedTreeList().CustomRefreshDataSource(false);
                    break;
            }
        }

        #endregion

        #region Save & Cancel

        private void SaveChanges()
        {
            // The page does not check IsSaveOK here. Callers in the Validating handler and the
            // Apply button run that check first. Completion is reported back through
            // SaveChangesFinished.
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            // The outcome is applied to the page in PresentationModel_CancelChangesFinished, not
            // here.
            PresentationModel.CancelChanges();
        }

        #endregion

        #region Get Tree List Controls

        /// <summary>
        /// 현재 탭에 대응하는 Find TreeList를 반환한다.
        /// </summary>
        private TeldaliaTreeList GetActiveFindTreeList()
        {
            // The cast assumes EditValue already holds a view type, which InitDataBindingSource
            // ensures. SystemView maps to the system list, and every other value maps to the
            // custom group list.
            TeldaliaViewType viewType = (TeldaliaViewType)lookUpFindViews.EditValue;

            if (viewType == TeldaliaViewType.SystemView)
                return lstFindSystemView;

            return lstFindSystemCustomGroupView;
        }

        /// <summary>
        /// 현재 탭에 대응하는 Associated TreeList를 반환한다.
        /// </summary>
        private TeldaliaTreeList GetActiveAssociatedTreeList()
        {
            // Only SystemView and CustomGroupView pick a tree; any other value returns the
            // proximity camera list. That list is the one the move up and move down handlers
            // expect.
            switch ((TeldaliaViewType)lookUpAssociatedViews.EditValue)
            {
                case TeldaliaViewType.SystemView: return lstAssociatedSystemView;
                case TeldaliaViewType.CustomGroupView: return lstAssociatedSystemCustomGroupView;
                default: return lstAssocatedProximityCameraView;
            }
        }

        #endregion

        #region Update Tab Control

        private void UpdateFindTabControl()
        {
            // The lookup can be empty before InitDataBindingSource has run; the tab selection is
            // then left unchanged. Values other than the two listed also leave it unchanged.
            if (lookUpFindViews.EditValue == null)
                return;

            TeldaliaViewType viewType = (TeldaliaViewType)lookUpFindViews.EditValue;

            switch (viewType)
            {
                case TeldaliaViewType.SystemView:
                    tabControlFind.SelectedTabPageIndex = (int)FindTabPage.SystemView;
                    break;

                case TeldaliaViewType.CustomGroupView:
                    tabControlFind.SelectedTabPageIndex = (int)FindTabPage.SystemCustomGroupView;
                    break;
            }
        }

        /// <summary>
        /// Mirrors UpdateFindTabControl, but the default branch selects the proximity camera page
        /// for any other view type.
        /// </summary>
        private void UpdateAssociatedTabControl()
        {
            if (lookUpAssociatedViews.EditValue == null)
                return;

            TeldaliaViewType viewType = (TeldaliaViewType)lookUpAssociatedViews.EditValue;

            switch (viewType)
            {
                case TeldaliaViewType.SystemView:
                    tabControlAssociated.SelectedTabPageIndex = (int)AssociatedTabPage.SystemView;
                    break;

                case TeldaliaViewType.CustomGroupView:
                    tabControlAssociated.SelectedTabPageIndex = (int)AssociatedTabPage.SystemCustomGroupView;
                    break;

                default:
                    tabControlAssociated.SelectedTabPageIndex = (int)AssociatedTabPage.ProximityCameraView;
                    break;
            }
        }

        #endregion

        #region Update Change Sequence Controls

        /// <summary>
        /// Reordering only makes sense in the flat camera list. On any other page, or with no
        /// focused record, the whole move panel is disabled. Otherwise each button is enabled
        /// according to CanChangeSequence: true asks about moving up, false about moving down.
        /// </summary>
        private void UpdateChangeSequenceControls()
        {
            if ((tabControlAssociated.SelectedTabPageIndex != (int)AssociatedTabPage.ProximityCameraView)
                || (GetActiveAssociatedTreeList().FocusedDataRecord == null))
            {
                layoutMoveUpDown.Enabled = false;
                return;
            }

            PmodProxiCams.ProximityCameraViewItem viewItem = GetActiveAssociatedTreeList().FocusedDataRecord as PmodProxiCams.ProximityCameraViewItem;
            layoutMoveUpDown.Enabled = true;
            butMoveUp.Enabled = PresentationModel.CanChangeSequence(viewItem.ProximityCamera, true);
            butMoveDown.Enabled = PresentationModel.CanChangeSequence(viewItem.ProximityCamera, false);
        }

        #endregion

        #region Change Button Status

        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events can arrive off the UI thread. The call is re-sent through Invoke with
            // the same arguments, so the buttons are only touched on the control's thread.
            if (InvokeRequired)
            {
                ChangeButtonCallback del = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(del, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        #endregion

        #region Common Methods

        private void BeforeDisposeComponents(bool disposing)
        {
            // ControlDisposing is set before teardown so that lookup and focus handlers fired
            // while controls are disposed return early instead of touching the model.
            ControlDisposing = disposing;

            Uninitialize();
        }

        #endregion

        #region Load Data

        public void LoadData(PmodConfigManager model, DeviceEntity device)
        {
            // The model is created only on the first call. Later calls reuse it and its event
            // subscriptions, only loading the new device and rebuilding both trees.
            if (PresentationModel == null)
                Initialize(model);

            PresentationModel.Load(device);
            RefreshFindTreeData();
            RefreshAssociatedTreeData();
        }

        #endregion

        #endregion

        #region PresentationModel Event Handlers

        /// <summary>
        /// Adding or removing moves devices between the two filter sets. Both trees are rebuilt,
        /// then the button states are re-evaluated against the new counts.
        /// </summary>
        private void PresentationModel_AssignedDevicesChanged(object sender, EventArgs e)
        {
            RefreshFindTreeData();
            RefreshAssociatedTreeData();
            EnableSignControls();
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // The handler re-enters itself on the UI thread and returns, so the body below always
            // runs there.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            // Pending binding edits are ended and the sources are reset. Then Apply and Cancel are
            // disabled, because nothing is left unsaved, and focus moves past the page buttons.
            EndEditBindingSources();
            ResetEditBindingSources();
            ChangeButtonStatus(false, false);

            Focus();
            SelectNextControl(pageButtons1, true, true, true, true);

            // 상태 추적 기능 값을 되돌려 놓는다.
            PresentationModel.IsUpdateTrackingCamera = false;
        }

        /// <summary>
        /// Same sequence as after a save, except that pending binding edits are cancelled rather
        /// than ended, and the tracking flag is not touched.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            CancelEditBindingSources();
            ResetEditBindingSources();
            ChangeButtonStatus(false, false);

            Focus();
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any editable change enables both Apply and Cancel. They are disabled again after
            // save, cancel or a new selection.
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message in the list is shown, with this page as the owner of the box.
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            DeviceEntity device = (DeviceEntity)selectedObject;

            // The order matters: InitDataBindingSource sets the lookup defaults, and the tab,
            // sequence and button updates after it read those values and the lists they select.
            InitDataBindingSource();
            UpdateFindTabControl();
            UpdateAssociatedTabControl();
            UpdateChangeSequenceControls();
            EnableSignControls();

            // 버튼 상태를 초기화한다.
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. While the page is hidden, updates are dropped; the
        /// next LoadData or selection change rebuilds the trees anyway.
        /// </summary>
        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(PresentationModel_ViewListChanged), sender, e);
                return;
            }

            if (!Visible)
                return;

            // Each pane is checked on its own, so if both lookups show the event's view type, both
            // are updated. A status-only change redraws just the nodes for the changed items that
            // are present; any other change rebuilds the whole tree.
            if (e.ViewType == (TeldaliaViewType)lookUpFindViews.EditValue)
            {
                if (e.IsChangedStatusData)
                {
                    foreach (object item in e.ChangedItems)
                    {
                        var node = GetActiveFindTreeList().FindNodeByData(item);

                        if (node != null)
                            GetActiveFindTreeList().InvalidateNode(node);
                    }
                }
                else
                {
                    RefreshFindTreeData();
                }
            }

            if (e.ViewType == (TeldaliaViewType)lookUpAssociatedViews.EditValue)
            {
                if (e.IsChangedStatusData)
                {
                    foreach (object item in e.ChangedItems)
                    {
                        var node = GetActiveAssociatedTreeList().FindNodeByData(item);

                        if (node != null)
                            GetActiveAssociatedTreeList().InvalidateNode(node);
                    }
                }
                else
                {
                    RefreshAssociatedTreeData();
                }
            }
        }

        #endregion

        #region Control Event Handlers

        /// <summary>
        /// Only checked nodes from the visible find list are added. The checks are cleared
        /// afterwards. Each new device is focused in turn in the associated list, so the last one
        /// added ends up focused.
        /// </summary>
        private void butAddProximityCameras_Click(object sender, EventArgs e)
        {
            TeldaliaTreeList findTreeList = GetActiveFindTreeList();

            if (findTreeList == null)
                return;

            if (findTreeList.CheckedItems.Count <= 0)
                return;

            List<DeviceEntity> newDevices = PresentationModel.AddNewProximityCameras(findTreeList.CheckedItems);
            findTreeList.ResetCheckedStatus();

            foreach (DeviceEntity device in newDevices)
            {
                GetActiveAssociatedTreeList().FocusNodeByData(device);
            }
        }

        /// <summary>
        /// Removes the checked nodes of the visible associated list and clears the checks. The
        /// trees and buttons are refreshed by the AssignedDevicesChanged event, not here.
        /// </summary>
        private void butRemoveProximityCamera_Click(object sender, EventArgs e)
        {
            TeldaliaTreeList assocTreeList = GetActiveAssociatedTreeList();

            if (assocTreeList == null)
                return;

            if (assocTreeList.CheckedItems.Count <= 0)
                return;

            PresentationModel.RemoveProximityCameras(assocTreeList.CheckedItems);
            assocTreeList.ResetCheckedStatus();
        }

        /// <summary>
        /// The controller is rebound first, so that it follows the list for the newly chosen view.
        /// Then the page is switched, the new list's data is loaded, and the Add button is
        /// re-evaluated from that list's checks.
        /// </summary>
        private void lookUpFindViews_EditValueChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            treeListControllerEx1.SetTreeList(GetActiveFindTreeList(), false);
            UpdateFindTabControl();
            RefreshFindTreeData();
            EnableSignControls();
        }

        /// <summary>
        /// Unlike the find side, the move up and move down panel also depends on which page is
        /// shown, so it is updated after the tab switch.
        /// </summary>
        private void lookUpAssociatedViews_EditValueChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            UpdateAssociatedTabControl();
            RefreshAssociatedTreeData();
            UpdateChangeSequenceControls();
            EnableSignControls();
        }

        /// <summary>
        /// If there are no unsaved changes, leaving the page is allowed. For a new item still being
        /// added, no question is asked: result stays No, so the changes are cancelled.
        /// </summary>
        private void PageProximityCameras_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null)
                return;

            if (!PresentationModel.IsUnsavedChanges)
                return;

            CustomDialogResult result = CustomDialogResult.No;

            if (!PresentationModel.IsAddingNew)
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            // Yes saves only if IsSaveOK passes; otherwise focus stays on the page. No discards
            // the changes and lets focus go. Cancel keeps focus and the pending changes.
            switch (result)
            {
                case CustomDialogResult.Yes:
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        break;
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

        #endregion

        #region PageButtons EventHandlers

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // A failed IsSaveOK leaves the changes pending and the buttons as they were.
                    if (!PresentationModel.IsSaveOK())
                        break;

                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        #endregion

        #region Tree List Event Handlers

        /// <summary>
        /// 선택된 객체의 백그라운드 색상을 변경한다.
        /// </summary>
        private void FindTreeList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Drawing errors are logged instead of thrown so that a paint pass cannot break the
            // tree. Nodes whose record is not an ITeldaliaTreeNode end up here too.
            try
            {
                // Paint can happen during teardown or before the tree has a node. Both cases
                // return without touching the model.
                if (ControlDisposing)
                    return;

                if (e.Node == null)
                    return;

                TeldaliaTreeList treeList = sender as TeldaliaTreeList;
                ITeldaliaTreeNode treeNode = treeList.GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;

                // The record equal to the model's SelectedDevice is drawn with a DeepSkyBlue
                // background. The designer wires this handler only to the two find lists.
                if (treeNode.Equals(PresentationModel.SelectedDevice))
                {
                    e.Appearance.BackColor = System.Drawing.Color.DeepSkyBlue;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// A double-click adds one node the same way as the Add button, but without the
        /// checked-count check. It still clears any checks in the find list.
        /// </summary>
        private void FindTreeList_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            TeldaliaTreeList findTreeList = GetActiveFindTreeList();

            List<DeviceEntity> newDevices = PresentationModel.AddNewProximityCameras(new List<ITeldaliaTreeNode> { treeNode });
            findTreeList.ResetCheckedStatus();

            foreach (DeviceEntity device in newDevices)
            {
                GetActiveAssociatedTreeList().FocusNodeByData(device);
            }
        }

        /// <summary>
        /// A double-click removes one node the same way as the Remove button; any other checks in
        /// the list are cleared.
        /// </summary>
        private void AssociatedTreeList_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            TeldaliaTreeList assocTreeList = GetActiveAssociatedTreeList();

            PresentationModel.RemoveProximityCameras(new List<ITeldaliaTreeNode> { treeNode });
            assocTreeList.ResetCheckedStatus();
        }

        private void butMoveUp_Click(object sender, EventArgs e)
        {
            // The button is ignored unless the flat camera list is shown and a camera view item is
            // focused.
            if (tabControlAssociated.SelectedTabPageIndex != (int)AssociatedTabPage.ProximityCameraView)
                return;

            PmodProxiCams.ProximityCameraViewItem viewItem = GetActiveAssociatedTreeList().FocusedDataRecord as PmodProxiCams.ProximityCameraViewItem;

            if (viewItem == null)
                return;

            PresentationModel.ChangeProximityCameraSequence(viewItem.ProximityCamera, true);
            // The list is re-sourced so that the new sequence is shown. The moved item is then
            // focused again, so repeated clicks keep moving the same camera, and the focus change
            // updates the move buttons.
            lstAssocatedProximityCameraView.CustomRefreshDataSource(false);
            lstAssocatedProximityCameraView.FocusNodeByData(viewItem);
        }

        private void butMoveDown_Click(object sender, EventArgs e)
        {
            // Same as butMoveUp_Click with the direction flag false.
            if (tabControlAssociated.SelectedTabPageIndex != (int)AssociatedTabPage.ProximityCameraView)
                return;

            PmodProxiCams.ProximityCameraViewItem viewItem = GetActiveAssociatedTreeList().FocusedDataRecord as PmodProxiCams.ProximityCameraViewItem;

            if (viewItem == null)
                return;

            PresentationModel.ChangeProximityCameraSequence(viewItem.ProximityCamera, false);
            lstAssocatedProximityCameraView.CustomRefreshDataSource(false);
            lstAssocatedProximityCameraView.FocusNodeByData(viewItem);
        }

        /// <summary>
        /// Wired only to the flat camera list, because only that list allows reordering.
        /// </summary>
        private void lstAssocatedProximityCameraView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing)
                return;

            UpdateChangeSequenceControls();
        }

        private void butAllCheck_Click(object sender, EventArgs e)
        {
            List<ITeldaliaTreeNode> viewItems = null;

            // For the two tree views every assigned device is checked. For the flat list the model
            // supplies its items as tree nodes, so the checked objects match the records that list
            // holds.
            switch ((TeldaliaViewType)lookUpAssociatedViews.EditValue)
            {
                case TeldaliaViewType.SystemView:
                case TeldaliaViewType.CustomGroupView:
                    viewItems = new List<ITeldaliaTreeNode>();
                    viewItems.AddRange(PresentationModel.AssignedDevices);
                    break;

                default:
                    viewItems = PresentationModel.GetProximityCameraViewAsTreeNode();
                    break;
            }

            if (viewItems != null)
            {
                // The list is redrawn so that the new checks show, and the button states are
                // re-evaluated from the new checked set.
                GetActiveAssociatedTreeList().CheckedItems = viewItems;
                GetActiveAssociatedTreeList().Refresh();
            }

            EnableSignControls();
        }

        private void butAllUncheck_Click(object sender, EventArgs e)
        {
            // Replaces the checked set with an empty list rather than clearing the existing one,
            // then redraws the list and updates the buttons.
            GetActiveAssociatedTreeList().CheckedItems = new List<ITeldaliaTreeNode>();
            GetActiveAssociatedTreeList().Refresh();
            EnableSignControls();
        }

        /// <summary>
        /// Only parents whose entity type is EnforcementAreaGroup get UseDefaultNodes set to false.
        /// Null or other parents keep the tree's default child nodes.
        /// </summary>
        private void lstFindSystemCustomGroupView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            Teldalia.Common.Entities.TeldaliaBase parent = e.ParentNodeData as Teldalia.Common.Entities.TeldaliaBase;

            if (parent == null)
                return;
            else if (parent.EntityType != Teldalia.Common.Entities.EntityType.EnforcementAreaGroup)
                return;

            e.UseDefaultNodes = false;
        }

        /// <summary>
        /// Same rule as the find custom group handler, applied to the associated custom group list.
        /// </summary>
        private void lstAssociatedSystemCustomGroupView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            Teldalia.Common.Entities.TeldaliaBase parent = e.ParentNodeData as Teldalia.Common.Entities.TeldaliaBase;

            if (parent == null)
                return;
            else if (parent.EntityType != Teldalia.Common.Entities.EntityType.EnforcementAreaGroup)
                return;

            e.UseDefaultNodes = false;
        }

        /// <summary>
        /// Shared by both find lists: any check change re-evaluates the Add and Remove buttons.
        /// </summary>
        private void FindTreeList_CheckedChanged(object sender, EventArgs e)
        {
            EnableSignControls();
        }

        /// <summary>
        /// Shared by all three associated lists.
        /// </summary>
        private void AssociatedTreeList_CheckedChanged(object sender, EventArgs e)
        {
            EnableSignControls();
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Owns imageCollection1 and resourceProvider1. Dispose disposes it after the model has
        /// been released.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private TeldaliaTreeList lstFindSystemView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraEditors.SimpleButton butAddProximityCameras;
        private DevExpress.XtraEditors.SimpleButton butRemoveProximityCamera;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LookUpEdit lookUpFindViews;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LookUpEdit lookUpAssociatedViews;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PageButtons pageButtons1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTab.XtraTabControl tabControlFind;
        private DevExpress.XtraTab.XtraTabPage tabFindSystemView;
        private DevExpress.XtraTab.XtraTabPage tabFindSystemCustomGroupView;
        private TeldaliaTreeList lstFindSystemCustomGroupView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTab.XtraTabControl tabControlAssociated;
        private DevExpress.XtraTab.XtraTabPage tabAssociatedSystemView;
        private TeldaliaTreeList lstAssociatedSystemView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTab.XtraTabPage tabAssociatedSystemCustomGroupView;
        private TeldaliaTreeList lstAssociatedSystemCustomGroupView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTab.XtraTabPage tabAssociatedProximityCameraView;
        private TeldaliaTreeList lstAssocatedProximityCameraView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutCheck;
        private DevExpress.XtraEditors.SimpleButton butAllCheck;
        private DevExpress.XtraEditors.SimpleButton butAllUncheck;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutMoveUpDown;
        /// <summary>
        /// Button images index imageCollection1: remove 0, add 1, move down 2, move up 3. The
        /// resource provider adds its items to that collection in the order Left, Right, DownArrow,
        /// UpArrow, which lines up with those indices.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton butMoveUp;
        private DevExpress.XtraEditors.SimpleButton butMoveDown;
        private ConfigPagePanel panContainer;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private TreeListControllerEx treeListControllerEx1;

        /// <summary>
        /// BeforeDisposeComponents runs first, so model handlers are detached and the model is
        /// disposed while the controls still exist, before the component container and the base are
        /// disposed.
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

        /// <summary>
        /// Designer layout. The order of pages added to tabControlFind and tabControlAssociated
        /// must match the FindTabPage and AssociatedTabPage enums. The two find lists share one set
        /// of handlers, and the three associated lists share another.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageProximityCameras));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lstFindSystemView = new TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.butAddProximityCameras = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.butRemoveProximityCamera = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lookUpFindViews = new DevExpress.XtraEditors.LookUpEdit();
            this.tabControlFind = new DevExpress.XtraTab.XtraTabControl();
            this.tabFindSystemView = new DevExpress.XtraTab.XtraTabPage();
            this.tabFindSystemCustomGroupView = new DevExpress.XtraTab.XtraTabPage();
            this.lstFindSystemCustomGroupView = new TeldaliaTreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListControllerEx1 = new TreeListControllerEx();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.layoutCheck = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAllCheck = new DevExpress.XtraEditors.SimpleButton();
            this.butAllUncheck = new DevExpress.XtraEditors.SimpleButton();
            this.tabControlAssociated = new DevExpress.XtraTab.XtraTabControl();
            this.tabAssociatedSystemView = new DevExpress.XtraTab.XtraTabPage();
            this.lstAssociatedSystemView = new TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabAssociatedProximityCameraView = new DevExpress.XtraTab.XtraTabPage();
            this.lstAssocatedProximityCameraView = new TeldaliaTreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabAssociatedSystemCustomGroupView = new DevExpress.XtraTab.XtraTabPage();
            this.lstAssociatedSystemCustomGroupView = new TeldaliaTreeList();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lookUpAssociatedViews = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutMoveUpDown = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.butMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.pageButtons1 = new PageButtons();
            this.panContainer = new ConfigPagePanel();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFindViews.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFind)).BeginInit();
            this.tabControlFind.SuspendLayout();
            this.tabFindSystemView.SuspendLayout();
            this.tabFindSystemCustomGroupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemCustomGroupView)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.layoutCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAssociated)).BeginInit();
            this.tabControlAssociated.SuspendLayout();
            this.tabAssociatedSystemView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemView)).BeginInit();
            this.tabAssociatedProximityCameraView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssocatedProximityCameraView)).BeginInit();
            this.tabAssociatedSystemCustomGroupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemCustomGroupView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAssociatedViews.Properties)).BeginInit();
            this.layoutMoveUpDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // lstFindSystemView
            // 
            this.lstFindSystemView.AllowCopyByDragDrop = false;
            this.lstFindSystemView.CheckboxColumn = null;
            this.lstFindSystemView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            resources.ApplyResources(this.lstFindSystemView, "lstFindSystemView");
            this.lstFindSystemView.Name = "lstFindSystemView";
            this.lstFindSystemView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstFindSystemView.OptionsBehavior.Editable = false;
            this.lstFindSystemView.OptionsMenu.EnableColumnMenu = false;
            this.lstFindSystemView.OptionsMenu.EnableFooterMenu = false;
            this.lstFindSystemView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFindSystemView.OptionsView.ShowHorzLines = false;
            this.lstFindSystemView.OptionsView.ShowIndicator = false;
            this.lstFindSystemView.OptionsView.ShowVertLines = false;
            this.lstFindSystemView.PopupHandler = null;
            this.lstFindSystemView.PopupMenu = null;
            this.lstFindSystemView.ReadOnly = false;
            this.lstFindSystemView.UseCustomCellDrawing = false;
            this.lstFindSystemView.UseDefaultImage = true;
            this.lstFindSystemView.UsePreFocus = false;
            this.lstFindSystemView.UseToolTipData = true;
            this.lstFindSystemView.VisibleConnectionType = ConnectionType.None;
            this.lstFindSystemView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.FindTreeList_TreeNodeDoubleClicked);
            this.lstFindSystemView.CheckedChanged += new System.EventHandler(this.FindTreeList_CheckedChanged);
            this.lstFindSystemView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.FindTreeList_CustomDrawNodeCell);
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.OptionsColumn.AllowMove = false;
            this.colDisplayText.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // butAddProximityCameras
            // 
            this.butAddProximityCameras.Appearance.Options.UseFont = true;
            this.butAddProximityCameras.ImageIndex = 1;
            this.butAddProximityCameras.ImageList = this.imageCollection1;
            this.butAddProximityCameras.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.butAddProximityCameras, "butAddProximityCameras");
            this.butAddProximityCameras.Name = "butAddProximityCameras";
            this.butAddProximityCameras.Click += new System.EventHandler(this.butAddProximityCameras_Click);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // butRemoveProximityCamera
            // 
            this.butRemoveProximityCamera.Appearance.Options.UseFont = true;
            this.butRemoveProximityCamera.ImageIndex = 0;
            this.butRemoveProximityCamera.ImageList = this.imageCollection1;
            resources.ApplyResources(this.butRemoveProximityCamera, "butRemoveProximityCamera");
            this.butRemoveProximityCamera.Name = "butRemoveProximityCamera";
            this.butRemoveProximityCamera.Click += new System.EventHandler(this.butRemoveProximityCamera_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lookUpFindViews, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControlFind, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.treeListControllerEx1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lookUpFindViews
            // 
            resources.ApplyResources(this.lookUpFindViews, "lookUpFindViews");
            this.lookUpFindViews.Name = "lookUpFindViews";
            this.lookUpFindViews.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lookUpFindViews.Properties.Appearance.BackColor")));
            this.lookUpFindViews.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpFindViews.Properties.Appearance.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpFindViews.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lookUpFindViews.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpFindViews.Properties.Buttons"))))});
            this.lookUpFindViews.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpFindViews.Properties.Columns"), resources.GetString("lookUpFindViews.Properties.Columns1"))});
            this.lookUpFindViews.Properties.DisplayMember = "DisplayText";
            this.lookUpFindViews.Properties.NullText = resources.GetString("lookUpFindViews.Properties.NullText");
            this.lookUpFindViews.Properties.ShowHeader = false;
            this.lookUpFindViews.Properties.ValueMember = "Tag";
            this.lookUpFindViews.EditValueChanged += new System.EventHandler(this.lookUpFindViews_EditValueChanged);
            // 
            // tabControlFind
            // 
            resources.ApplyResources(this.tabControlFind, "tabControlFind");
            this.tabControlFind.Name = "tabControlFind";
            this.tabControlFind.SelectedTabPage = this.tabFindSystemView;
            this.tabControlFind.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabFindSystemView,
            this.tabFindSystemCustomGroupView});
            // 
            // tabFindSystemView
            // 
            this.tabFindSystemView.Controls.Add(this.lstFindSystemView);
            this.tabFindSystemView.Name = "tabFindSystemView";
            resources.ApplyResources(this.tabFindSystemView, "tabFindSystemView");
            // 
            // tabFindSystemCustomGroupView
            // 
            this.tabFindSystemCustomGroupView.Controls.Add(this.lstFindSystemCustomGroupView);
            this.tabFindSystemCustomGroupView.Name = "tabFindSystemCustomGroupView";
            resources.ApplyResources(this.tabFindSystemCustomGroupView, "tabFindSystemCustomGroupView");
            // 
            // lstFindSystemCustomGroupView
            // 
            this.lstFindSystemCustomGroupView.AllowCopyByDragDrop = false;
            this.lstFindSystemCustomGroupView.CheckboxColumn = null;
            this.lstFindSystemCustomGroupView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            resources.ApplyResources(this.lstFindSystemCustomGroupView, "lstFindSystemCustomGroupView");
            this.lstFindSystemCustomGroupView.Name = "lstFindSystemCustomGroupView";
            this.lstFindSystemCustomGroupView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstFindSystemCustomGroupView.OptionsBehavior.Editable = false;
            this.lstFindSystemCustomGroupView.OptionsMenu.EnableColumnMenu = false;
            this.lstFindSystemCustomGroupView.OptionsMenu.EnableFooterMenu = false;
            this.lstFindSystemCustomGroupView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowHorzLines = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowIndicator = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowVertLines = false;
            this.lstFindSystemCustomGroupView.PopupHandler = null;
            this.lstFindSystemCustomGroupView.PopupMenu = null;
            this.lstFindSystemCustomGroupView.ReadOnly = false;
            this.lstFindSystemCustomGroupView.UseCustomCellDrawing = false;
            this.lstFindSystemCustomGroupView.UseDefaultImage = true;
            this.lstFindSystemCustomGroupView.UsePreFocus = false;
            this.lstFindSystemCustomGroupView.UseToolTipData = true;
            this.lstFindSystemCustomGroupView.VisibleConnectionType = ConnectionType.None;
            this.lstFindSystemCustomGroupView.VirtualTreeGetCustomChildData += new VirtualTreeGetCustomChildDataEventHandler(this.lstFindSystemCustomGroupView_VirtualTreeGetCustomChildData);
            this.lstFindSystemCustomGroupView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.FindTreeList_TreeNodeDoubleClicked);
            this.lstFindSystemCustomGroupView.CheckedChanged += new System.EventHandler(this.FindTreeList_CheckedChanged);
            this.lstFindSystemCustomGroupView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.FindTreeList_CustomDrawNodeCell);
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "DisplayText";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListControllerEx1
            // 
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.layoutCheck, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tabControlAssociated, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lookUpAssociatedViews, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.layoutMoveUpDown, 0, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // layoutCheck
            // 
            resources.ApplyResources(this.layoutCheck, "layoutCheck");
            this.layoutCheck.Controls.Add(this.butAllCheck, 0, 0);
            this.layoutCheck.Controls.Add(this.butAllUncheck, 1, 0);
            this.layoutCheck.Name = "layoutCheck";
            // 
            // butAllCheck
            // 
            resources.ApplyResources(this.butAllCheck, "butAllCheck");
            this.butAllCheck.Appearance.Options.UseFont = true;
            this.butAllCheck.Name = "butAllCheck";
            this.butAllCheck.Click += new System.EventHandler(this.butAllCheck_Click);
            // 
            // butAllUncheck
            // 
            resources.ApplyResources(this.butAllUncheck, "butAllUncheck");
            this.butAllUncheck.Appearance.Options.UseFont = true;
            this.butAllUncheck.Name = "butAllUncheck";
            this.butAllUncheck.Click += new System.EventHandler(this.butAllUncheck_Click);
            // 
            // tabControlAssociated
            // 
            resources.ApplyResources(this.tabControlAssociated, "tabControlAssociated");
            this.tabControlAssociated.Name = "tabControlAssociated";
            this.tabControlAssociated.SelectedTabPage = this.tabAssociatedSystemView;
            this.tabControlAssociated.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabAssociatedProximityCameraView,
            this.tabAssociatedSystemView,
            this.tabAssociatedSystemCustomGroupView});
            // 
            // tabAssociatedSystemView
            // 
            this.tabAssociatedSystemView.Controls.Add(this.lstAssociatedSystemView);
            this.tabAssociatedSystemView.Name = "tabAssociatedSystemView";
            resources.ApplyResources(this.tabAssociatedSystemView, "tabAssociatedSystemView");
            // 
            // lstAssociatedSystemView
            // 
            this.lstAssociatedSystemView.AllowCopyByDragDrop = false;
            this.lstAssociatedSystemView.CheckboxColumn = null;
            this.lstAssociatedSystemView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.lstAssociatedSystemView, "lstAssociatedSystemView");
            this.lstAssociatedSystemView.Name = "lstAssociatedSystemView";
            this.lstAssociatedSystemView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstAssociatedSystemView.OptionsBehavior.Editable = false;
            this.lstAssociatedSystemView.OptionsMenu.EnableColumnMenu = false;
            this.lstAssociatedSystemView.OptionsMenu.EnableFooterMenu = false;
            this.lstAssociatedSystemView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAssociatedSystemView.OptionsView.ShowColumns = false;
            this.lstAssociatedSystemView.OptionsView.ShowHorzLines = false;
            this.lstAssociatedSystemView.OptionsView.ShowIndicator = false;
            this.lstAssociatedSystemView.OptionsView.ShowVertLines = false;
            this.lstAssociatedSystemView.PopupHandler = null;
            this.lstAssociatedSystemView.PopupMenu = null;
            this.lstAssociatedSystemView.ReadOnly = false;
            this.lstAssociatedSystemView.UseCustomCellDrawing = false;
            this.lstAssociatedSystemView.UseDefaultImage = true;
            this.lstAssociatedSystemView.UsePreFocus = false;
            this.lstAssociatedSystemView.UseToolTipData = true;
            this.lstAssociatedSystemView.VisibleConnectionType = ConnectionType.None;
            this.lstAssociatedSystemView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeDoubleClicked);
            this.lstAssociatedSystemView.CheckedChanged += new System.EventHandler(this.AssociatedTreeList_CheckedChanged);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tabAssociatedProximityCameraView
            // 
            this.tabAssociatedProximityCameraView.Controls.Add(this.lstAssocatedProximityCameraView);
            this.tabAssociatedProximityCameraView.Name = "tabAssociatedProximityCameraView";
            resources.ApplyResources(this.tabAssociatedProximityCameraView, "tabAssociatedProximityCameraView");
            // 
            // lstAssocatedProximityCameraView
            // 
            this.lstAssocatedProximityCameraView.AllowCopyByDragDrop = false;
            this.lstAssocatedProximityCameraView.CheckboxColumn = null;
            this.lstAssocatedProximityCameraView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4,
            this.treeListColumn5});
            resources.ApplyResources(this.lstAssocatedProximityCameraView, "lstAssocatedProximityCameraView");
            this.lstAssocatedProximityCameraView.Name = "lstAssocatedProximityCameraView";
            this.lstAssocatedProximityCameraView.OptionsBehavior.Editable = false;
            this.lstAssocatedProximityCameraView.OptionsMenu.EnableColumnMenu = false;
            this.lstAssocatedProximityCameraView.OptionsMenu.EnableFooterMenu = false;
            this.lstAssocatedProximityCameraView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAssocatedProximityCameraView.OptionsView.AutoWidth = false;
            this.lstAssocatedProximityCameraView.OptionsView.ShowIndicator = false;
            this.lstAssocatedProximityCameraView.OptionsView.ShowRoot = false;
            this.lstAssocatedProximityCameraView.PopupHandler = null;
            this.lstAssocatedProximityCameraView.PopupMenu = null;
            this.lstAssocatedProximityCameraView.ReadOnly = false;
            this.lstAssocatedProximityCameraView.UseCustomCellDrawing = false;
            this.lstAssocatedProximityCameraView.UseDefaultImage = true;
            this.lstAssocatedProximityCameraView.UsePreFocus = false;
            this.lstAssocatedProximityCameraView.UseToolTipData = true;
            this.lstAssocatedProximityCameraView.VisibleConnectionType = ConnectionType.None;
            this.lstAssocatedProximityCameraView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeDoubleClicked);
            this.lstAssocatedProximityCameraView.CheckedChanged += new System.EventHandler(this.AssociatedTreeList_CheckedChanged);
            this.lstAssocatedProximityCameraView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstAssocatedProximityCameraView_FocusedNodeChanged);
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseFont = true;
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "DisplayText";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseFont = true;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "Sequence";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.AllowFocus = false;
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn5.OptionsColumn.AllowSort = false;
            this.treeListColumn5.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tabAssociatedSystemCustomGroupView
            // 
            this.tabAssociatedSystemCustomGroupView.Controls.Add(this.lstAssociatedSystemCustomGroupView);
            this.tabAssociatedSystemCustomGroupView.Name = "tabAssociatedSystemCustomGroupView";
            resources.ApplyResources(this.tabAssociatedSystemCustomGroupView, "tabAssociatedSystemCustomGroupView");
            // 
            // lstAssociatedSystemCustomGroupView
            // 
            this.lstAssociatedSystemCustomGroupView.AllowCopyByDragDrop = false;
            this.lstAssociatedSystemCustomGroupView.CheckboxColumn = null;
            this.lstAssociatedSystemCustomGroupView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn3});
            resources.ApplyResources(this.lstAssociatedSystemCustomGroupView, "lstAssociatedSystemCustomGroupView");
            this.lstAssociatedSystemCustomGroupView.Name = "lstAssociatedSystemCustomGroupView";
            this.lstAssociatedSystemCustomGroupView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstAssociatedSystemCustomGroupView.OptionsBehavior.Editable = false;
            this.lstAssociatedSystemCustomGroupView.OptionsMenu.EnableColumnMenu = false;
            this.lstAssociatedSystemCustomGroupView.OptionsMenu.EnableFooterMenu = false;
            this.lstAssociatedSystemCustomGroupView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowColumns = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowHorzLines = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowIndicator = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowVertLines = false;
            this.lstAssociatedSystemCustomGroupView.PopupHandler = null;
            this.lstAssociatedSystemCustomGroupView.PopupMenu = null;
            this.lstAssociatedSystemCustomGroupView.ReadOnly = false;
            this.lstAssociatedSystemCustomGroupView.UseCustomCellDrawing = false;
            this.lstAssociatedSystemCustomGroupView.UseDefaultImage = true;
            this.lstAssociatedSystemCustomGroupView.UsePreFocus = false;
            this.lstAssociatedSystemCustomGroupView.UseToolTipData = true;
            this.lstAssociatedSystemCustomGroupView.VisibleConnectionType = ConnectionType.None;
            this.lstAssociatedSystemCustomGroupView.VirtualTreeGetCustomChildData += new VirtualTreeGetCustomChildDataEventHandler(this.lstAssociatedSystemCustomGroupView_VirtualTreeGetCustomChildData);
            this.lstAssociatedSystemCustomGroupView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeDoubleClicked);
            this.lstAssociatedSystemCustomGroupView.CheckedChanged += new System.EventHandler(this.AssociatedTreeList_CheckedChanged);
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "DisplayText";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // lookUpAssociatedViews
            // 
            resources.ApplyResources(this.lookUpAssociatedViews, "lookUpAssociatedViews");
            this.lookUpAssociatedViews.Name = "lookUpAssociatedViews";
            this.lookUpAssociatedViews.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lookUpAssociatedViews.Properties.Appearance.BackColor")));
            this.lookUpAssociatedViews.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpAssociatedViews.Properties.Appearance.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lookUpAssociatedViews.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpAssociatedViews.Properties.Buttons"))))});
            this.lookUpAssociatedViews.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpAssociatedViews.Properties.Columns"), resources.GetString("lookUpAssociatedViews.Properties.Columns1"))});
            this.lookUpAssociatedViews.Properties.DisplayMember = "DisplayText";
            this.lookUpAssociatedViews.Properties.NullText = resources.GetString("lookUpAssociatedViews.Properties.NullText");
            this.lookUpAssociatedViews.Properties.ShowHeader = false;
            this.lookUpAssociatedViews.Properties.ValueMember = "Tag";
            this.lookUpAssociatedViews.EditValueChanged += new System.EventHandler(this.lookUpAssociatedViews_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // layoutMoveUpDown
            // 
            resources.ApplyResources(this.layoutMoveUpDown, "layoutMoveUpDown");
            this.layoutMoveUpDown.Controls.Add(this.butMoveUp, 0, 0);
            this.layoutMoveUpDown.Controls.Add(this.butMoveDown, 1, 0);
            this.layoutMoveUpDown.Name = "layoutMoveUpDown";
            // 
            // butMoveUp
            // 
            resources.ApplyResources(this.butMoveUp, "butMoveUp");
            this.butMoveUp.Appearance.Options.UseFont = true;
            this.butMoveUp.ImageIndex = 3;
            this.butMoveUp.ImageList = this.imageCollection1;
            this.butMoveUp.Name = "butMoveUp";
            this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_Click);
            // 
            // butMoveDown
            // 
            resources.ApplyResources(this.butMoveDown, "butMoveDown");
            this.butMoveDown.Appearance.Options.UseFont = true;
            this.butMoveDown.ImageIndex = 2;
            this.butMoveDown.ImageList = this.imageCollection1;
            this.butMoveDown.Name = "butMoveDown";
            this.butMoveDown.Click += new System.EventHandler(this.butMoveDown_Click);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = PageButtonsType.Apply | PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // panContainer
            // 
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.tableLayoutPanel3);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.MaximumSize = new System.Drawing.Size(800, 800);
            this.panContainer.Name = "panContainer";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.butRemoveProximityCamera);
            this.panel1.Controls.Add(this.butAddProximityCameras);
            this.panel1.Name = "panel1";
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = Teldalia.SharedResources.SharedResources.Etc_Left;
            resourceImageItem1.ResourceType = null;
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = Teldalia.SharedResources.SharedResources.Etc_Right;
            resourceImageItem2.ResourceType = null;
            resourceImageItem3.Icon = null;
            resourceImageItem3.Image = Teldalia.SharedResources.SharedResources.Etc_DownArrow;
            resourceImageItem3.ResourceType = null;
            resourceImageItem4.Icon = null;
            resourceImageItem4.Image = Teldalia.SharedResources.SharedResources.Etc_UpArrow;
            resourceImageItem4.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            // 
            // PageProximityCameras
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.MinimumSize = new System.Drawing.Size(796, 637);
            this.Name = "PageProximityCameras";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageProximityCameras_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFindViews.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFind)).EndInit();
            this.tabControlFind.ResumeLayout(false);
            this.tabFindSystemView.ResumeLayout(false);
            this.tabFindSystemCustomGroupView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemCustomGroupView)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.layoutCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAssociated)).EndInit();
            this.tabControlAssociated.ResumeLayout(false);
            this.tabAssociatedSystemView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemView)).EndInit();
            this.tabAssociatedProximityCameraView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssocatedProximityCameraView)).EndInit();
            this.tabAssociatedSystemCustomGroupView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemCustomGroupView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAssociatedViews.Properties)).EndInit();
            this.layoutMoveUpDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
