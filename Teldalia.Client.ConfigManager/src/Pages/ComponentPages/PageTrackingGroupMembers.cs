/*
 * Edits a tracking group: which devices are members, which member is the master (tracking) camera,
 * and the scenario number. Devices move between a left "find" tree, filtered to the model's
 * UnassignedDevices, and a right "associated" tree, filtered to its AssignedDevices. LoadData
 * creates the PmodTrackingGroupMembers model on its first call and then loads a device. The
 * model's events drive the UI: SelectedObjectChanged rebinds everything, AssignedDevicesChanged
 * and ViewListChanged refresh the trees, and the Save and Cancel events reset the buttons. Each
 * side has two tree lists on a tab control whose headers are hidden, and the side's lookup edit
 * value decides which list the GetActive* methods return. ControlDisposing, set first in Dispose,
 * makes the UI handlers return early while the page is torn down.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Linq;
using System.ComponentModel;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

/// <summary>Teldalia.Client.ConfigManager.Pages.ComponentPages</summary>
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// ConfigManager의 TrackingGroupMembers 탭
    /// </summary>
    public partial class PageTrackingGroupMembers : ConfigPageBase
    {
        #region FindTabPageType
        /// <summary>
        /// Find TreeList의 TabPage 타입
        /// </summary>
        private enum FindTabPage
        {
            /// <summary>
            /// The values double as tab page indices (SystemView = 0, SystemCustomGroupView = 1).
            /// They match the order in which the two pages were added to tabControlFind, so
            /// reordering either one makes UpdateFindTabControl show the wrong list.
            /// </summary>
            SystemView,
            SystemCustomGroupView
        }
        #endregion

        #region AssociatedTabPageType
        /// <summary>
        /// Associated TreeList의 TabPage 타입
        /// </summary>
        private enum AssociatedTabPage
        {
            /// <summary>
            /// Same index rule as FindTabPage, for the page order of tabControlAssociated used by
            /// UpdateAssociatedTabControl.
            /// </summary>
            SystemView,
            SystemCustomGroupView
        }
        #endregion

        #region Member Variables

        /// <summary>
        /// TrackingGroupMembers 탭의 프리젠테이션 모델
        /// </summary>
        PmodTrackingGroupMembers pmodTrackingGroupMembers;

        #endregion

        #region Constructor
        /// <summary>
        /// ConfigManager의 TrackingGroupMembers 탭의 생성자
        /// </summary>
        public PageTrackingGroupMembers()
            : base()
        {
            InitializeComponent();
            // With the headers hidden, the user cannot switch pages directly. The pages change
            // only through the lookup edits, which keeps the visible list equal to the one
            // GetActiveFindTreeList and GetActiveAssociatedTreeList return.
            this.tabControlFind.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabControlAssociated.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }
        #endregion

        #region Properties
        /// <summary>
        /// TrackingGroupMembers 탭의 모델
        /// </summary>
        protected PmodTrackingGroupMembers PresentationModel
        {
            get
            {
                return this.pmodTrackingGroupMembers;
            }
            set
            {
                this.pmodTrackingGroupMembers = value;
            }
        }

        /// <summary>
        /// TabStop 프로퍼티
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                // Before the first LoadData there is no model, so the base value is used.
                // Afterwards the result follows whether the model holds unsaved changes.
                if (this.PresentationModel == null)
                    return base.RecurrenceTabStop;

                return this.PresentationModel.IsUnsavedChanges;
            }
        }
        #endregion

        #region Methods

        #region private Methods
        /// <summary>
        /// 페이지를 초기화 한다.
        /// </summary>
        /// <param name="model"></param>
        private void Initialize(PmodConfigManager model)
        {
            // Runs once, from the first LoadData. Every subscription added here is removed in
            // Uninitialize, so a new model event handler has to be added in both places.
            this.PresentationModel = new PmodTrackingGroupMembers(model);
            this.PresentationModel.SelectedObjectChanged += new Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.AssignedDevicesChanged += new EventHandler(PresentationModel_AssignedDevicesChanged);
            this.PresentationModel.ViewListChanged += new ViewListChangedEventHandler(PresentationModel_ViewListChanged);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);            
        }

        /// <summary>
        /// 페이지를 종료한다.
        /// </summary>
        private void Uninitialize()
        {
            // The null check makes a second call, or a call before any LoadData, do nothing.
            // Removing with new delegate instances still works because delegate removal matches on
            // target and method.
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= new Shared.EventHandlers.ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.AssignedDevicesChanged -= new EventHandler(PresentationModel_AssignedDevicesChanged);
                this.PresentationModel.ViewListChanged -= new ViewListChangedEventHandler(PresentationModel_ViewListChanged);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);

                this.PresentationModel.Dispose();
                // With the model cleared, a later LoadData would run Initialize again and build a
                // fresh model.
                this.PresentationModel = null;
            }
        }

        /// <summary>
        /// 각각의 컨드롤과 바인딩시킬 데이터를 각각 바인딩 시킨다.
        /// </summary>
        private void InitDataBindingSource()
        {
            // The handler is detached while the data source and first value are set. Otherwise
            // assigning EditValue would run lookUpFindViews_EditValueChanged and refresh a tree
            // list that is not configured yet.
            this.lookUpFindViews.EditValueChanged -= lookUpFindViews_EditValueChanged;
            this.lookUpFindViews.Properties.DataSource = this.PresentationModel.FindViewTypes;
            // Index 0 requires FindViewTypes to be non-empty; an empty list throws here. Tag is
            // the ValueMember, so EditValue holds a TeldaliaViewType that later code unboxes.
            this.lookUpFindViews.EditValue = this.PresentationModel.FindViewTypes[0].Tag;
            this.lookUpFindViews.EditValueChanged += lookUpFindViews_EditValueChanged;

            this.lookUpAssociatedViews.EditValueChanged -= lookUpAssociatedViews_EditValueChanged;
            this.lookUpAssociatedViews.Properties.DataSource = this.PresentationModel.AssociatedViewTypes;
            // The same index-0 requirement applies to AssociatedViewTypes. Each new device
            // therefore resets both sides to the first view type.
            this.lookUpAssociatedViews.EditValue = this.PresentationModel.AssociatedViewTypes[0].Tag;
            this.lookUpAssociatedViews.EditValueChanged += lookUpAssociatedViews_EditValueChanged;

            // Find TreeList 설정
            this.treeListController1.SetTreeList(GetActiveFindTreeList(), false);

            // Check boxes supply CheckedItems for the Add button. EnableFilteredNodes makes
            // AllowedFilterNodes, set in RefreshFindTreeData, limit the nodes shown. This list
            // shows storage servers, DVRs, video servers, IP cameras and analog cameras.
            this.lstFindSystemView.ShowCheckBoxes = true;
            this.lstFindSystemView.EnableFilteredNodes = true;
            this.lstFindSystemView.ForceInitialize();
            this.lstFindSystemView.AllowedDisplayTypes.Clear();
            this.lstFindSystemView.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() 
            {
                TeldaliaNodeType.StorageServer,
                TeldaliaNodeType.DVR,
                TeldaliaNodeType.VideoServer,
                TeldaliaNodeType.IPCamera,
                TeldaliaNodeType.AnalogCamera
            });

            // The custom group list allows CustomGroup nodes in place of StorageServer; the other
            // four types are the same as in the system list.
            this.lstFindSystemCustomGroupView.ShowCheckBoxes = true;
            this.lstFindSystemCustomGroupView.EnableFilteredNodes = true;
            this.lstFindSystemCustomGroupView.ForceInitialize();
            this.lstFindSystemCustomGroupView.AllowedDisplayTypes.Clear();
            this.lstFindSystemCustomGroupView.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() 
            {
                TeldaliaNodeType.CustomGroup,
                TeldaliaNodeType.VideoServer,
                TeldaliaNodeType.DVR,
                TeldaliaNodeType.IPCamera,
                TeldaliaNodeType.AnalogCamera
            });

            // Associated TreeList 설정
            this.lstAssociatedSystemView.ShowCheckBoxes = true;
            // The associated lists use the same display types as their find counterparts. Only the
            // filter differs: AssignedDevices instead of UnassignedDevices.
            this.lstAssociatedSystemView.EnableFilteredNodes = true;
            this.lstAssociatedSystemView.ForceInitialize();
            this.lstAssociatedSystemView.AllowedDisplayTypes.Clear();
            this.lstAssociatedSystemView.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() 
            {
                TeldaliaNodeType.StorageServer,
                TeldaliaNodeType.DVR,
                TeldaliaNodeType.VideoServer,
                TeldaliaNodeType.IPCamera,
                TeldaliaNodeType.AnalogCamera
            });

            this.lstAssociatedSystemCustomGroupView.ShowCheckBoxes = true;
            this.lstAssociatedSystemCustomGroupView.EnableFilteredNodes = true;
            this.lstAssociatedSystemCustomGroupView.ForceInitialize();
            this.lstAssociatedSystemCustomGroupView.AllowedDisplayTypes.Clear();
            this.lstAssociatedSystemCustomGroupView.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>() 
            {
                TeldaliaNodeType.CustomGroup,
                TeldaliaNodeType.VideoServer,
                TeldaliaNodeType.DVR,
                TeldaliaNodeType.IPCamera,
                TeldaliaNodeType.AnalogCamera
            });

            // Both refreshes must follow the EditValue assignments above, because each one unboxes
            // a lookup's EditValue to pick the active list.
            RefreshFindTreeData();
            RefreshAssociatedTreeData();

            // Scenario ComboBox 설정
            this.lookUpScenarios.Properties.DataSource = this.PresentationModel.Scenarios;
            // SetScenario shows the model's scenario without the change being written back to the
            // model.
            SetScenario(this.PresentationModel.Scenario);
        }

        /// <summary>
        /// Scenario를 설정한다.
        /// </summary>
        /// <param name="number"></param>
        private void SetScenario(int number)
        {
            // Without detaching the handler, the programmatic assignment would run
            // lookUpScenarios_EditValueChanged and write the same value back into
            // PresentationModel.Scenario. That matters after a cancel, when the model has just
            // restored it.
            this.lookUpScenarios.EditValueChanged -= new EventHandler(this.lookUpScenarios_EditValueChanged);
            this.lookUpScenarios.EditValue = number;
            this.lookUpScenarios.EditValueChanged += new EventHandler(this.lookUpScenarios_EditValueChanged);
        }

        /// <summary>
        /// FindTreeList의 데이터를 갱신한다.
        /// </summary>
        private void RefreshFindTreeData()
        {
            // The filter is replaced before TreeData is assigned, so the new data is shown already
            // filtered to unassigned devices.
            GetActiveFindTreeList().AllowedFilterNodes.Clear();
            GetActiveFindTreeList().AllowedFilterNodes.AddRange(this.PresentationModel.UnassignedDevices);

            // Only SystemView selects the system view data; any other value loads
            // SystemCustomGroupView. A null EditValue makes this unboxing throw.
            TeldaliaViewType findViewType = (TeldaliaViewType)(lookUpFindViews.EditValue);
            if (findViewType == TeldaliaViewType.SystemView)
            {
                GetActiveFindTreeList().TreeData = this.PresentationModel.SystemView;
            }
            else
            {
                GetActiveFindTreeList().TreeData = this.PresentationModel.SystemCustomGroupView;
            }
            GetActiveFindTreeList().ExpandByLevel(0);
        }

        /// <summary>
        /// AssociatedTreeList의 데이터를 갱신한다.
        /// </summary>
        private void RefreshAssociatedTreeData()
        {
            // The default is reversed here compared with the find side. Only SystemCustomGroupView
            // loads custom group data; every other value loads SystemView. Both branches expand
            // every node.
            GetActiveAssociatedTreeList().AllowedFilterNodes.Clear();
            GetActiveAssociatedTreeList().AllowedFilterNodes.AddRange(this.PresentationModel.AssignedDevices);

            TeldaliaViewType associatedViewType = (TeldaliaViewType)(lookUpAssociatedViews.EditValue);
            if (associatedViewType == TeldaliaViewType.SystemCustomGroupView)
            {
                GetActiveAssociatedTreeList().TreeData = this.PresentationModel.SystemCustomGroupView;
                GetActiveAssociatedTreeList().ExpandAll();
            }
            else
            {
                GetActiveAssociatedTreeList().TreeData = this.PresentationModel.SystemView;
                GetActiveAssociatedTreeList().ExpandAll();
            }
        }

        /// <summary>
        /// 옵션 정보를 저장한다.
        /// </summary>
        private void SaveChanges()
        {
            // There is no return value to handle. The page reacts when the model raises
            // SaveChangesFinished, through the handler subscribed in Initialize.
            this.PresentationModel.SaveChanges();
        }

        /// <summary>
        /// 옵션 값을 되돌린다.
        /// </summary>
        private void CancelChanges()
        {
            // The page reacts to the result in the CancelChangesFinished handler, which also
            // restores the scenario combo.
            this.PresentationModel.CancelChanges();
        }

        /// <summary>
        /// FindTreeList를 반환한다.
        /// </summary>
        /// <returns></returns>
        private TeldaliaTreeList GetActiveFindTreeList()
        {
            // This never returns null. SystemView gives lstFindSystemView and every other value
            // gives lstFindSystemCustomGroupView, the same choice RefreshFindTreeData makes.
            TeldaliaViewType currentFindView = (TeldaliaViewType)(lookUpFindViews.EditValue);
            if (currentFindView == TeldaliaViewType.SystemView)
            {
                return lstFindSystemView;
            }

            return lstFindSystemCustomGroupView;
        }

        /// <summary>
        /// AssociatedTreeList를 반환한다.
        /// </summary>
        /// <returns></returns>
        private TeldaliaTreeList GetActiveAssociatedTreeList()
        {
            // Only SystemCustomGroupView gives the custom group list; everything else gives the
            // system list. This matches the default branch in RefreshAssociatedTreeData and
            // UpdateAssociatedTabControl.
            TeldaliaViewType associatedView = (TeldaliaViewType)(lookUpAssociatedViews.EditValue);
            if (associatedView == TeldaliaViewType.SystemCustomGroupView)
            {
                return lstAssociatedSystemCustomGroupView;
            }

            return lstAssociatedSystemView;
        }

        /// <summary>
        /// Find TreeListController의 TabControl을 Update 한다.
        /// </summary>
        private void UpdateFindTabControl()
        {
            // A null value leaves the page as it is. A view type other than the two listed falls
            // through the switch and also changes nothing.
            if (lookUpFindViews.EditValue == null)
                return;

            TeldaliaViewType findViewType = (TeldaliaViewType)(lookUpFindViews.EditValue);
            switch (findViewType)
            {
                case TeldaliaViewType.SystemView:
                    this.tabControlFind.SelectedTabPageIndex = (int)FindTabPage.SystemView;
                    break;

                case TeldaliaViewType.SystemCustomGroupView:
                    this.tabControlFind.SelectedTabPageIndex = (int)FindTabPage.SystemCustomGroupView;
                    break;
            }
        }

        /// <summary>
        /// Associated TreeListController의 TabControl을 Update 한다.
        /// </summary>
        private void UpdateAssociatedTabControl()
        {
            if (lookUpAssociatedViews.EditValue == null)
                return;
            
            // The default label comes first, but label order has no effect in C#. Any value other
            // than SystemCustomGroupView selects page 0.
            TeldaliaViewType findViewType = (TeldaliaViewType)(lookUpAssociatedViews.EditValue);
            switch (findViewType)
            {
                default:
                    this.tabControlAssociated.SelectedTabPageIndex = (int)AssociatedTabPage.SystemView;
                    break;

                case TeldaliaViewType.SystemCustomGroupView:
                    this.tabControlAssociated.SelectedTabPageIndex = (int)AssociatedTabPage.SystemCustomGroupView;
                    break;
            }
        }

        /// <summary>
        /// 버튼의 활성화 상태를 변경합니다.
        /// </summary>
        /// <param name="enableApply"></param>
        /// <param name="enableCancel"></param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // When called off the UI thread, the method invokes itself on the UI thread through a
            // ChangeButtonCallback delegate. Invoke blocks until the button states are set.
            if (InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                // Apply and Cancel are always toggled together: (true, true) after an edit, and
                // (false, false) after a load, save or cancel.
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Compoent들이 Disposing 되기전에 수행할 일
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Dispose calls this before anything else. Setting ControlDisposing first makes the
            // lookup, focus and draw handlers return early while the model is detached and
            // disposed. When disposing is false the flag stays false.
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// SetTrackingCamera 버튼의 활성화 여부를 결정한다.
        /// </summary>
        private void UpdateControlForTrackingCamera()
        {
            // The button is enabled only when the focused record of the active associated list is
            // a Device with IsCamera true. No focus, a non-Device record, or a non-camera device
            // disables it.
            Device device = GetActiveAssociatedTreeList().FocusedDataRecord as Device;

            if (device == null || device.IsCamera == false)
            {
                butSetTrackingCamera.Enabled = false;
                return;
            }

            butSetTrackingCamera.Enabled = true;
        }

        #endregion //private

        #region public Methods

        /// <summary>
        /// 데이터를 로드한다.
        /// </summary>
        /// <param name="device"></param>
        public void LoadData(PmodConfigManager model, Device device)
        {
            // 최초 LoadData 호출 시 데이터를 초기화한다.
            if (this.PresentationModel == null)
            {
                // The model argument is used only on this first call; later calls reuse the
                // existing model and its subscriptions.
                Initialize(model);
            }

            // This does not touch the controls. The trees, lookups and label are filled when the
            // model raises SelectedObjectChanged.
            this.PresentationModel.Load(device);
        }

        #endregion //public

        #endregion

        #region Event Handlers

        /// <summary>
        /// AssignedDevices가 변경될 때 수행될 일
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_AssignedDevicesChanged(object sender, EventArgs e)
        {
            // Both trees are refiltered because a membership change moves a device from one filter
            // list to the other. It drops out of one tree and appears in the other.
            RefreshFindTreeData();
            RefreshAssociatedTreeData();
        }

        /// <summary>
        /// 저장이 완료될 때 수행될 일
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // The handler re-enters itself on the UI thread and returns, so the body below
                // runs only on the UI thread.
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // The base-class binding sources are ended and reset before the buttons are disabled,
            // because the saved state has no pending edits.
            this.EndEditBindingSources();
            this.ResetEditBindingSources();

            // 버튼의 활성화 상태를 변경한다.
            this.ChangeButtonStatus(false, false);

            // 포커스가 Save 버튼으로 넘어감
            this.Focus();
            // The arguments are forward, tab stops only, nested and wrap. The search starts just
            // after pageButtons1 and wraps around the page.
            this.SelectNextControl(this.pageButtons1, true, true, true, true);
        }

        /// <summary>
        /// 저장 취소가 될 때 수행될 일
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            // Cancel uses CancelEditBindingSources where the save path uses EndEditBindingSources.
            // The scenario combo is then set back to the model's value.
            this.CancelEditBindingSources();
            this.ResetEditBindingSources();
            SetScenario(this.PresentationModel.Scenario);

            // 버튼의 활성화 상태를 변경한다.
            this.ChangeButtonStatus(false, false);

            // 포커스가 Save 버튼으로 넘어감
            this.Focus();
            this.SelectNextControl(this.pageButtons1, true, true, true, true);
        }

        /// <summary>
        /// 데이터가 변경될 때 수행될 일
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // 버튼의 활성화 상태를 변경한다.
            this.ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// 메시지가 발생할 때 수행될 일
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown; an empty Messages list would throw here.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// 디바이스 정보가 변경될 때 수행될 일
        /// </summary>
        /// <param name="selectedObject"></param>
        void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            // The cast requires the selected object to be a Device; any other type throws
            // InvalidCastException.
            Device selectedDevice = (Device)selectedObject;

            // Rebinding resets both lookups to their first view type and refreshes both trees for
            // the newly loaded device.
            this.InitDataBindingSource();

            // This replaces the designer's placeholder text. For example, if Resources.Max is
            // "Max" and the limit is 16, the label reads "(Max : 16)".
            this.lblMaxMemberCount.Text = String.Format("({0} : {1})", Resources.Max, this.PresentationModel.MaxTrackingGroupMemberCount.ToString());

            // The tab pages are switched after binding, so the visible lists are the ones just
            // filled. The tracking-camera button is then judged from the freshly loaded associated
            // list.
            this.UpdateFindTabControl();
            this.UpdateAssociatedTabControl();
            this.UpdateControlForTrackingCamera();

            // Freshly loaded data has no edits, so both buttons start disabled.
            this.ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Each side is handled on its own and reacts only when the event's view type is the one it
        /// currently shows. A status-only change repaints just the listed nodes; any other change
        /// refilters the whole tree.
        /// </summary>
        void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new ViewListChangedEventHandler(this.PresentationModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            // For example, if find shows SystemView and associated shows SystemCustomGroupView, a
            // SystemView event updates only the find side.
            TeldaliaViewType viewType = (TeldaliaViewType)(lookUpFindViews.EditValue);
            if (e.ViewType == viewType)
            {
                if (e.IsChangedStatusData == true)
                {
                    // The cast needs ChangedItems to be exactly a List<object>; any other
                    // collection type throws here.
                    List<object> list = (List<object>)e.ChangedItems;
                    foreach (object teldaliaDataModel in list)
                    {
                        // Items with no node in the active list are skipped.
                        TreeListNode node = GetActiveFindTreeList().FindNodeByData(teldaliaDataModel);
                        if (node != null)
                        {
                            GetActiveFindTreeList().InvalidateNode(node);
                        }
                    }
                }
                else
                    RefreshFindTreeData();
            }

            // The same variable is reused, now for the associated side's view type.
            viewType = (TeldaliaViewType)(lookUpAssociatedViews.EditValue);
            if (e.ViewType == viewType)
            {
                if (e.IsChangedStatusData == true)
                {
                    List<object> list = (List<object>)e.ChangedItems;
                    foreach (object teldaliaDataModel in list)
                    {
                        TreeListNode node = GetActiveAssociatedTreeList().FindNodeByData(teldaliaDataModel);
                        if (node != null)
                        {
                            GetActiveAssociatedTreeList().InvalidateNode(node);
                        }
                    }
                }
                else
                    RefreshAssociatedTreeData();
            }
        }

        /// <summary>
        /// Checked nodes of the active find list go to the model in one call. With nothing checked,
        /// the method returns without calling the model.
        /// </summary>
        private void butAddMetadataGroupMembers_Click(object sender, EventArgs e)
        {
            TeldaliaTreeList treeList = GetActiveFindTreeList();
            if (treeList == null)
                return;

            var checkedItems = treeList.CheckedItems;
            if (checkedItems.Count <= 0)
                return;

            var updatedDeviceList = this.PresentationModel.AddNewMetadataGroupMembers(checkedItems);
            // Checks are cleared after the model call, so the find list starts clean for the next
            // selection.
            treeList.ResetCheckedStatus();
            
            // Each returned device is focused in turn, so the last one in the list ends up focused
            // in the associated tree.
            foreach (Device device in updatedDeviceList)
            {
                GetActiveAssociatedTreeList().FocusNodeByData(device);
            }
        }

        /// <summary>
        /// Removal mirrors Add on the associated list. It returns early when nothing is checked and
        /// moves no focus afterwards.
        /// </summary>
        private void butRemoveMetadataGroupMembers_Click(object sender, EventArgs e)
        {
            TeldaliaTreeList treeList = GetActiveAssociatedTreeList();
            if (treeList == null)
                return;

            var checkedItems = treeList.CheckedItems;
            if (checkedItems.Count <= 0)
                return;

            this.PresentationModel.RemoveMetadataGroupMembers(checkedItems);
            treeList.ResetCheckedStatus();
        }

        private void lookUpFindViews_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // GetActiveFindTreeList already reflects the new EditValue. The controller is pointed
            // at the new list before the page is switched and its data reloaded.
            this.treeListController1.SetTreeList(GetActiveFindTreeList(), false);

            this.UpdateFindTabControl();
            this.RefreshFindTreeData();
        }

        private void lookUpAssociatedViews_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // The tracking-camera button is re-checked because the focused record now comes from
            // the other associated list.
            this.UpdateAssociatedTabControl();
            this.RefreshAssociatedTreeData();
            this.UpdateControlForTrackingCamera();
        }

        /// <summary>
        /// 포커스가 다른 탭으로 이동될 때 수행될 일
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageTrackingGroupMembers_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the page is only questioned while a model exists and has unsaved changes.
            if (this.PresentationModel == null || this.PresentationModel.IsUnsavedChanges == false)
                return;

            // 저장 옵션을 확인한다.
            CustomDialogResult result = CustomDialogResult.No;
            // While the model is adding new, no prompt is shown and result stays No. The switch
            // then cancels the changes without asking.
            if (this.PresentationModel.IsAddingNew == false)
            {
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:        // 저장
                    {
                        // 입력한 데이터가 적합하지 않으면 포커스를 Tree List로 되돌리고 로드를 방지한다.
                        if (this.PresentationModel.IsSaveOK() == false)
                        {
                            // Cancelling validation keeps focus on the page and saves nothing, so
                            // the user can correct the members.
                            e.Cancel = true;
                            return;
                        }

                        this.SaveChanges();
                    }
                    break;
                case CustomDialogResult.No:         // 되돌리기
                    this.CancelChanges();
                    break;
                case CustomDialogResult.Cancel:     // 로드 취소
                    // Focus stays on the page, and the unsaved changes stay pending.
                    e.Cancel = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 페이지 버튼(저장 및 되돌리기) 버튼이 눌렸을 때 수행될 일
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:      // 저장
                    // A failed IsSaveOK returns without saving, so both buttons stay enabled.
                    if (this.PresentationModel.IsSaveOK() == false)
                        return;
                    this.SaveChanges();
                    break;
                case PageButton.Cancel:     // 되돌리기
                    this.CancelChanges();
                    break;
                default:
                    break;
            }
        }

        private void FindTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                // This runs for every painted cell and may fire during disposal, after
                // Uninitialize has cleared the model. Returning early avoids using that model.
                if (this.ControlDisposing)
                    return;

                if (e.Node == null)
                    return;

                var list = sender as TeldaliaTreeList;
                // The selected device is painted with a deep sky blue background in the find tree.
                // A node that is not an ITeldaliaTreeNode makes node null, and the resulting
                // exception is logged by the catch below.
                ITeldaliaTreeNode node = list.GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;

                // Color Selected Device BackGround
                if (node.Equals(this.PresentationModel.SelectedDevice))
                {
                    // Only the background is changed. Handled is not set, so the cell is still
                    // drawn by default over the new colour.
                    e.Appearance.BackColor = Color.DeepSkyBlue;
                }
            }
            catch (Exception ex)
            {
                // A failing cell is logged and painting continues with the next cell.
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// A double-click adds a single node through the same model call as the Add button. It also
        /// clears every check in the find list, not only the clicked node.
        /// </summary>
        private void FindTreeList_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            var sourceTree = GetActiveFindTreeList();
            var result = this.PresentationModel.AddNewMetadataGroupMembers(new List<ITeldaliaTreeNode>() { treeNode } );
            sourceTree.ResetCheckedStatus();

            foreach (var device in result)
            {
                GetActiveAssociatedTreeList().FocusNodeByData(device);
            }
        }

        /// <summary>
        /// A double-click removes the clicked node through the same model call as the Remove
        /// button.
        /// </summary>
        private void AssociatedTreeList_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            var sourceTree = GetActiveAssociatedTreeList();
            this.PresentationModel.RemoveMetadataGroupMembers(new List<ITeldaliaTreeNode>() { treeNode });
            sourceTree.ResetCheckedStatus();
        }

        private void AssociatedTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {

                if (this.ControlDisposing)
                    return;

                // Only columns with a string Tag are handled. In the designer that is the
                // tracking-camera column of each associated list; the text column has no Tag.
                if (e.Node == null || e.Column.Tag == null || e.Column.Tag is String == false)
                    return;

                var list = sender as TeldaliaTreeList;
                // The icon is centred in the cell using integer division. For a cell at Left 100,
                // Width 14, Top 20, Height 18 with a 14x14 image: x = 100 + 7 - 7 = 100, and y =
                // 20 + 9 - 7 = 22.
                int cameraIconXLoc = e.Bounds.Left + (e.Bounds.Width / 2) - (statusImages.ImageSize.Width / 2);
                int cameraIconYLoc = e.Bounds.Top + (e.Bounds.Height / 2) - (statusImages.ImageSize.Height / 2);
                Device device = list.GetDataRecordByNode(e.Node) as Device;

                if (device == null)
                    return;

                if (((string)e.Column.Tag) == "TrackingCamera"
                    && this.PresentationModel.IsMasterCamera(device) == true)
                {
                    // Image 0 of statusImages is drawn only in the TrackingCamera column, and only
                    // for the device the model reports as master.
                    e.Graphics.DrawImage(statusImages.Images[0], cameraIconXLoc, cameraIconYLoc);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void AssociatedTreeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // A focus change re-evaluates whether the newly focused record can be made the
            // tracking camera.
            this.UpdateControlForTrackingCamera();
        }

        /// <summary>
        /// Every assigned device is checked in the visible associated list, and Refresh repaints
        /// the check boxes.
        /// </summary>
        private void butAllCheck_Click(object sender, EventArgs e)
        {
            var node = new List<ITeldaliaTreeNode>();
            node.AddRange(this.PresentationModel.AssignedDevices);
            this.GetActiveAssociatedTreeList().CheckedItems = node;
            this.GetActiveAssociatedTreeList().Refresh();
        }

        private void butAllUncheck_Click(object sender, EventArgs e)
        {
            // Assigning an empty list clears every check in the visible associated list.
            this.GetActiveAssociatedTreeList().CheckedItems = new List<ITeldaliaTreeNode>();
            this.GetActiveAssociatedTreeList().Refresh();
        }

        /// <summary>
        /// This is wired to lstFindSystemView and lstAssociatedSystemView. It leaves the event args
        /// untouched, so those lists keep their default child nodes.
        /// </summary>
        private void lstSystemView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            // 사용 하지 않음(DataBinding으로 가져오고 있음)
        }

        private void lstSystemCustomGroupView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            // EntityType.CustomGroup의 기본 차일드 노드를 사용하지 않도록 한다.
            if (this.ControlDisposing)
                return;

			// Only a parent whose data is a TeldaliaBase of entity type CustomGroup loses its
			// default children. Any other parent, or a parent with no TeldaliaBase data, is left
			// alone.
			TeldaliaBase teldaliaData = e.ParentNodeData as TeldaliaBase;

            if (teldaliaData == null || teldaliaData.EntityType != EntityType.CustomGroup)
                return;

            e.UseDefaultNodes = false;
		}

        private void butSetTrackingCamera_Click(object sender, EventArgs e)
        {
            // There is nothing to set without a focused record, and records that are not a Device
            // are ignored below.
            if (GetActiveAssociatedTreeList().FocusedDataRecord == null)
                return;

            var device = GetActiveAssociatedTreeList().FocusedDataRecord as Device;
            if (device == null)
                return;

            // All nodes are invalidated so AssociatedTreeList_CustomDrawNodeCell asks
            // IsMasterCamera again for every device and redraws the icon.
            this.PresentationModel.SetMasterCamera(device);
            GetActiveAssociatedTreeList().InvalidateNodes();
        }

        private void lookUpScenarios_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // The unboxing needs EditValue to be a non-null int. Programmatic changes skip this
            // write because SetScenario detaches the handler first.
            this.PresentationModel.Scenario = (int)this.lookUpScenarios.EditValue;
        }
        #endregion
    }
}
