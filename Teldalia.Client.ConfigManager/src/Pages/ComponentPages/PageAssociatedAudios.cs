/*
 * Runs a configuration page that links audio inputs to one loaded device, marks one linked input
 * as the default and assigns one associated speaker. LoadData builds a PmodAssociatedAudios model
 * once and loads a device. The model's SelectedObjectChanged event then runs
 * InitDataBindingSource, which configures a find side filtered to NotRelatedMics and an associated
 * side filtered to RelatedMics. Each side has two trees, a system view and a custom group view,
 * chosen by a lookup. curFindViewType and curAssociatedViewType decide which tree
 * GetActiveFindTreeList and GetActiveAssociatedTreeList return. Button clicks and double clicks
 * call into the model, and the model's events refresh the trees and button states.
 */
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    using Teldalia.Client.ConfigManager.Properties;
    using Teldalia.Client.PresentationModel.ConfigManager;
    using Teldalia.Client.PresentationModel.Shared;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Controls;
    using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
    using Teldalia.Client.Shared.Controls.ResourceProvider;
    using Teldalia.Client.Shared.EventHandlers;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Client.Shared.Interfaces.PresentationModel;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Common;
    using Teldalia.Common.Client;
    using Teldalia.Common.Entities;
    using Teldalia.Common.Generic;
    using Teldalia.SharedResources;

    /// <summary>
    /// Relies on ConfigPageBase for the binding-source helpers, the ControlDisposing flag and the
    /// base RecurrenceTabStop. None of these are declared in this class.
    /// </summary>
    public class PageAssociatedAudios : ConfigPageBase
    {
        /// <summary>
        /// Null until the first LoadData and null again after Uninitialize. Only RecurrenceTabStop,
        /// the Validating handler and Uninitialize check it for null, so every other member relies
        /// on LoadData having run.
        /// </summary>
        private PmodAssociatedAudios pmodAssociatedAudios;
        private IContainer components;
        private LabelControl labelControl6;
        private TeldaliaTreeList lstFindSystemView;
        private TreeListColumn colDisplayText;
        private SimpleButton butAddAudioConnection;
        private SimpleButton butRemoveAudioConnection;
        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private LookUpEdit lookUpFindViews;
        private TeldaliaTableLayoutPanel tableLayoutPanel2;
        private LookUpEdit lookUpAssociatedViews;
        private LabelControl labelControl1;
        private PageButtons pageButtons1;
        private ImageCollection imageCollection1;
        private XtraTabControl tabControlFind;
        private XtraTabPage tabFindSystemView;
        private XtraTabPage tabFindSystemCustomGroupView;
        private TeldaliaTreeList lstFindSystemCustomGroupView;
        private TreeListColumn treeListColumn2;
        private XtraTabControl tabControlAssociated;
        private XtraTabPage tabAssociatedSystemView;
        private TeldaliaTreeList lstAssociatedSystemView;
        private TreeListColumn treeListColumn1;
        private XtraTabPage tabAssociatedSystemCustomGroupView;
        private TeldaliaTreeList lstAssociatedSystemCustomGroupView;
        private TreeListColumn treeListColumn3;
        private LabelControl labelControl2;
        private SimpleButton butSetDefaultMic;
        private ButtonEdit butEditAssociatedSpeaker;
        private BindingSource pmodBindingSource;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private ConfigPagePanel panContainer;
        private TeldaliaTableLayoutPanel tableLayoutPanel3;
        private Panel panel1;
        private TreeListControllerEx treeListControllerEx1;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        /// <summary>
        /// Selects the active find tree. It starts at SystemView to match the designer's selected
        /// tab, and only InitDataBindingSource and ChangeFindViewType change it.
        /// </summary>
        private TeldaliaViewType curFindViewType = TeldaliaViewType.SystemView;
        /// <summary>
        /// Selects the active associated tree. Only InitDataBindingSource and
        /// ChangeAssociatedViewType change it.
        /// </summary>
        private TeldaliaViewType curAssociatedViewType = TeldaliaViewType.SystemView;

        public PageAssociatedAudios()
        {
            this.InitializeComponent();
            // The tab headers are hidden because the lookups pick the view, and
            // UpdateFindTabControl and UpdateAssociatedTabControl switch the pages in code.
            this.tabControlFind.ShowTabHeader = DefaultBoolean.False;
            this.tabControlAssociated.ShowTabHeader = DefaultBoolean.False;
        }

        /// <summary>
        /// A plain accessor over pmodAssociatedAudios. Initialize sets it to a new model and
        /// Uninitialize sets it back to null.
        /// </summary>
        protected PmodAssociatedAudios PresentationModel
        {
            get
            {
                return this.pmodAssociatedAudios;
            }

            set
            {
                this.pmodAssociatedAudios = value;
            }
        }

        /// <summary>
        /// The tab stop recurs only while there are unsaved changes. Before a model exists, the
        /// base behaviour applies.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return this.PresentationModel == null ? base.RecurrenceTabStop : this.PresentationModel.IsUnsavedChanges;
            }
        }

        /// <summary>
        /// The first audio output found under the same parent as the selected device, or under the
        /// device itself when it has no parent. It is null when there is none. It is only used as
        /// the starting selection of the speaker finder when no speaker is linked yet.
        /// </summary>
        private Device RelatedSpeaker
        {
            get
            {
                int parentDeviceId = 0;
                // SelectedDevice is read without a null check, so a device must be loaded before
                // this getter runs. Only the speaker Find button reads it.
                if (this.PresentationModel.SelectedDevice.ParentDevice != null)
                {
                    parentDeviceId = this.PresentationModel.SelectedDevice.ParentDeviceID;
                }
                else
                {
                    parentDeviceId = this.PresentationModel.SelectedDevice.ID;
                }

                // Entity list order decides which output is returned when several match.
                foreach (Audio audio in this.PresentationModel.DataModel.GetEntityList<Audio>())
                {
                    // Unlike AutoCheckedAudio, this returns the first matching output at once and
                    // never compares channel numbers.
                    if (audio.Device.ParentDeviceID == parentDeviceId && audio.Device.GetNodeType() == TeldaliaNodeType.AudioOut)
                    {
                        return audio.Device;
                    }
                }

                return null;
            }
        }
        #region Initialize

        /// <summary>
        /// Runs once per page lifetime, from LoadData, before the first Load. Uninitialize removes
        /// these same seven handlers, so any handler added here must also be removed there.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodAssociatedAudios(model);

            this.PresentationModel.SelectedObjectChanged += this.PresentationModel_SelectedObjectChanged;
            this.PresentationModel.SaveChangesFinished += this.PresentationModel_SaveChangesFinished;
            this.PresentationModel.CancelChangesFinished += this.PresentationModel_CancelChangesFinished;
            this.PresentationModel.EditableDataChanged += this.PresentationModel_EditableDataChanged;
            this.PresentationModel.AssignedDevicesChanged += this.PresentationModel_AssignedDevicesChanged;
            this.PresentationModel.ViewListChanged += this.PresentationModel_ViewListChanged;
            this.PresentationModel.MessageRaised += this.PresentationModel_MessageRaised;

            // Registers pmodBindingSource with the base page's binding-source helpers, which the
            // save and cancel handlers call.
            this.AddBindingSourceInstance<PmodAssociatedAudios>(this.pmodBindingSource);
        }

        /// <summary>
        /// Unsubscribes from every model event before disposing the model, so late events cannot
        /// call into a disposed page.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= this.PresentationModel_SelectedObjectChanged;
                this.PresentationModel.SaveChangesFinished -= this.PresentationModel_SaveChangesFinished;
                this.PresentationModel.CancelChangesFinished -= this.PresentationModel_CancelChangesFinished;
                this.PresentationModel.EditableDataChanged -= this.PresentationModel_EditableDataChanged;
                this.PresentationModel.AssignedDevicesChanged -= this.PresentationModel_AssignedDevicesChanged;
                this.PresentationModel.ViewListChanged -= this.PresentationModel_ViewListChanged;
                this.PresentationModel.MessageRaised -= this.PresentationModel_MessageRaised;
                this.PresentationModel.Dispose();
                this.PresentationModel = null;
            }
        }

        /// <summary>
        /// Runs on every SelectedObjectChanged, so it must be repeatable. Each collection it fills
        /// is cleared first, and each lookup handler is removed before it is added again, so each
        /// lookup keeps a single subscription.
        /// </summary>
        private void InitDataBindingSource()
        {
            // Wraps the single model in a one-item list. The speaker editor is bound through this
            // source to AssociatedSpeakerFullPath.
            this.SafeSetBindingListToBindingSource(this.pmodBindingSource, new BindingList<PmodAssociatedAudios>() { this.PresentationModel });

            // The handler is detached while the data source and the first value are set. Otherwise
            // the assignment would call ChangeFindViewType during binding, before the trees are
            // configured. ViewTypes must hold at least one entry.
            this.lookUpFindViews.EditValueChanged -= this.lookUpFindViews_EditValueChanged;
            this.lookUpFindViews.Properties.DataSource = this.PresentationModel.ViewTypes;
            this.lookUpFindViews.EditValue = this.PresentationModel.ViewTypes[0].Tag;
            // Without this copy, GetActiveFindTreeList would still follow the previous device's
            // view while the lookup shows the first entry. Because the handler is detached,
            // nothing else updates the field.
            this.curFindViewType = (TeldaliaViewType)this.lookUpFindViews.EditValue;
            this.lookUpFindViews.EditValueChanged += this.lookUpFindViews_EditValueChanged;

            this.lookUpAssociatedViews.EditValueChanged -= this.lookUpAssociatedViews_EditValueChanged;
            this.lookUpAssociatedViews.Properties.DataSource = this.PresentationModel.ViewTypes;
            this.lookUpAssociatedViews.EditValue = this.PresentationModel.ViewTypes[0].Tag;
            // Same reason as for the find side. This keeps curAssociatedViewType equal to the
            // lookup that RefreshAssociatedTreeData reads.
            this.curAssociatedViewType = (TeldaliaViewType)this.lookUpAssociatedViews.EditValue;
            this.lookUpAssociatedViews.EditValueChanged += this.lookUpAssociatedViews_EditValueChanged;

            // find views
            this.treeListControllerEx1.SetTreeList(this.GetActiveFindTreeList(), false);
            this.lstFindSystemView.ClearSorting();
            this.lstFindSystemView.ShowCheckBoxes = true;
            this.lstFindSystemView.EnableFilteredNodes = true;
            this.lstFindSystemView.UseCustomCellDrawing = true;
            this.lstFindSystemView.AllowedDisplayTypes.Clear();
            this.lstFindSystemView.AllowedDisplayTypes.AddRange(
                new List<TeldaliaNodeType>()
                    {
                        TeldaliaNodeType.GroupType, TeldaliaNodeType.PositionType, TeldaliaNodeType.AreaType,
                        TeldaliaNodeType.AudioOut, TeldaliaNodeType.AudioIn
                    });
            this.lstFindSystemView.DeniedDisplayChildNodes.Clear();
            this.lstFindSystemView.DeniedDisplayChildNodes.Add(TeldaliaNodeType.IPCamera);
            this.lstFindSystemView.ForceInitialize();

            // The custom group find tree gets no display-type list, no denied-child rule and no
            // custom cell drawing. Its only special case is the default audio group handled in
            // lstFindSystemCustomGroupView_VirtualTreeGetCustomChildData.
            this.lstFindSystemCustomGroupView.ClearSorting();
            this.lstFindSystemCustomGroupView.ShowCheckBoxes = true;
            this.lstFindSystemCustomGroupView.EnableFilteredNodes = true;
            this.lstFindSystemCustomGroupView.ForceInitialize();

            // Associated views
            this.lstAssociatedSystemView.ClearSorting();
            this.lstAssociatedSystemView.ShowCheckBoxes = true;
            this.lstAssociatedSystemView.EnableFilteredNodes = true;
            this.lstAssociatedSystemView.UseCustomCellDrawing = true;
            this.lstAssociatedSystemView.AllowedFocusTypes.Clear();
            // Only audio inputs are focusable on the associated side. UpdateSetDefaultButton and
            // butSetDefaultMic_Click both read the focused record of this tree.
            this.lstAssociatedSystemView.AllowedFocusTypes.Add(TeldaliaNodeType.AudioIn);
            this.lstAssociatedSystemView.DeniedDisplayChildNodes.Clear();
            this.lstAssociatedSystemView.DeniedDisplayChildNodes.Add(TeldaliaNodeType.IPCamera);
            this.lstAssociatedSystemView.ForceInitialize();

            // Unlike the associated system tree, this tree gets no IP camera child rule.
            this.lstAssociatedSystemCustomGroupView.ClearSorting();
            this.lstAssociatedSystemCustomGroupView.ShowCheckBoxes = true;
            this.lstAssociatedSystemCustomGroupView.EnableFilteredNodes = true;
            this.lstAssociatedSystemCustomGroupView.UseCustomCellDrawing = true;
            this.lstAssociatedSystemCustomGroupView.AllowedFocusTypes.Clear();
            this.lstAssociatedSystemCustomGroupView.AllowedFocusTypes.Add(TeldaliaNodeType.AudioIn);
            this.lstAssociatedSystemCustomGroupView.ForceInitialize();

            // Both refreshes come after all trees are configured, so the filters and allowed types
            // are in place before data is assigned.
            this.RefreshFindTreeData();
            this.RefreshAssociatedTreeData();
        }

        #endregion Initialize
        #region Enabling

        /// <summary>
        /// Add and Remove need at least one checked item in their own tree. The default button
        /// needs more than one linked input. UpdateSetDefaultButton can disable it again based on
        /// the focused node.
        /// </summary>
        private void EnableSignControls()
        {
            this.butAddAudioConnection.Enabled = this.GetActiveFindTreeList().CheckedItems.Count > 0;
            this.butRemoveAudioConnection.Enabled = this.GetActiveAssociatedTreeList().CheckedItems.Count > 0;
            // With zero or one linked input there is nothing to choose between, so the default
            // button stays off. Example: RelatedMics.Count of 1 gives false, and of 2 gives true
            // before the focus check.
            this.butSetDefaultMic.Enabled = this.PresentationModel.RelatedMics.Count > 1;

            if (this.butSetDefaultMic.Enabled)
            {
                this.UpdateSetDefaultButton();
            }
        }
        #endregion Enabling

        #region Data Reload
        #region Find Data Reload

        /// <summary>
        /// Rebuilds the active find tree in this order: filter, then data, then expansion, then the
        /// suggested checkmark. Example: with the lookup on SystemCustomGroupView, the custom group
        /// tree gets the SystemCustomGroupView data filtered to NotRelatedMics.
        /// </summary>
        private void RefreshFindTreeData()
        {
            // Set Filter Node list and refresh Find Tree View
            this.GetActiveFindTreeList().AllowedFilterNodes.Clear();
            // The filter is cleared first, so inputs linked since the last refresh drop out of the
            // find tree.
            this.GetActiveFindTreeList().AllowedFilterNodes.AddRange(this.PresentationModel.NotRelatedMics);

            // The view type is read from the lookup, not from curFindViewType, so the lookup and
            // the active tree must already agree when this runs.
            TeldaliaViewType viewType = (TeldaliaViewType)this.lookUpFindViews.EditValue;
            if (viewType == TeldaliaViewType.SystemView)
            {
                this.GetActiveFindTreeList().TreeData = this.PresentationModel.SystemView;
            }
            else
            {
                this.GetActiveFindTreeList().TreeData = this.PresentationModel.SystemCustomGroupView;
            }

            // Only the top level is expanded on the find side, while the associated side expands
            // every level.
            this.GetActiveFindTreeList().ExpandByLevel(0);

            // The suggestion is applied again on every rebuild, so a refresh after Add or Remove
            // can check an input again if it is still in this tree.
            this.AutoCheckedAudio();
        }

        /// <summary>
        /// Checks one audio input in the find tree as a suggestion. Candidates are the inputs whose
        /// parent is the selected device's parent, or the selected device itself when it has no
        /// parent. The input whose ChannelNo equals the selected device's wins at once. Otherwise
        /// the lowest ChannelNo wins. Example: selected channel 3 with candidates on channels 2, 5
        /// and 3 gives channel 3; with candidates on 4 and 2 it gives 2. With no candidate, nothing
        /// is checked.
        /// </summary>
        private void AutoCheckedAudio()
        {
            Device relatedAudio = null;
            int refDeviceId = 0;
            // SelectedDevice must be set, since it is dereferenced without a check.
            if (this.PresentationModel.SelectedDevice.ParentDevice != null)
            {
                refDeviceId = this.PresentationModel.SelectedDevice.ParentDeviceID;
            }
            else
            {
                refDeviceId = this.PresentationModel.SelectedDevice.ID;
            }

            foreach (Audio audio in this.PresentationModel.DataModel.GetEntityList<Audio>())
            {
                // Uses the same parent rule as RelatedSpeaker, but keeps audio inputs instead of
                // outputs.
                if (audio.Device.ParentDeviceID == refDeviceId && audio.Device.GetNodeType() == TeldaliaNodeType.AudioIn)
                {
                    // The first candidate is kept before any comparison, so a lone candidate is
                    // chosen even when its channel differs.
                    if (relatedAudio == null)
                    {
                        relatedAudio = audio.Device;
                        if (this.PresentationModel.SelectedDevice.ChannelNo == relatedAudio.ChannelNo)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (this.PresentationModel.SelectedDevice.ChannelNo == audio.Device.ChannelNo)
                        {
                            relatedAudio = audio.Device;
                            break;
                        }

                        // Without an exact channel match, the candidate kept is the one with the
                        // lowest channel number seen so far.
                        if (relatedAudio.ChannelNo > audio.Device.ChannelNo)
                        {
                            relatedAudio = audio.Device;
                        }
                    }
                }
            }

            if (relatedAudio != null)
            {
                // A checkmark is set only when the input has a node in the current tree. An input
                // that is already linked is filtered out of this tree and is left unchecked.
                TreeListNode node = this.GetActiveFindTreeList().FocusNodeByData(relatedAudio);
                if (node != null)
                {
                    // The whole CheckedItems value is assigned a one-item list holding just the
                    // suggested input.
                    List<ITeldaliaTreeNode> list = new List<ITeldaliaTreeNode>();
                    list.Add(relatedAudio);
                    this.GetActiveFindTreeList().CheckedItems = list;
                }
            }
        }
        #endregion Find Data Reload

        #region Associated Data Reload
        /// <summary>
        /// Mirrors RefreshFindTreeData for the associated side. It filters to RelatedMics, expands
        /// all levels so every linked input shows, and sets no automatic check.
        /// </summary>
        private void RefreshAssociatedTreeData()
        {
            // Set Filter Node list and refresh Associated Tree View
            this.GetActiveAssociatedTreeList().AllowedFilterNodes.Clear();
            this.GetActiveAssociatedTreeList().AllowedFilterNodes.AddRange(this.PresentationModel.RelatedMics);

            // Read from the lookup, as on the find side, so the lookup and the active associated
            // tree must agree when this runs.
            TeldaliaViewType viewType = (TeldaliaViewType)this.lookUpAssociatedViews.EditValue;
            if (viewType == TeldaliaViewType.SystemView)
            {
                this.GetActiveAssociatedTreeList().TreeData = this.PresentationModel.SystemView;
            }
            else
            {
                this.GetActiveAssociatedTreeList().TreeData = this.PresentationModel.SystemCustomGroupView;
            }

            this.GetActiveAssociatedTreeList().ExpandAll();
        }
        #endregion Associated Data Reload
        #endregion Data Reload
        #region Data Control

        /// <summary>
        /// A thin wrapper. The page resets its bindings and buttons in the SaveChangesFinished
        /// handler, not here.
        /// </summary>
        private void SaveChanges()
        {
            this.PresentationModel.SaveChanges();
        }

        /// <summary>
        /// A thin wrapper. The rollback of bound edits and the button reset happen in the
        /// CancelChangesFinished handler.
        /// </summary>
        private void CancelChanges()
        {
            this.PresentationModel.CancelChanges();
        }
        #endregion Data Control
        #region Ancillary Members
        /// <summary>
        /// Any view type other than SystemView maps to the custom group tree. Example:
        /// SystemCustomGroupView, or any further enum value, returns lstFindSystemCustomGroupView.
        /// </summary>
        private TeldaliaTreeList GetActiveFindTreeList()
        {
            switch (this.curFindViewType)
            {
                case TeldaliaViewType.SystemView:
                    return this.lstFindSystemView;
                default:
                    return this.lstFindSystemCustomGroupView;
            }
        }

        private TeldaliaTreeList GetActiveAssociatedTreeList()
        {
            switch (this.curAssociatedViewType)
            {
                case TeldaliaViewType.SystemView:
                    return this.lstAssociatedSystemView;
                default:
                    return this.lstAssociatedSystemCustomGroupView;
            }
        }

        /// <summary>
        /// Tab index 0 holds the system tree and index 1 the custom group tree, matching the
        /// TabPages order in InitializeComponent. A null lookup value, or an unlisted view type,
        /// leaves the selected tab unchanged.
        /// </summary>
        private void UpdateFindTabControl()
        {
            if (this.lookUpFindViews.EditValue == null)
            {
                return;
            }

            TeldaliaViewType viewType = (TeldaliaViewType)this.lookUpFindViews.EditValue;
            switch (viewType)
            {
                case TeldaliaViewType.SystemView:
                    this.tabControlFind.SelectedTabPageIndex = 0;
                    break;
                case TeldaliaViewType.SystemCustomGroupView:
                    this.tabControlFind.SelectedTabPageIndex = 1;
                    break;
            }
        }

        /// <summary>
        /// Uses the same index mapping and the same null and unlisted-value behaviour for the
        /// associated tab control.
        /// </summary>
        private void UpdateAssociatedTabControl()
        {
            if (this.lookUpAssociatedViews.EditValue == null)
            {
                return;
            }

            TeldaliaViewType viewType = (TeldaliaViewType)this.lookUpAssociatedViews.EditValue;
            switch (viewType)
            {
                case TeldaliaViewType.SystemView:
                    this.tabControlAssociated.SelectedTabPageIndex = 0;
                    break;
                case TeldaliaViewType.SystemCustomGroupView:
                    this.tabControlAssociated.SelectedTabPageIndex = 1;
                    break;
            }
        }

        /// <summary>
        /// Can be called from a worker thread, so the call is re-posted to the UI thread before the
        /// buttons are touched.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (this.InvokeRequired)
            {
                // ChangeButtonCallback must match this method's two bool parameters for the
                // re-post. Invoke blocks the calling thread until the UI thread has run the call.
                ChangeButtonCallback d = this.ChangeButtonStatus;
                this.Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Enabled only when the focused node is an audio input that is not already the default.
        /// </summary>
        private void UpdateSetDefaultButton()
        {
            ITeldaliaTreeNode node = this.GetActiveAssociatedTreeList().FocusedDataRecord as ITeldaliaTreeNode;
            // Example: focusing a group node, or the input that is already the default, disables
            // the button. Focusing any other linked input enables it.
            if (node == null || node.GetNodeType() != TeldaliaNodeType.AudioIn || this.PresentationModel.IsDefaultMic(node as Device))
            {
                this.butSetDefaultMic.Enabled = false;
                return;
            }

            this.butSetDefaultMic.Enabled = true;
        }

        /// <summary>
        /// Marks the page as disposing before the model is detached. Draw and value-changed
        /// handlers check this flag and skip work while controls are being torn down.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// The order matters. Customization is destroyed on the old tree before curFindViewType
        /// changes, because GetActiveFindTreeList follows that field. The controller and the data
        /// refresh are applied only after the switch.
        /// </summary>
        private void ChangeFindViewType(TeldaliaViewType viewType)
        {
            // The early return keeps the tree's checks and expansion when the lookup reports the
            // view that is already active.
            if (this.curFindViewType == viewType)
            {
                return;
            }

            // This still refers to the tree being left.
            this.GetActiveFindTreeList().DestroyCustomization();
            this.curFindViewType = viewType;

            // The controller is moved to the newly active find tree, passing false as
            // InitDataBindingSource does.
            this.treeListControllerEx1.SetTreeList(this.GetActiveFindTreeList(), false);
            this.UpdateFindTabControl();

            this.RefreshFindTreeData();

            // Button state now follows the new tree's checked items, which start from the
            // suggestion made by RefreshFindTreeData.
            this.EnableSignControls();
        }
        /// <summary>
        /// Mirrors ChangeFindViewType for the associated side. The default button is re-evaluated
        /// because the focused node belongs to the newly shown tree.
        /// </summary>
        private void ChangeAssociatedViewType(TeldaliaViewType viewType)
        {
            if (this.curAssociatedViewType == viewType)
            {
                return;
            }

            // The associated side has no tree controller, so there is nothing to rebind here.
            this.GetActiveAssociatedTreeList().DestroyCustomization();
            this.curAssociatedViewType = viewType;
            this.UpdateAssociatedTabControl();
            this.RefreshAssociatedTreeData();

            this.UpdateSetDefaultButton();

            // This call sets the final state of the default button: it checks RelatedMics.Count
            // first, then the focused node through UpdateSetDefaultButton.
            this.EnableSignControls();
        }
        #endregion Ancillary Members
        #region Interface

        /// <summary>
        /// The model is created only once. Later calls reuse it and just load another device.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }

            // The model argument only matters on the first call. Later calls keep the model built
            // from the first PmodConfigManager and just load the new device.
            this.PresentationModel.Load(device);
        }

        #endregion Interface
        #region Event Handlers

        /// <summary>
        /// Both trees are rebuilt because a link change moves inputs between the NotRelatedMics
        /// filter and the RelatedMics filter. The buttons are then recomputed from the new checks.
        /// </summary>
        private void PresentationModel_AssignedDevicesChanged(object sender, EventArgs e)
        {
            this.RefreshFindTreeData();
            this.RefreshAssociatedTreeData();
            this.EnableSignControls();
        }

        /// <summary>
        /// Marshalled to the UI thread. Bound edits are committed and then reset. Apply and Cancel
        /// are disabled until the next edit, and focus moves on from the page buttons.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler d = this.PresentationModel_SaveChangesFinished;
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                this.EndEditBindingSources();
                this.ResetEditBindingSources();
                this.ChangeButtonStatus(false, false);
                this.Focus();
                base.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Same as the save path, except that bound edits are rolled back instead of committed.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler d = this.PresentationModel_CancelChangesFinished;
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();
                this.ChangeButtonStatus(false, false);
                this.Focus();
                base.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Any edit enables both Apply and Cancel. Only the save, cancel and load paths disable
        /// them again.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            this.ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// The page is passed as the owner of the message box.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Every newly loaded device rebuilds the lookups, the filters and both trees from scratch,
        /// and starts with no unsaved changes.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            // The cast throws InvalidCastException for any selected object that is not a Device.
            Device device = (Device)selectedObject;
            this.InitDataBindingSource();

            // The tab pages are switched after InitDataBindingSource, because that method sets the
            // lookup values both updates read.
            this.UpdateFindTabControl();
            this.UpdateAssociatedTabControl();

            this.EnableSignControls();

            this.ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// May arrive off the UI thread and is marshalled back. A change that affects only status
        /// redraws the affected nodes. Any other change rebuilds the whole tree. Both sides can
        /// show the same view type, so both checks run independently.
        /// </summary>
        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                ViewListChangedEventHandler d = this.PresentationModel_ViewListChanged;
                this.Invoke(d, new object[] { sender, e });
                return;
            }

            // The lookup value is cast directly, so it must not be null when this event fires.
            if (e.ViewType == (TeldaliaViewType)this.lookUpFindViews.EditValue)
            {
                // Example: a status-only change for two items invalidates only those two nodes.
                // Items with no node in the active tree are skipped.
                if (e.IsChangedStatusData)
                {
                    foreach (object data in e.ChangedItems)
                    {
                        TreeListNode node = this.GetActiveFindTreeList().FindNodeByData(data);
                        if (node != null)
                        {
                            this.GetActiveFindTreeList().InvalidateNode(node);
                        }
                    }
                }
                else
                {
                    // A full rebuild also re-runs the suggested checkmark through
                    // AutoCheckedAudio.
                    this.RefreshFindTreeData();
                }
            }

            if (e.ViewType == (TeldaliaViewType)this.lookUpAssociatedViews.EditValue)
            {
                if (e.IsChangedStatusData)
                {
                    foreach (object data in e.ChangedItems)
                    {
                        TreeListNode node = this.GetActiveAssociatedTreeList().FindNodeByData(data);
                        if (node != null)
                        {
                            this.GetActiveAssociatedTreeList().InvalidateNode(node);
                        }
                    }
                }
                else
                {
                    // A full rebuild of the associated side expands every level again.
                    this.RefreshAssociatedTreeData();
                }
            }
        }

        /// <summary>
        /// Both guards return before the model is called, so Add with nothing checked does nothing
        /// even if the button is enabled.
        /// </summary>
        private void butAddAudioConnection_Click(object sender, EventArgs e)
        {
            TeldaliaTreeList findTreeList = this.GetActiveFindTreeList();
            if (findTreeList == null)
            {
                return;
            }

            if (findTreeList.CheckedItems.Count <= 0)
            {
                return;
            }

            // Only the inputs the model actually added are focused in the associated tree, not
            // everything that was checked.
            List<Device> addedMicList = this.PresentationModel.AddRelatedMics(findTreeList.CheckedItems);
            // Checks are cleared only after the model call, because that call reads CheckedItems.
            findTreeList.ResetCheckedStatus();

            foreach (Device refAudio in addedMicList)
            {
                // Each added input is focused in turn, so the last one in the returned list ends
                // up focused.
                this.GetActiveAssociatedTreeList().FocusNodeByData(refAudio);
            }
        }

        /// <summary>
        /// Mirrors the Add path: guards first, then the model call reading CheckedItems, then the
        /// checks are cleared.
        /// </summary>
        private void butRemoveAudioConnection_Click(object sender, EventArgs e)
        {
            TeldaliaTreeList associatedTreeList = this.GetActiveAssociatedTreeList();
            if (associatedTreeList == null)
            {
                return;
            }

            if (associatedTreeList.CheckedItems.Count <= 0)
            {
                return;
            }

            this.PresentationModel.RemoveRelatedMics(associatedTreeList.CheckedItems);
            associatedTreeList.ResetCheckedStatus();
        }

        private void lookUpFindViews_EditValueChanged(object sender, EventArgs e)
        {
            // ControlDisposing is set in BeforeDisposeComponents before any control is disposed,
            // so a value change during teardown does not rebuild trees.
            if (this.ControlDisposing)
            {
                return;
            }

            // The lookup's value member is Tag, so EditValue holds a TeldaliaViewType and is cast
            // directly.
            this.ChangeFindViewType((TeldaliaViewType)this.lookUpFindViews.EditValue);
        }
        
        private void lookUpAssociatedViews_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            this.ChangeAssociatedViewType((TeldaliaViewType)this.lookUpAssociatedViews.EditValue);
        }

        /// <summary>
        /// Runs when focus leaves the page. Setting e.Cancel keeps the user on the page.
        /// </summary>
        private void PageCameraAudioConnection_Validating(object sender, CancelEventArgs e)
        {
            // No model means nothing has been loaded, so leaving the page is allowed without any
            // prompt.
            if (this.PresentationModel == null)
            {
                return;
            }

            // Customization forms are closed even when there is nothing to save.
            this.GetActiveFindTreeList().DestroyCustomization();
            this.GetActiveAssociatedTreeList().DestroyCustomization();
            if (!this.PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            // When a new item is being added, no question is asked and the result stays No, so
            // pending changes are discarded.
            CustomDialogResult dialogResult = CustomDialogResult.No;
            if (!this.PresentationModel.IsAddingNew)
            {
                dialogResult = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            // Example: Yes with a passing IsSaveOK saves and lets focus leave. Yes with a failing
            // check, or Cancel, sets e.Cancel. No, whether chosen or defaulted, discards the
            // changes.
            switch (dialogResult)
            {
                case CustomDialogResult.Yes:
                    // A failed save check cancels leaving the page, so the invalid data stays
                    // visible for correction.
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        break;
                    }

                    this.SaveChanges();
                    break;
                case CustomDialogResult.No:
                    this.CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Apply runs the same IsSaveOK check as the Validating path. On failure it stops, and the
        /// changes stay pending with Apply still enabled.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        break;
                    }

                    this.SaveChanges();
                    break;
                case PageButton.Cancel:
                    this.CancelChanges();
                    break;
            }
        }
        #region Common UI controller control

        /// <summary>
        /// Highlights the node of the device being configured. Exceptions are logged rather than
        /// thrown, because a throw inside painting would repeat on every redraw.
        /// </summary>
        private void FindTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (this.ControlDisposing)
                {
                    return;
                }

                if (e.Node == null)
                {
                    return;
                }

                TeldaliaTreeList treeList = sender as TeldaliaTreeList;
                ITeldaliaTreeNode nodeData = treeList.GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;

                // Equals decides the match, so a node is coloured whenever its data equals
                // SelectedDevice, in either find tree.
                if (nodeData.Equals(this.PresentationModel.SelectedDevice))
                {
                    e.Appearance.BackColor = Color.DeepSkyBlue;
                }
            }
            catch (Exception error)
            {
                LogWriter.WriteLogEntry(error);
            }
        }

        /// <summary>
        /// Wired to both find trees, and it acts on the active one through GetActiveFindTreeList.
        /// </summary>
        private void FindTreeList_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            TeldaliaTreeList findTreeList = this.GetActiveFindTreeList();
            // A double click links just the clicked node, whether or not other nodes are checked.
            // Checks are cleared afterwards anyway.
            List<Device> addedMicList = this.PresentationModel.AddRelatedMics(new List<ITeldaliaTreeNode> { treeNode });
            findTreeList.ResetCheckedStatus();

            foreach (Device refMic in addedMicList)
            {
                this.GetActiveAssociatedTreeList().FocusNodeByData(refMic);
            }
        }

        /// <summary>
        /// A double click unlinks just the clicked node, whatever else is checked, and then clears
        /// the checks in the active associated tree.
        /// </summary>
        private void AssociatedTreeList_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            TeldaliaTreeList associatedTreeList = this.GetActiveAssociatedTreeList();
            this.PresentationModel.RemoveRelatedMics(new List<ITeldaliaTreeNode> { treeNode });
            associatedTreeList.ResetCheckedStatus();
        }
        #endregion Common UI controller control
        #region Find Associated Speaker
        private void butEditAssociatedSpeaker_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The editor buttons are identified by their tags "Find" and "Clear". An untagged
            // button does nothing.
            string tagName = e.Button.Tag as string;
            switch (tagName)
            {
                case "Find":
                    PopupForm defaultSpeakerPopup = new PopupForm();
                    // A new popup, finder model and finder page are built on each click, so no
                    // search state carries over between searches.
                    PmodFindData pmodFindData = new PmodFindData(this.PresentationModel.ConfigManager.Connection);
                    PageFindNode pageFindNode = new PageFindNode();

                    pmodFindData.DeniedChildNodes.Add(TeldaliaNodeType.IPCamera);
                    pmodFindData.SetViewTypes(new List<FindViewType> { FindViewType.System });
                    pmodFindData.SetFindNodeTypes(new List<TeldaliaNodeType>
                                                      {
                                                          TeldaliaNodeType.AudioOut
                                                      });
                    pmodFindData.SetExcludedNodeTypes(new List<TeldaliaNodeType>
                                                         {
                                                             TeldaliaNodeType.ZoneType
                                                         });
                    // When no speaker is linked yet, the finder opens on the output derived from
                    // the device's parent.
                    if (this.PresentationModel.AssociatedSpeaker == null)
                    {
                        pmodFindData.SetSelectedNode(this.RelatedSpeaker);
                    }
                    else
                    {
                        pmodFindData.SetSelectedNode(this.PresentationModel.AssociatedSpeaker);
                    }

                    pageFindNode.InitConfigPage(pmodFindData);

                    defaultSpeakerPopup.Text = Resources.FindSpeaker;
                    defaultSpeakerPopup.LoadConfigPage(pageFindNode);

                    // The speaker is replaced only on OK. Cancelling the popup leaves the current
                    // link unchanged.
                    if (defaultSpeakerPopup.ShowDialog() == DialogResult.OK)
                    {
                        // SelectedNode is cast with as, so a selection that is not a Device passes
                        // null to SetAssociatedSpeaker.
                        this.PresentationModel.SetAssociatedSpeaker(pmodFindData.SelectedNode as Device);
                    }

                    // Disposal runs on both the OK and the cancel path, after the result has been
                    // read.
                    defaultSpeakerPopup.Dispose();
                    break;
                case "Clear":
                    // Clearing calls the model directly, with no confirmation prompt and no popup.
                    this.PresentationModel.ClearAssociatedSpeaker();
                    break;
            }
        }
        #endregion Find Associated Speaker
        #region Associated Tree Control

        private void AssociatedTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (this.ControlDisposing)
                {
                    return;
                }

                // Columns without a tag, such as the DisplayText columns, are skipped before any
                // record lookup.
                if (e.Column.Tag == null || e.Node == null)
                {
                    return;
                }

                TeldaliaTreeList treeList = sender as TeldaliaTreeList;
                ITeldaliaTreeNode refData = treeList.GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;

                if (refData == null)
                {
                    return;
                }

                // Only the column tagged IsDefault draws the marker. The tag is set on both
                // associated trees in InitializeComponent.
                if (string.Equals(e.Column.Tag as string, "IsDefault"))
                {
                    switch (refData.GetNodeType())
                    {
                        case TeldaliaNodeType.AudioIn:
                            Device device = refData as Device;
                            // Three conditions must hold for the marker: the device has an Audio
                            // record, that record is of input type, and the model reports it as
                            // the default. Example: a linked input without an Audio record gets no
                            // check.
                            if (device.Audio != null && device.Audio.IsAudioInType && this.PresentationModel.IsDefaultMic(device))
                            {
                                // The check icon is centered in the cell. Example: a cell 40
                                // pixels wide and a 16-pixel icon give a left offset of (40 - 16)
                                // / 2 = 12.
                                int iconLeft = e.Bounds.Left + ((e.Bounds.Width - SharedResources.Etc_Check.Width) / 2);
                                // The vertical position uses the same centering, with integer
                                // division. Example: a 21-pixel row and a 16-pixel icon give 5 / 2
                                // = 2.
                                int iconTop = e.Bounds.Top + ((e.Bounds.Height - SharedResources.Etc_Check.Height) / 2);

                                e.Graphics.DrawImage(SharedResources.Etc_Check, iconLeft, iconTop, SharedResources.Etc_Check.Width, SharedResources.Etc_Check.Height);
                            }
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                LogWriter.WriteLogEntry(error);
            }
        }

        /// <summary>
        /// Fires on focus changes in either associated tree, so the default button follows the
        /// focused input. It does nothing during disposal.
        /// </summary>
        private void AssociatedTreeList_TreeNodeSelected(ITeldaliaTreeNode treeNode)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            this.UpdateSetDefaultButton();
        }

        private void butSetDefaultMic_Click(object sender, EventArgs e)
        {
            // The focused record must be a Device. Group nodes fall through without any change.
            Device selectedMic = this.GetActiveAssociatedTreeList().FocusedDataRecord as Device;
            if (selectedMic == null)
            {
                return;
            }

            // The page does not clear the previous default itself; the model handles the switch,
            // and the Refresh below redraws the markers.
            this.PresentationModel.SetDefaultMic(selectedMic);
            // The tree is redrawn so the default marker moves to the newly chosen input.
            this.GetActiveAssociatedTreeList().Refresh();
        }
        #endregion Associated Tree Control

        #region tree system custom group
        private void lstFindSystemCustomGroupView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            TeldaliaBase parentData = e.ParentNodeData as TeldaliaBase;
            // Below the default audio input and output group, the tree's default child nodes are
            // suppressed. Any other parent keeps the default nodes.
            if (parentData == null || parentData.EntityType != EntityType.Group_DefaultAudioInOutGroup)
            {
                return;
            }
            e.UseDefaultNodes = false;
        }

        /// <summary>
        /// Applies the same rule as lstFindSystemCustomGroupView_VirtualTreeGetCustomChildData to
        /// the associated custom group tree: only below the default audio input and output group
        /// are default child nodes suppressed.
        /// </summary>
        private void lstAssociatedSystemCustomGroupView_VirtualTreeGetCustomChildData(object sender, VirtualTreeGetCustomChildDataEventArgs e)
        {
            TeldaliaBase parentData = e.ParentNodeData as TeldaliaBase;
            if (parentData == null || parentData.EntityType != EntityType.Group_DefaultAudioInOutGroup)
            {
                return;
            }
            e.UseDefaultNodes = false;
        }
        #endregion tree system custom group
        /// <summary>
        /// Wired to both find trees. Every check change recomputes all three sign buttons, not only
        /// Add.
        /// </summary>
        private void FindTreeList_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableSignControls();
        }

        /// <summary>
        /// Wired to both associated trees. The Remove button's state depends on these checks.
        /// </summary>
        private void AssociatedTreeList_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableSignControls();
        }
        #endregion Event Handlers

        protected override void Dispose(bool disposing)
        {
            // Must run before the components are disposed, so that model events no longer reach
            // controls that are being destroyed.
            this.BeforeDisposeComponents(disposing);

            // components receives the image collection, the binding source and the resource
            // provider in InitializeComponent. Child controls are disposed by the base through the
            // Controls collection.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies texts and layout from the resources, and wires every tree,
        /// button, lookup and Validating event used above. Both lookups use Tag as value member and
        /// DisplayText as display member, which is why EditValue is cast to TeldaliaViewType.
        /// treeListColumn4 and treeListColumn5 are tagged IsDefault for the default-marker drawing.
        /// The speaker editor is read-only, bound to AssociatedSpeakerFullPath with
        /// OnPropertyChanged updates, and has two buttons with Ctrl+F and Ctrl+C shortcuts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageAssociatedAudios));
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            ResourceImageItem resourceImageItem1 = new ResourceImageItem();
            ResourceImageItem resourceImageItem2 = new ResourceImageItem();
            this.labelControl6 = new LabelControl();
            this.lstFindSystemView = new TeldaliaTreeList();
            this.colDisplayText = new TreeListColumn();
            this.butAddAudioConnection = new SimpleButton();
            this.imageCollection1 = new ImageCollection(this.components);
            this.butRemoveAudioConnection = new SimpleButton();
            this.tableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.lookUpFindViews = new LookUpEdit();
            this.tabControlFind = new XtraTabControl();
            this.tabFindSystemView = new XtraTabPage();
            this.tabFindSystemCustomGroupView = new XtraTabPage();
            this.lstFindSystemCustomGroupView = new TeldaliaTreeList();
            this.treeListColumn2 = new TreeListColumn();
            this.treeListControllerEx1 = new TreeListControllerEx();
            this.tableLayoutPanel2 = new TeldaliaTableLayoutPanel();
            this.tabControlAssociated = new XtraTabControl();
            this.tabAssociatedSystemView = new XtraTabPage();
            this.lstAssociatedSystemView = new TeldaliaTreeList();
            this.treeListColumn1 = new TreeListColumn();
            this.treeListColumn4 = new TreeListColumn();
            this.tabAssociatedSystemCustomGroupView = new XtraTabPage();
            this.lstAssociatedSystemCustomGroupView = new TeldaliaTreeList();
            this.treeListColumn3 = new TreeListColumn();
            this.treeListColumn5 = new TreeListColumn();
            this.lookUpAssociatedViews = new LookUpEdit();
            this.labelControl1 = new LabelControl();
            this.butSetDefaultMic = new SimpleButton();
            this.pageButtons1 = new PageButtons();
            this.tableLayoutPanel3 = new TeldaliaTableLayoutPanel();
            this.panel1 = new Panel();
            this.butEditAssociatedSpeaker = new ButtonEdit();
            this.pmodBindingSource = new BindingSource(this.components);
            this.labelControl2 = new LabelControl();
            this.panContainer = new ConfigPagePanel();
            this.groupControl2 = new GroupControl();
            this.groupControl1 = new GroupControl();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((ISupportInitialize)this.lstFindSystemView).BeginInit();
            ((ISupportInitialize)this.imageCollection1).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.lookUpFindViews.Properties).BeginInit();
            ((ISupportInitialize)this.tabControlFind).BeginInit();
            this.tabControlFind.SuspendLayout();
            this.tabFindSystemView.SuspendLayout();
            this.tabFindSystemCustomGroupView.SuspendLayout();
            ((ISupportInitialize)this.lstFindSystemCustomGroupView).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)this.tabControlAssociated).BeginInit();
            this.tabControlAssociated.SuspendLayout();
            this.tabAssociatedSystemView.SuspendLayout();
            ((ISupportInitialize)this.lstAssociatedSystemView).BeginInit();
            this.tabAssociatedSystemCustomGroupView.SuspendLayout();
            ((ISupportInitialize)this.lstAssociatedSystemCustomGroupView).BeginInit();
            ((ISupportInitialize)this.lookUpAssociatedViews.Properties).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.butEditAssociatedSpeaker.Properties).BeginInit();
            ((ISupportInitialize)this.pmodBindingSource).BeginInit();
            ((ISupportInitialize)this.panContainer).BeginInit();
            this.panContainer.SuspendLayout();
            ((ISupportInitialize)this.groupControl2).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)this.resourceProvider1).BeginInit();
            this.SuspendLayout();

            // labelControl6
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";

            // lstFindSystemView
            this.lstFindSystemView.AllowCopyByDragDrop = false;
            this.lstFindSystemView.CheckboxColumn = null;
            this.lstFindSystemView.Columns.AddRange(new TreeListColumn[] { this.colDisplayText });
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
            this.lstFindSystemView.ReadOnly = false;
            this.lstFindSystemView.UseCustomCellDrawing = false;
            this.lstFindSystemView.UseDefaultImage = true;
            this.lstFindSystemView.UsePreFocus = false;
            this.lstFindSystemView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.FindTreeList_TreeNodeDoubleClicked);
            this.lstFindSystemView.CheckedChanged += new EventHandler(this.FindTreeList_CheckedChanged);
            this.lstFindSystemView.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.FindTreeList_CustomDrawNodeCell);

            // colDisplayText
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.OptionsColumn.AllowMoveToCustomizationForm = false;

            // butAddAudioConnection
            this.butAddAudioConnection.Appearance.Options.UseFont = true;
            this.butAddAudioConnection.ImageIndex = 1;
            this.butAddAudioConnection.ImageList = this.imageCollection1;
            this.butAddAudioConnection.ImageLocation = ImageLocation.MiddleRight;
            resources.ApplyResources(this.butAddAudioConnection, "butAddAudioConnection");
            this.butAddAudioConnection.Name = "butAddAudioConnection";
            this.butAddAudioConnection.Click += new EventHandler(this.butAddAudioConnection_Click);

            // imageCollection1
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");

            // butRemoveAudioConnection
            this.butRemoveAudioConnection.Appearance.Options.UseFont = true;
            this.butRemoveAudioConnection.ImageIndex = 0;
            this.butRemoveAudioConnection.ImageList = this.imageCollection1;
            resources.ApplyResources(this.butRemoveAudioConnection, "butRemoveAudioConnection");
            this.butRemoveAudioConnection.Name = "butRemoveAudioConnection";
            this.butRemoveAudioConnection.Click += new EventHandler(this.butRemoveAudioConnection_Click);

            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lookUpFindViews, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControlFind, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.treeListControllerEx1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // lookUpFindViews
            resources.ApplyResources(this.lookUpFindViews, "lookUpFindViews");
            this.lookUpFindViews.Name = "lookUpFindViews";
            this.lookUpFindViews.Properties.Appearance.BackColor = (Color)resources.GetObject("lookUpFindViews.Properties.Appearance.BackColor");
            this.lookUpFindViews.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpFindViews.Properties.Appearance.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpFindViews.Properties.BorderStyle = BorderStyles.NoBorder;
            this.lookUpFindViews.Properties.Buttons.AddRange(new EditorButton[]
                {
                    new EditorButton((ButtonPredefines)resources.GetObject("lookUpFindViews.Properties.Buttons"))
                });
            this.lookUpFindViews.Properties.Columns.AddRange(new LookUpColumnInfo[]
                {
                    new LookUpColumnInfo(resources.GetString("lookUpFindViews.Properties.Columns"), resources.GetString("lookUpFindViews.Properties.Columns1"))
                });
            this.lookUpFindViews.Properties.DisplayMember = "DisplayText";
            this.lookUpFindViews.Properties.NullText = resources.GetString("lookUpFindViews.Properties.NullText");
            this.lookUpFindViews.Properties.ShowHeader = false;
            this.lookUpFindViews.Properties.ValueMember = "Tag";
            this.lookUpFindViews.EditValueChanged += new EventHandler(this.lookUpFindViews_EditValueChanged);

            // tabControlFind
            resources.ApplyResources(this.tabControlFind, "tabControlFind");
            this.tabControlFind.Name = "tabControlFind";
            this.tabControlFind.SelectedTabPage = this.tabFindSystemView;
            this.tabControlFind.TabPages.AddRange(new XtraTabPage[] { this.tabFindSystemView, this.tabFindSystemCustomGroupView });

            // tabFindSystemView
            this.tabFindSystemView.Controls.Add(this.lstFindSystemView);
            this.tabFindSystemView.Name = "tabFindSystemView";
            resources.ApplyResources(this.tabFindSystemView, "tabFindSystemView");

            // tabFindSystemCustomGroupView
            this.tabFindSystemCustomGroupView.Controls.Add(this.lstFindSystemCustomGroupView);
            this.tabFindSystemCustomGroupView.Name = "tabFindSystemCustomGroupView";
            resources.ApplyResources(this.tabFindSystemCustomGroupView, "tabFindSystemCustomGroupView");

            // lstFindSystemCustomGroupView
            this.lstFindSystemCustomGroupView.AllowCopyByDragDrop = false;
            this.lstFindSystemCustomGroupView.CheckboxColumn = null;
            this.lstFindSystemCustomGroupView.Columns.AddRange(new TreeListColumn[] { this.treeListColumn2 });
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
            this.lstFindSystemCustomGroupView.ReadOnly = false;
            this.lstFindSystemCustomGroupView.UseCustomCellDrawing = false;
            this.lstFindSystemCustomGroupView.UseDefaultImage = true;
            this.lstFindSystemCustomGroupView.UsePreFocus = false;
            this.lstFindSystemCustomGroupView.VirtualTreeGetCustomChildData += new VirtualTreeGetCustomChildDataEventHandler(this.lstFindSystemCustomGroupView_VirtualTreeGetCustomChildData);
            this.lstFindSystemCustomGroupView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.FindTreeList_TreeNodeDoubleClicked);
            this.lstFindSystemCustomGroupView.CheckedChanged += new EventHandler(this.FindTreeList_CheckedChanged);
            this.lstFindSystemCustomGroupView.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.FindTreeList_CustomDrawNodeCell);

            // treeListColumn2
            this.treeListColumn2.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "DisplayText";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;

            // treeListControllerEx1
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";

            // tableLayoutPanel2
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tabControlAssociated, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lookUpAssociatedViews, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.butSetDefaultMic, 0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            // tabControlAssociated
            resources.ApplyResources(this.tabControlAssociated, "tabControlAssociated");
            this.tabControlAssociated.Name = "tabControlAssociated";
            this.tabControlAssociated.SelectedTabPage = this.tabAssociatedSystemView;
            this.tabControlAssociated.TabPages.AddRange(new XtraTabPage[] { this.tabAssociatedSystemView, this.tabAssociatedSystemCustomGroupView });

            // tabAssociatedSystemView
            this.tabAssociatedSystemView.Controls.Add(this.lstAssociatedSystemView);
            this.tabAssociatedSystemView.Name = "tabAssociatedSystemView";
            resources.ApplyResources(this.tabAssociatedSystemView, "tabAssociatedSystemView");

            // lstAssociatedSystemView
            this.lstAssociatedSystemView.AllowCopyByDragDrop = false;
            this.lstAssociatedSystemView.CheckboxColumn = null;
            this.lstAssociatedSystemView.Columns.AddRange(new TreeListColumn[] { this.treeListColumn1, this.treeListColumn4 });
            resources.ApplyResources(this.lstAssociatedSystemView, "lstAssociatedSystemView");
            this.lstAssociatedSystemView.Name = "lstAssociatedSystemView";
            this.lstAssociatedSystemView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstAssociatedSystemView.OptionsBehavior.Editable = false;
            this.lstAssociatedSystemView.OptionsMenu.EnableColumnMenu = false;
            this.lstAssociatedSystemView.OptionsMenu.EnableFooterMenu = false;
            this.lstAssociatedSystemView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAssociatedSystemView.OptionsView.ShowHorzLines = false;
            this.lstAssociatedSystemView.OptionsView.ShowIndicator = false;
            this.lstAssociatedSystemView.OptionsView.ShowVertLines = false;
            this.lstAssociatedSystemView.PopupHandler = null;
            this.lstAssociatedSystemView.ReadOnly = false;
            this.lstAssociatedSystemView.UseCustomCellDrawing = false;
            this.lstAssociatedSystemView.UseDefaultImage = true;
            this.lstAssociatedSystemView.UsePreFocus = false;
            this.lstAssociatedSystemView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeDoubleClicked);
            this.lstAssociatedSystemView.CheckedChanged += new EventHandler(this.AssociatedTreeList_CheckedChanged);
            this.lstAssociatedSystemView.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.AssociatedTreeList_CustomDrawNodeCell);
            this.lstAssociatedSystemView.TreeNodeSelected += new TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeSelected);

            // treeListColumn1
            this.treeListColumn1.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSize = false;

            // treeListColumn4
            this.treeListColumn4.FieldName = "treeListColumn4";
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowFocus = false;
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.AllowSize = false;
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.OptionsColumn.FixedWidth = true;
            this.treeListColumn4.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn4.Tag = "IsDefault";

            // tabAssociatedSystemCustomGroupView
            this.tabAssociatedSystemCustomGroupView.Controls.Add(this.lstAssociatedSystemCustomGroupView);
            this.tabAssociatedSystemCustomGroupView.Name = "tabAssociatedSystemCustomGroupView";
            resources.ApplyResources(this.tabAssociatedSystemCustomGroupView, "tabAssociatedSystemCustomGroupView");

            // lstAssociatedSystemCustomGroupView
            this.lstAssociatedSystemCustomGroupView.AllowCopyByDragDrop = false;
            this.lstAssociatedSystemCustomGroupView.CheckboxColumn = null;
            this.lstAssociatedSystemCustomGroupView.Columns.AddRange(new TreeListColumn[] { this.treeListColumn3, this.treeListColumn5 });
            resources.ApplyResources(this.lstAssociatedSystemCustomGroupView, "lstAssociatedSystemCustomGroupView");
            this.lstAssociatedSystemCustomGroupView.Name = "lstAssociatedSystemCustomGroupView";
            this.lstAssociatedSystemCustomGroupView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstAssociatedSystemCustomGroupView.OptionsBehavior.Editable = false;
            this.lstAssociatedSystemCustomGroupView.OptionsMenu.EnableColumnMenu = false;
            this.lstAssociatedSystemCustomGroupView.OptionsMenu.EnableFooterMenu = false;
            this.lstAssociatedSystemCustomGroupView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowHorzLines = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowIndicator = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowVertLines = false;
            this.lstAssociatedSystemCustomGroupView.PopupHandler = null;
            this.lstAssociatedSystemCustomGroupView.ReadOnly = false;
            this.lstAssociatedSystemCustomGroupView.UseCustomCellDrawing = false;
            this.lstAssociatedSystemCustomGroupView.UseDefaultImage = true;
            this.lstAssociatedSystemCustomGroupView.UsePreFocus = false;
            this.lstAssociatedSystemCustomGroupView.VirtualTreeGetCustomChildData += new VirtualTreeGetCustomChildDataEventHandler(this.lstAssociatedSystemCustomGroupView_VirtualTreeGetCustomChildData);
            this.lstAssociatedSystemCustomGroupView.TreeNodeDoubleClicked += new TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeDoubleClicked);
            this.lstAssociatedSystemCustomGroupView.CheckedChanged += new EventHandler(this.AssociatedTreeList_CheckedChanged);
            this.lstAssociatedSystemCustomGroupView.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.AssociatedTreeList_CustomDrawNodeCell);
            this.lstAssociatedSystemCustomGroupView.TreeNodeSelected += new TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeSelected);

            // treeListColumn3
            this.treeListColumn3.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "DisplayText";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.AllowSize = false;

            // treeListColumn5
            this.treeListColumn5.FieldName = "treeListColumn5";
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.AllowFocus = false;
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn5.OptionsColumn.AllowSize = false;
            this.treeListColumn5.OptionsColumn.AllowSort = false;
            this.treeListColumn5.OptionsColumn.FixedWidth = true;
            this.treeListColumn5.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn5.Tag = "IsDefault";

            // lookUpAssociatedViews
            resources.ApplyResources(this.lookUpAssociatedViews, "lookUpAssociatedViews");
            this.lookUpAssociatedViews.Name = "lookUpAssociatedViews";
            this.lookUpAssociatedViews.Properties.Appearance.BackColor = (Color)resources.GetObject("lookUpAssociatedViews.Properties.Appearance.BackColor");
            this.lookUpAssociatedViews.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpAssociatedViews.Properties.Appearance.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.BorderStyle = BorderStyles.NoBorder;
            this.lookUpAssociatedViews.Properties.Buttons.AddRange(new EditorButton[]
                {
                    new EditorButton((ButtonPredefines)resources.GetObject("lookUpAssociatedViews.Properties.Buttons"))
                });
            this.lookUpAssociatedViews.Properties.Columns.AddRange(new LookUpColumnInfo[]
                {
                    new LookUpColumnInfo(resources.GetString("lookUpAssociatedViews.Properties.Columns"), resources.GetString("lookUpAssociatedViews.Properties.Columns1"))
                });
            this.lookUpAssociatedViews.Properties.DisplayMember = "DisplayText";
            this.lookUpAssociatedViews.Properties.NullText = resources.GetString("lookUpAssociatedViews.Properties.NullText");
            this.lookUpAssociatedViews.Properties.ShowHeader = false;
            this.lookUpAssociatedViews.Properties.ValueMember = "Tag";
            this.lookUpAssociatedViews.EditValueChanged += new EventHandler(this.lookUpAssociatedViews_EditValueChanged);

            // labelControl1
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";

            // butSetDefaultMic
            this.butSetDefaultMic.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.butSetDefaultMic, "butSetDefaultMic");
            this.butSetDefaultMic.Name = "butSetDefaultMic";
            this.butSetDefaultMic.Click += new EventHandler(this.butSetDefaultMic_Click);

            // pageButtons1
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = PageButtonsType.Apply | PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);

            // tableLayoutPanel3
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";

            // panel1
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.butAddAudioConnection);
            this.panel1.Controls.Add(this.butRemoveAudioConnection);
            this.panel1.Name = "panel1";

            // butEditAssociatedSpeaker
            this.butEditAssociatedSpeaker.DataBindings.Add(new Binding("EditValue", this.pmodBindingSource, "AssociatedSpeakerFullPath", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.butEditAssociatedSpeaker, "butEditAssociatedSpeaker");
            this.butEditAssociatedSpeaker.Name = "butEditAssociatedSpeaker";
            this.butEditAssociatedSpeaker.Properties.Appearance.Options.UseFont = true;
            this.butEditAssociatedSpeaker.Properties.AppearanceDisabled.Options.UseFont = true;
            this.butEditAssociatedSpeaker.Properties.AppearanceFocused.Options.UseFont = true;
            this.butEditAssociatedSpeaker.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseFont = true;
            this.butEditAssociatedSpeaker.Properties.Buttons.AddRange(new EditorButton[]
                {
                    new EditorButton(
                        (ButtonPredefines)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons"),
                        resources.GetString("butEditAssociatedSpeaker.Properties.Buttons1"),
                        (int)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons2"),
                        (bool)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons3"),
                        (bool)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons4"),
                        (bool)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons5"),
                        (ImageLocation)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons6"),
                        null,
                        new KeyShortcut(Keys.Control | Keys.F),
                        serializableAppearanceObject1,
                        resources.GetString("butEditAssociatedSpeaker.Properties.Buttons7"),
                        resources.GetString("butEditAssociatedSpeaker.Properties.Buttons8"),
                        null,
                        (bool)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons9")),
                    new EditorButton(
                        (ButtonPredefines)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons10"),
                        resources.GetString("butEditAssociatedSpeaker.Properties.Buttons11"),
                        (int)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons12"),
                        (bool)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons13"),
                        (bool)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons14"),
                        (bool)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons15"),
                        (ImageLocation)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons16"),
                        null,
                        new KeyShortcut(Keys.Control | Keys.C),
                        serializableAppearanceObject2,
                        resources.GetString("butEditAssociatedSpeaker.Properties.Buttons17"),
                        resources.GetString("butEditAssociatedSpeaker.Properties.Buttons18"),
                        null,
                        (bool)resources.GetObject("butEditAssociatedSpeaker.Properties.Buttons19"))
                });
            this.butEditAssociatedSpeaker.Properties.ReadOnly = true;
            this.butEditAssociatedSpeaker.ButtonClick += new ButtonPressedEventHandler(this.butEditAssociatedSpeaker_ButtonClick);

            // pmodBindingSource
            this.pmodBindingSource.DataSource = typeof(PmodAssociatedAudios);

            // labelControl2
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";

            // panContainer
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.groupControl2);
            this.panContainer.Controls.Add(this.groupControl1);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.MaximumSize = new Size(850, 800);
            this.panContainer.Name = "panContainer";

            // groupControl2
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            this.groupControl2.Name = "groupControl2";

            // groupControl1
            this.groupControl1.Controls.Add(this.butEditAssociatedSpeaker);
            this.groupControl1.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";

            // resourceProvider1
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = SharedResources.Etc_Left;
            resourceImageItem1.ResourceType = null;
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = SharedResources.Etc_Right;
            resourceImageItem2.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);

            // PageAssociatedAudios
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.MinimumSize = new Size(856, 579);
            this.Name = "PageAssociatedAudios";
            resources.ApplyResources(this, "$this");
            this.Validating += new CancelEventHandler(this.PageCameraAudioConnection_Validating);
            ((ISupportInitialize)this.lstFindSystemView).EndInit();
            ((ISupportInitialize)this.imageCollection1).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.lookUpFindViews.Properties).EndInit();
            ((ISupportInitialize)this.tabControlFind).EndInit();
            this.tabControlFind.ResumeLayout(false);
            this.tabFindSystemView.ResumeLayout(false);
            this.tabFindSystemCustomGroupView.ResumeLayout(false);
            ((ISupportInitialize)this.lstFindSystemCustomGroupView).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)this.tabControlAssociated).EndInit();
            this.tabControlAssociated.ResumeLayout(false);
            this.tabAssociatedSystemView.ResumeLayout(false);
            ((ISupportInitialize)this.lstAssociatedSystemView).EndInit();
            this.tabAssociatedSystemCustomGroupView.ResumeLayout(false);
            ((ISupportInitialize)this.lstAssociatedSystemCustomGroupView).EndInit();
            ((ISupportInitialize)this.lookUpAssociatedViews.Properties).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.butEditAssociatedSpeaker.Properties).EndInit();
            ((ISupportInitialize)this.pmodBindingSource).EndInit();
            ((ISupportInitialize)this.panContainer).EndInit();
            this.panContainer.ResumeLayout(false);
            ((ISupportInitialize)this.groupControl2).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)this.resourceProvider1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
