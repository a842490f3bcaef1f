/*
 * Lets the user choose a tile layout for a tracking group and place the group's member cameras on
 * tiles in a live view by dragging them from a tree. A presentation model, created on the first
 * LoadData, holds the data. The page subscribes to its events and, when the selected object
 * changes, rebuilds the layout buttons, the view-type lookup and the active tree. The slider's
 * checked index selects from the layouts list, and the parallel layoutImages list gives each
 * button's icon. Tile drops and tile changes are passed to the model as tile assignments. Apply,
 * Cancel and the container panel's Validating handler route to the model's save and cancel, whose
 * finish events reset the bindings and disable both buttons.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.ImageButtonSlider;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageTrackingGroupLayout : ConfigPageBase, IUnloadable
    {
        #region Nested type - AssociatedTabPage
        /// <summary>
        /// Used as tabControlAssociated.SelectedTabPageIndex, so the values must match the order in
        /// which the designer adds the tab pages: SystemView first, then SystemCustomGroupView.
        /// </summary>
        private enum AssociatedTabPage
        {
            SystemView = 0,
            SystemCustomGroupView = 1,
        }
        #endregion // Nested type - AssociatedTabPage


        #region Fields - Data
        /// <summary>
        /// Owned by this page. It is created in Initialize, then disposed and set to null in
        /// Uninitialize, and it stays null until the first LoadData.
        /// </summary>
        private PmodTrackingGroupLayout pmodTrackingGroupLayout;
        #endregion // Fields - Data

        #region Fields - Layout Selection
        /// <summary>
        /// Parallel lists: layouts[i] is the layout behind slider button i, and layoutImages[i] is
        /// its index into imageCollection1. InitDataBindingSource adds to both together, so their
        /// counts stay equal.
        /// </summary>
        private List<Layout> layouts = new List<Layout>();
        private List<int> layoutImages = new List<int>();
        #endregion // Fields - Layout Selection

        #region Constructors
        public PageTrackingGroupLayout()
        {
            InitializeComponent();
            // The tab headers are hidden because the lookup, through UpdateAssociatedTabControl,
            // decides which page is shown.
            tabControlAssociated.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }
        #endregion // Constructors

        #region Properties
        protected PmodTrackingGroupLayout PresentationModel
        {
            get { return pmodTrackingGroupLayout; }
            set { pmodTrackingGroupLayout = value; }
        }

        /// <summary>
        /// Once a model exists, this reports whether it has unsaved changes. Before that, the base
        /// behaviour applies.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                if (PresentationModel == null)
                {
                    return base.RecurrenceTabStop;
                }
                else
                {
                    return PresentationModel.IsUnsavedChanges;
                }
            }
        }
        #endregion // Properties

        #region Methods - Setup
        /// <summary>
        /// Subscribes the six model handlers that Uninitialize later removes, so the two lists must
        /// be kept in step. The live view is bound to the model's Connection, so this can only run
        /// after the model is constructed.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodTrackingGroupLayout(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ViewListChanged += PresentationModel_ViewListChanged;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            liveView1.InitDisplayControl(PresentationModel.Connection, false);
        }

        /// <summary>
        /// With no model, only the live view is uninitialized. It is reached from Dispose through
        /// BeforeDisposeComponents.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ViewListChanged -= PresentationModel_ViewListChanged;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.Dispose();
                PresentationModel = null;
            }
            liveView1.UninitDisplayControl();
        }
        #endregion // Methods - Setup

        #region Methods - Layout Selection
        /// <summary>
        /// Maps a layout kind to an image index in imageCollection1. The indexes do not follow enum
        /// order: for example, Layout3x3_1Large gives 7 and Layout4x4 gives 4. Any kind not listed
        /// returns -1, and InitDataBindingSource then leaves that layout off the slider.
        /// </summary>
        private int GetImageIndexForLayout(LayoutEnum layoutEnum)
        {
            switch (layoutEnum)
            {
                case LayoutEnum.Layout1x1:
                    return 0;
                case LayoutEnum.Layout2x2:
                    return 1;
                case LayoutEnum.Layout3x3_1Large:
                    return 7;
                case LayoutEnum.Layout4x4_3Large:
                    return 6;
                case LayoutEnum.Layout4x4_1Large3x3:
                    return 5;
                case LayoutEnum.Layout3x3:
                    return 2;
                case LayoutEnum.Layout4x4_2Large:
                    return 3;
                case LayoutEnum.ThirtyFiveDiv:
                    return 8;
                case LayoutEnum.Layout4x4:
                    return 4;
                case LayoutEnum.Ten2Div:
                    return 9;
                case LayoutEnum.Layout8x8:
                    return 10;
                default:
                    return -1;
            }
        }
        #endregion // Methods - Layout Selection

        #region Methods - Loading/Saving/Cancelling
        /// <summary>
        /// Rebuilds the page's data for the newly selected object. A layout is kept only if its
        /// Description parses to a LayoutEnum that has an icon. Because skipped layouts leave no
        /// gap, slider button i can differ from position i in RelatedLayouts. The slider's
        /// MaximumValue is then set to the number of layouts kept.
        /// </summary>
        private void InitDataBindingSource()
        {
            layouts.Clear();
            layoutImages.Clear();
            foreach (var layout in PresentationModel.RelatedLayouts)
            {
                var layoutEnum = Teldalia.Common.Entities.Layout.GetLayoutEnum(layout.Description);
                if (layoutEnum.HasValue)
                {
                    var imageIndex = GetImageIndexForLayout(layoutEnum.Value);
                    if (imageIndex >= 0)
                    {
                        layouts.Add(layout);
                        layoutImages.Add(imageIndex);
                    }
                }
            }
            horzButtonSliderControl1.MaximumValue = layouts.Count;

            // The handler is detached while rebinding, so that setting EditValue does not run the
            // tab switch and tree refresh halfway through setup; the refresh is called explicitly
            // at the end. The first entry of AssociatedViewTypes is selected each time, so the
            // list must not be empty.
            lookUpAssociatedViews.EditValueChanged -= lookUpAssociatedViews_EditValueChanged;
            lookUpAssociatedViews.Properties.DataSource = PresentationModel.AssociatedViewTypes;
            lookUpAssociatedViews.EditValue = PresentationModel.AssociatedViewTypes[0].Tag;
            lookUpAssociatedViews.EditValueChanged += lookUpAssociatedViews_EditValueChanged;

            #region Initialize treelist data source
            // Both trees list CustomGroup among their display types, so group nodes can appear as
            // parents. Their drag-drop types list only video servers and cameras.
            lstAssociatedSystemView.EnableFilteredNodes = true;
            lstAssociatedSystemView.ForceInitialize();
            lstAssociatedSystemView.AllowedDisplayTypes.Clear();
            lstAssociatedSystemView.AllowedDisplayTypes.AddRange(
                new List<TeldaliaNodeType>
                        {
                            TeldaliaNodeType.CustomGroup,  
                            TeldaliaNodeType.IPCamera,
                            TeldaliaNodeType.VideoServer,
                            TeldaliaNodeType.AnalogCamera
                        });
            lstAssociatedSystemView.ClearAllowedDragDropTypes();
            lstAssociatedSystemView.AddAllowedDragDropTypes(
                new List<TeldaliaNodeType>
                {
                    TeldaliaNodeType.VideoServer, 
                    TeldaliaNodeType.IPCamera,
                    TeldaliaNodeType.AnalogCamera,
                });

            lstAssociatedSystemCustomGroupView.EnableFilteredNodes = true;
            lstAssociatedSystemCustomGroupView.ForceInitialize();
            lstAssociatedSystemCustomGroupView.AllowedDisplayTypes.Clear();
            lstAssociatedSystemCustomGroupView.AllowedDisplayTypes.AddRange(
                new List<TeldaliaNodeType>
                        {
                            TeldaliaNodeType.CustomGroup,
                            TeldaliaNodeType.VideoServer,  
                            TeldaliaNodeType.IPCamera,
                            TeldaliaNodeType.AnalogCamera
                        });
            lstAssociatedSystemCustomGroupView.ClearAllowedDragDropTypes();
            lstAssociatedSystemCustomGroupView.AddAllowedDragDropTypes(
                new List<TeldaliaNodeType>
                {
                    TeldaliaNodeType.VideoServer, 
                    TeldaliaNodeType.IPCamera,
                    TeldaliaNodeType.AnalogCamera,
                });
            #endregion // Initialize treelist data source

            // Simple databinding is used .. so just rebind the data
            RefreshAssociatedTreeData();
        }

        /// <summary>
        /// Refreshes only the tree chosen by the lookup; the other tree keeps its old filter and
        /// data until it becomes active. The filter is set to the model's AssignedDevices.
        /// CustomGroupView binds SystemCustomGroupView, and any other view type falls back to
        /// SystemView. EditValue is expected to hold a TeldaliaViewType here.
        /// </summary>
        private void RefreshAssociatedTreeData()
        {
            GetActiveAssociatedTreeList().AllowedFilterNodes.Clear();
            GetActiveAssociatedTreeList().AllowedFilterNodes.AddRange(PresentationModel.AssignedDevices);

            var viewType = (TeldaliaViewType)lookUpAssociatedViews.EditValue;
            switch (viewType)
            {
                case TeldaliaViewType.CustomGroupView:
                    {
                        GetActiveAssociatedTreeList().TreeData = PresentationModel.SystemCustomGroupView;
                        GetActiveAssociatedTreeList().ExpandAll();
                    }
                    break;
                default:
                    {
                        GetActiveAssociatedTreeList().TreeData = PresentationModel.SystemView;
                        GetActiveAssociatedTreeList().ExpandAll();
                    }
                    break;
            }
        }

        /// <summary>
        /// Completion is reported through SaveChangesFinished, which is handled further down.
        /// </summary>
        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Completion is reported through CancelChangesFinished, which restores the slider and live
        /// view from the model.
        /// </summary>
        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Applies the same view-type rule as RefreshAssociatedTreeData and
        /// UpdateAssociatedTabControl, so all three switches must stay in agreement.
        /// </summary>
        private TeldaliaTreeList GetActiveAssociatedTreeList()
        {
            var viewType = (TeldaliaViewType)lookUpAssociatedViews.EditValue;
            switch (viewType)
            {
                case TeldaliaViewType.CustomGroupView:
                    return lstAssociatedSystemCustomGroupView;
                default:
                    return lstAssociatedSystemView;
            }
        }

        /// <summary>
        /// Returns early when nothing is selected in the lookup. GetActiveAssociatedTreeList, by
        /// contrast, casts EditValue without this check.
        /// </summary>
        private void UpdateAssociatedTabControl()
        {
            if (lookUpAssociatedViews.EditValue == null)
            {
                return;
            }

            var viewType = (TeldaliaViewType)lookUpAssociatedViews.EditValue;
            switch (viewType)
            {
                case TeldaliaViewType.CustomGroupView:
                    tabControlAssociated.SelectedTabPageIndex = (int)AssociatedTabPage.SystemCustomGroupView;
                    break;
                default:
                    tabControlAssociated.SelectedTabPageIndex = (int)AssociatedTabPage.SystemView;
                    break;
            }
        }
        #endregion // Methods - Loading/Saving/Cancelling

        #region Methods - Button Handling
        /// <summary>
        /// Model events may arrive on another thread, so the call is re-run on the UI thread
        /// through Invoke, which waits for it to finish.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback dele = ChangeButtonStatus;
                Invoke(dele, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }
        #endregion // Methods - Button Handling

        #region Methods - Others
        /// <summary>
        /// Runs from Dispose before the components are disposed. ControlDisposing is set first, so
        /// handlers that fire during teardown return early.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// The handler is detached while the saved layout is loaded, so that each tile being filled
        /// is not reported back to the model as an add or remove assignment.
        /// </summary>
        private void OpenViewLayout(ViewLayout layout)
        {
            liveView1.TileAssignmentChanged -= liveView1_TileAssignmentChanged;
            liveView1.OpenViewLayout(layout);
            liveView1.TileAssignmentChanged += liveView1_TileAssignmentChanged;
        }
        #endregion // Methods - Others

        #region Interface Implementation - IUnloadable
        /// <summary>
        /// The model is created on the first call only, and later loads for other devices reuse it.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            PresentationModel.Load(device);
        }

        /// <summary>
        /// Stops only the video. The model and its subscriptions remain until the control is
        /// disposed.
        /// </summary>
        public void UnloadData()
        {
            liveView1.StopAllVideo();
        }
        #endregion // Interface Implementation - IUnloadable

        #region Handles Event from the Presentation Model
        /// <summary>
        /// Re-invokes itself on the UI thread when needed. After a save, the bindings are ended and
        /// reset, both buttons are disabled, and focus moves to the control after pageButtons1.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
            }
            else
            {
                EndEditBindingSources();
                ResetEditBindingSources();
                ChangeButtonStatus(false, false);

                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Besides resetting the bindings, restores the slider check and the live view from the
        /// model's selected layout. IndexOf returns -1 if that layout was filtered out of layouts.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
            }
            else
            {
                CancelEditBindingSources();
                ResetEditBindingSources();

                horzButtonSliderControl1.SetCheck(layouts.IndexOf(PresentationModel.SelectedLayout), true);
                OpenViewLayout(PresentationModel.SelectedViewLayout);

                ChangeButtonStatus(false, false);

                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Not marshalled here, because ChangeButtonStatus switches to the UI thread itself.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Shows only the first message, so Messages is expected to hold at least one entry.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// The order of calls matters. InitDataBindingSource fills layouts and sets the lookup's
        /// EditValue; UpdateAssociatedTabControl reads that EditValue; and the slider check looks
        /// up PresentationModel.SelectedLayout in the rebuilt layouts. Unlike the other handlers,
        /// this one does not switch to the UI thread.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Device device = (Device)selectedObject;

            InitDataBindingSource();
            UpdateAssociatedTabControl();

            horzButtonSliderControl1.SetCheck(layouts.IndexOf(PresentationModel.SelectedLayout), true);
            OpenViewLayout(PresentationModel.SelectedViewLayout);

            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Ignores changes for any view type other than the one selected in the lookup. Status-only
        /// changes just repaint the matching nodes, such as the tracking-camera marker. Any other
        /// change rebuilds the active tree.
        /// </summary>
        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ViewListChangedEventHandler(PresentationModel_ViewListChanged), sender, e);
            }
            else
            {
                if (e.ViewType == (TeldaliaViewType)lookUpAssociatedViews.EditValue)
                {
                    if (e.IsChangedStatusData)
                    {
                        foreach (var item in e.ChangedItems)
                        {
                            var associatedTreenode = GetActiveAssociatedTreeList().FindNodeByData(item);
                            if (associatedTreenode != null)
                            {
                                GetActiveAssociatedTreeList().InvalidateNode(associatedTreenode);
                            }
                        }
                    }
                    else
                    {
                        RefreshAssociatedTreeData();
                    }
                }
            }
        }
        #endregion // Handles Event from the Presentation Model

        #region Handles Event from the Control
        #region lookUpAssociatedViews Event Handlers
        /// <summary>
        /// Switches the visible tab page, then refills the tree that belongs to the new view type.
        /// </summary>
        private void lookUpAssociatedViews_EditValueChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            UpdateAssociatedTabControl();
            RefreshAssociatedTreeData();
        }
        #endregion // lookUpAssociatedViews Event Handlers

        #region PageTrackingGroupLayout Event Handlers
        /// <summary>
        /// Nothing happens unless there are unsaved changes. While adding new, no prompt is shown
        /// and the result stays No, so the changes are cancelled. On Yes, a failed IsSaveOK sets
        /// e.Cancel and nothing is saved. On Cancel, e.Cancel is set and the edits are kept.
        /// </summary>
        private void PageTrackingGroupLayout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;

            var result = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(
                    Resources.ChangedPropertySaveIt, Resources.MsgTitleSave,
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                    System.Windows.Forms.MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    {
                        if (!PresentationModel.IsSaveOK())
                        {
                            e.Cancel = true;
                            return;
                        }
                        SaveChanges();
                    }
                    break;
                case CustomDialogResult.No:
                    {
                        CancelChanges();
                    }
                    break;
                case CustomDialogResult.Cancel:
                    {
                        e.Cancel = true;
                    }
                    break;
            }
        }
        #endregion // PageTrackingGroupLayout Event Handlers

        #region TeldaliaToolbar Event Handlers
        /// <summary>
        /// Apply saves only after IsSaveOK passes; otherwise it does nothing. Cancel always
        /// discards through the model.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    {
                        if (!PresentationModel.IsSaveOK()) return;
                        SaveChanges();
                    }
                    break;
                case PageButton.Cancel:
                    {
                        CancelChanges();
                    }
                    break;
            }
        }
        #endregion // TeldaliaToolbar Event Handlers

        #region AssociatedTreeList Event Handlers
        /// <summary>
        /// Acts only on columns whose Tag is a string; both IsTrackingCamera columns carry the Tag
        /// "TrackingCamera". The icon is centred in the cell. For example, with bounds Left=100,
        /// Width=14 and a 14-pixel image, x = 100 + 7 - 7 = 100. statusImages.Images[0] is drawn
        /// only for devices the model reports as master cameras.
        /// </summary>
        private void AssociatedTreeList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            if (ControlDisposing)
                return;

            if (e.Node == null || e.Column.Tag == null || !(e.Column.Tag is string))
                return;

            var treeList = sender as TeldaliaTreeList;
            int xCoord = e.Bounds.Left + e.Bounds.Width / 2 - statusImages.ImageSize.Width / 2;
            int yCoord = e.Bounds.Top + e.Bounds.Height / 2 - statusImages.ImageSize.Height / 2;
            var device = treeList.GetDataRecordByNode(e.Node) as Device;
            if (device == null)
                return;

            if ((string)e.Column.Tag == "TrackingCamera" && PresentationModel.IsMasterCamera(device))
            {
                e.Graphics.DrawImage(statusImages.Images[0], xCoord, yCoord);
            }
        }

        /// <summary>
        /// For a camera parent, the default child nodes are turned off, so cameras appear without
        /// children in the custom-group tree.
        /// </summary>
        private void lstSystemCustomGroupView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            if (ControlDisposing)
                return;

            var node = e.ParentNodeData as TeldaliaBase;
            if (node == null || node.EntityType != EntityType.Camera)
                return;

            e.UseDefaultNodes = false;
        }
        #endregion // AssociatedTreeList Event Handlers

        #region liveView1 Event Handlers
        /// <summary>
        /// A drop is refused by setting Effect to None unless three things hold: the first format
        /// on the data object is a TreeListNode, its tag's CustomData is a Device, and that device
        /// is in AssignedDevices. Accepted drops keep the Effect the live view had already set.
        /// </summary>
        private void liveView1_TileItemDropping(object sender, TileBinding tile, System.Windows.Forms.DragEventArgs e)
        {
            var data = e.Data.GetData(e.Data.GetFormats()[0]);
            if (!(data is TreeListNode)) // Treenode doesn't need to be serilizabled
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }

            var treeNode = (TreeListNode)data;
            var treeNodeTag = treeNode.Tag as TreeNodeExtendedData;
            data = treeNodeTag.CustomData;
            if (!(data is Device))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }

            // Allowed Cameras only
            if (!PresentationModel.AssignedDevices.Contains(data as Device))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }
        }

        /// <summary>
        /// Passes the tile position (X, Y) and the camera ID to the model. A tile with no camera
        /// removes the assignment at that position instead.
        /// </summary>
        private void liveView1_TileAssignmentChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (ControlDisposing)
                return;

            if (tileBinding.HasAssignedCamera)
            {
                PresentationModel.AddTileAssignment(
                    tileBinding.Position.X, tileBinding.Position.Y, tileBinding.AssignedCamera.ID);
            }
            else
            {
                PresentationModel.RemoveTileAssignment(
                    tileBinding.Position.X, tileBinding.Position.Y);
            }
        }
        #endregion // liveView1 Event Handlers

        #region Horizontal ButtonSlider Event Handlers
        /// <summary>
        /// Buttons at or beyond layouts.Count keep their default drawing. Each other button shows
        /// its layout icon with no text; for example, button 2 uses
        /// imageCollection1.Images[layoutImages[2]].
        /// </summary>
        private void horzButtonSliderControl1_BeforeDrawButton(object sender, DrawButtonEventArgs e)
        {
            if (layouts.Count <= e.ButtonNumber)
                return;
            e.ButtonImageNormal = imageCollection1.Images[layoutImages[e.ButtonNumber]];
            e.ButtonText = string.Empty;
        }

        private void horzButtonSliderControl1_ButtonClick(object sender, ButtonClickEventArgs e)
        {
        }

        /// <summary>
        /// The slider uses radio buttons, so the first checked index is the chosen layout. The live
        /// view is updated before the model's SelectedLayout is set. When nothing is checked, the
        /// handler returns without changing either.
        /// </summary>
        private void horzButtonSliderControl1_CheckedItemChanged(object sender, EventArgs e)
        {
            var selectedIndexes = horzButtonSliderControl1.GetCheckedItems();
            if (selectedIndexes.Count <= 0)
                return;

            liveView1.UpdateDisplayLayout(layouts[selectedIndexes[0]], true);
            PresentationModel.SelectedLayout = layouts[selectedIndexes[0]];
            
            // Prevent Zoom-Maximized 
            horzButtonSliderControl1.Focus();
        }
        #endregion // Horizontal ButtonSlider Event Handlers
        #endregion // Handles Event from the Control
    }
}
