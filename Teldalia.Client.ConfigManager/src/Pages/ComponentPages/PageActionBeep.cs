/*
 * Edits one ActionBeep behavior that belongs to an action item. LoadData deserializes the beep
 * from the item, or creates an empty one, subscribes to its change, play and stop events, and
 * binds its beep items to the tree list. The Add and Delete links change the BeepItems collection
 * and serialize the beep back into the item right away. Bound property edits, such as RepeatPlay,
 * go back to the item through the PropertyChanged handler. EnableEditControls recomputes the four
 * links after each edit, focus move or play/stop event, and disposal stops playback and unhooks
 * the beep.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common;
using Teldalia.Common.Actions;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// This class is responsible for adding and playing Beeps.
    /// </summary>
    public class PageActionBeep : ConfigPageBase, IConfigActionPage
    {
        #region Fields
        /// <summary>
        /// Set only by Initialize; while null, LoadData knows the binding source has not yet been
        /// registered.
        /// </summary>
        private DataModel dataModel;
        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// Owner of the serialized beep; every add, delete or property change is serialized back
        /// into this item.
        /// </summary>
        private IActionItem selectedActionItem;
        private ActionType selectedActionType;
        /// <summary>
        /// Beep deserialized from selectedActionItem, or a new empty one; the binding source, tree
        /// list and play links all work on this single instance.
        /// </summary>
        private ActionBeep actionBeepForActionItem;

        /// <summary>
        /// Designer container that owns actionBindingSource; it is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private TeldaliaTreeList lstBeepItems;
        private LinkLabel lnkPlay;
        private LinkLabel lnkDeleteBeep;
        private LinkLabel lnkAddBeep;
        private LabelControl lblBeepCount;
        private CheckEdit chkRepeatPlay;
        private BindingSource actionBindingSource;
        private LinkLabel lnkStopPlay;
        private TipLabelControl tipLabelControl1;
        private TreeListColumn colOctave;
        private TreeListColumn colScaleName;
        private TreeListColumn colDuration;
        private TreeListColumn colDelay;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public PageActionBeep()
        {
            // Only builds the controls; the beep arrives later through LoadData, so the links'
            // enabled state is first set there.
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// This is the currently selected action beep.
        /// </summary>
        private ActionBeep SelectedActionBeep
        {
            get
            {
                // Null until LoadData runs, which is why the Can... checks and click handlers test
                // it for null.
                return actionBeepForActionItem;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Initializes the data source bindings.
        /// </summary>
        private void InitDataBindingSource()
        {
            // Binding the list of actionBeeps to the bindingSource to use as it's datasource.
            SafeSetBindingListToBindingSource(actionBindingSource, new BindingList<ActionBeep> { actionBeepForActionItem });

            // Binding the beep items to the beep item list to use as its datasource and refreshing the list.
            lstBeepItems.DataSource = SelectedActionBeep.BeepItems;
            lstBeepItems.CustomRefreshDataSource(false);
        }

        /// <summary>
        /// Initializes this control.
        /// </summary>
        /// <param name="model"></param>
        private void Initialize(PmodConfigManager model)
        {
            // Reached only on the first LoadData, so the binding source is registered once even
            // when the page is reloaded for another action item.
            dataModel = model.DataModel;
            pmodConfigManager = model;

            // Adds the bindingSource instance to the ConfigMessageDispatcher.
            AddBindingSourceInstance<ActionBeep>(actionBindingSource);

            // Set the label to indicate the maximum number of beep items that can be added.
            lblBeepCount.Text = string.Format("(Maximum: {0})", 10);
        }

        /// <summary>
        /// Uninitializes this control.
        /// </summary>
        private void Uninitialize()
        {
            // Undoes the AddBindingSourceInstance registration made in Initialize.
            RemoveBindingSourceInstance<ActionBeep>();
        }

        /// <summary>
        /// This method is for additional clean up before disposing components.
        /// </summary>
        /// <param name="disposing">A boolean value denoting if disposing is currently happening.</param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Set first so a FocusedNodeChanged raised during teardown skips EnableEditControls.
            ControlDisposing = disposing;

            // A beep still playing is stopped before the page goes away.
            if (SelectedActionBeep != null && SelectedActionBeep.IsPlaying)
                SelectedActionBeep.Stop();

            if (SelectedActionBeep != null)
            {
                // Unhooked so the beep's events no longer call into this page once it is disposed.
                SelectedActionBeep.Played -= ActionBeep_Played;
                SelectedActionBeep.Stopped -= ActionBeep_Stopped;
            }
            
            Uninitialize();
        }

        /// <summary>
        /// Initializes the page data model.
        /// </summary>
        private void InitPageData()
        {
            // Binding must come first because the Can... checks read the beep's items and the tree
            // list's focused node.
            InitDataBindingSource();
            EnableEditControls();
        }

        private bool CanAddBeepItem()
        {
            // The cap of 10 matches the "(Maximum: 10)" label: with 10 items Add is disabled, with
            // 9 it stays enabled; with no beep loaded adding is allowed.
            if (SelectedActionBeep != null && SelectedActionBeep.BeepItems.Count >= 10)
                return false;

            return true;
        }

        private bool CanDeleteBeepItem()
        {
            // With 0 items the result is false whatever the focus; with items but no focused row,
            // the next check returns false.
            if (SelectedActionBeep != null && SelectedActionBeep.BeepItems.Count <= 0)
                return false;

            if (lstBeepItems.FocusedNode == null)
                return false;

            return true;
        }

        private bool CanPlayBeepItems()
        {
            // Example: 3 items and not playing gives true. Play needs IsPlaying false and Stop
            // needs it true, so the two links are never enabled together.
            if (SelectedActionBeep != null && SelectedActionBeep.BeepItems.Count > 0 && !SelectedActionBeep.IsPlaying)
                return true;

            return false;
        }

        private bool CanStopBeepItems()
        {
            if (SelectedActionBeep != null && SelectedActionBeep.IsPlaying)
                return true;

            return false;
        }

        private void EnableEditControls()
        {
            // Add and Delete depend on the item count and focus, Play and Stop on IsPlaying.
            lnkAddBeep.Enabled = CanAddBeepItem();
            lnkDeleteBeep.Enabled = CanDeleteBeepItem();
            lnkPlay.Enabled = CanPlayBeepItems();
            lnkStopPlay.Enabled = CanStopBeepItems();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This method is used to load data.
        /// </summary>
        /// <param name="model">The presentation model.</param>
        /// <param name="actionType">The action type</param>
        /// <param name="actionItem">The action model.</param>
        public void LoadData(PmodConfigManager model, ActionType actionType, IActionItem actionItem)
        {
            // Stored before deserializing because the PropertyChanged handler and the add/delete
            // handlers serialize into this item.
            selectedActionType = actionType;
            selectedActionItem = actionItem;
            // Deserialize Beep Action for Action Item.
            selectedActionItem.DeserializeBehavior(out actionBeepForActionItem);
            
            // When the item holds no beep yet, a new empty ActionBeep is used; it is written to
            // the item only on its first property change, add or delete.
            if (actionBeepForActionItem == null)
                actionBeepForActionItem = new ActionBeep();

            // Subscribed on each call; BeforeDisposeComponents removes only Played and Stopped.
            actionBeepForActionItem.PropertyChanged += actionBeepForActionItem_PropertyChanged;
            actionBeepForActionItem.Played += ActionBeep_Played;
            actionBeepForActionItem.Stopped += ActionBeep_Stopped;

            // If the model has not been initialized, initializes the model.
            if (dataModel == null)
                Initialize(model);

            // Initialize the page with the data model.
            InitPageData();
        }

        void actionBeepForActionItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps the item's serialized copy in step with bound edits, such as the RepeatPlay
            // check box, whose binding updates on each property change.
            selectedActionItem.SerializeBehavior(actionBeepForActionItem);
        }
        #endregion

        #region Events
        /// <summary>
        /// This method adds a beep item to the beep action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkAddBeep_Click(object sender, EventArgs e)
        {
            // Modal popup that hosts PageBeepItem to collect octave, scale, duration and delay.
            PopupForm frmPopup = new PopupForm();

            // Load the beep item page into the popup form.
            PageBeepItem page = new PageBeepItem();
            page.LoadData(pmodConfigManager);
            frmPopup.Text = "Add Beep Item";
            frmPopup.LoadConfigPage(page);
            
            // Only on OK is a BeepItem built from the page's selections; any other result leaves
            // the list unchanged.
            if (frmPopup.ShowDialog() == DialogResult.OK)
            {
                // Create a beep item.
                BeepItem item = new BeepItem();
                item.Octave = page.SelectedOctave;
                item.Scale = page.SelectedMusicalScale;
                item.Duration = page.SelectedDuration;
                item.Delay = page.SelectedDelay;

                // Save the beep items.
                SelectedActionBeep.BeepItems.Add(item);
                // Serialized right after the add so the action item holds the new item.
                selectedActionItem.SerializeBehavior(SelectedActionBeep);

                // Refreshes the data source.
                lstBeepItems.CustomRefreshDataSource(false);

                EnableEditControls();
            }

            // Disposed after either result, since a form shown with ShowDialog is hidden, not
            // disposed, when it closes.
            frmPopup.Dispose();
        }

        /// <summary>
        /// This method begins the playing of this beeps items.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkPlay_Click(object sender, EventArgs e)
        {
            // These guards repeat CanPlayBeepItems, because the click can still arrive while the
            // link's state is stale.
            if (SelectedActionBeep == null)
                return;

            if (SelectedActionBeep.IsPlaying)
                return;

            // If IsPlaying is true after Play, EnableEditControls disables Play and enables Stop;
            // later state changes come through the Played and Stopped handlers.
            SelectedActionBeep.Play();

            EnableEditControls();
        }

        /// <summary>
        /// This method stops the playing of this beeps items.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkStopPlay_Click(object sender, EventArgs e)
        {
            if (SelectedActionBeep == null)
                return;

            // Nothing to stop; the links keep their current state.
            if (!SelectedActionBeep.IsPlaying)
                return;

            // The links are re-evaluated right after stopping, so Play enables and Stop disables.
            SelectedActionBeep.Stop();

            EnableEditControls();
        }

        /// <summary>
        /// This method deletes an Beep Item object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkDeleteBeep_Click(object sender, EventArgs e)
        {
            // Without a focused row there is nothing to delete.
            if (lstBeepItems.FocusedNode == null)
                return;

            // Ensures the object is a beep item.
            object dataRecord = lstBeepItems.GetDataRecordByNode(lstBeepItems.FocusedNode);
            // The record may not be a BeepItem; the cast then gives null and the click does
            // nothing.
            var beepItem = dataRecord as BeepItem;
            if (beepItem == null)
                return;

            // Remove the beep item from the list.
            SelectedActionBeep.BeepItems.Remove(beepItem);
            // Serialized right after the removal, the same way as in lnkAddBeep_Click.
            selectedActionItem.SerializeBehavior(SelectedActionBeep);

            // Refreshes the data source.
            lstBeepItems.CustomRefreshDataSource(false);

            EnableEditControls();
        }

        private void lstBeepItems_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // During disposal controls are being torn down, so the links are not touched.
            if (ControlDisposing)
                return;

            EnableEditControls();
        }

        private void ActionBeep_Played(object sender, EventArgs e)
        {
            // Played may be raised off the UI thread; Invoke reruns this handler on the UI thread
            // and waits, and the return keeps the body from running twice.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(ActionBeep_Played), new object[] { sender, e });
                return;
            }

            EnableEditControls();
        }

        private void ActionBeep_Stopped(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Same marshalling as ActionBeep_Played, so the links are updated only on the UI
                // thread.
                Invoke(new EventHandler(ActionBeep_Stopped), new object[] { sender, e });
                return;
            }

            EnableEditControls();
        }

        private void PageActionBeep_Validated(object sender, EventArgs e)
        {
            // Once the page has been validated, any playback still running is stopped.
            if (SelectedActionBeep != null && SelectedActionBeep.IsPlaying)
                SelectedActionBeep.Stop();
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// This method is overridden to dispose of this objects resources.
        /// </summary>
        /// <param name="disposing">A boolean value denoting if disposing is currently happening.</param>
        protected override void Dispose(bool disposing)
        {
            // Runs before the components are disposed, so the beep can still be stopped and
            // unhooked while the page is intact.
            BeforeDisposeComponents(disposing);

            // components is null if InitializeComponent never created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageActionBeep));
            this.lstBeepItems = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colOctave = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colScaleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDuration = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDelay = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lnkPlay = new System.Windows.Forms.LinkLabel();
            this.lnkDeleteBeep = new System.Windows.Forms.LinkLabel();
            this.lnkAddBeep = new System.Windows.Forms.LinkLabel();
            this.lblBeepCount = new DevExpress.XtraEditors.LabelControl();
            this.chkRepeatPlay = new DevExpress.XtraEditors.CheckEdit();
            this.actionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lnkStopPlay = new System.Windows.Forms.LinkLabel();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstBeepItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRepeatPlay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lstBeepItems
            // 
            this.lstBeepItems.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstBeepItems, "lstBeepItems");
            this.lstBeepItems.CheckboxColumn = null;
            this.lstBeepItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colOctave,
            this.colScaleName,
            this.colDuration,
            this.colDelay});
            this.lstBeepItems.Name = "lstBeepItems";
            this.lstBeepItems.OptionsBehavior.Editable = false;
            this.lstBeepItems.OptionsBehavior.ResizeNodes = false;
            this.lstBeepItems.OptionsMenu.EnableColumnMenu = false;
            this.lstBeepItems.OptionsMenu.EnableFooterMenu = false;
            this.lstBeepItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstBeepItems.OptionsView.ShowFocusedFrame = false;
            this.lstBeepItems.OptionsView.ShowIndicator = false;
            this.lstBeepItems.OptionsView.ShowRoot = false;
            this.lstBeepItems.PopupHandler = null;
            this.lstBeepItems.ReadOnly = false;
            this.lstBeepItems.UseCustomCellDrawing = false;
            this.lstBeepItems.UseDefaultImage = false;
            this.lstBeepItems.UsePreFocus = false;
            this.lstBeepItems.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstBeepItems_FocusedNodeChanged);
            // 
            // colOctave
            // 
            this.colOctave.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colOctave.AppearanceCell.Options.UseFont = true;
            this.colOctave.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colOctave.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colOctave, "colOctave");
            this.colOctave.FieldName = "Octave";
            this.colOctave.Name = "colOctave";
            this.colOctave.OptionsColumn.AllowMove = false;
            this.colOctave.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colOctave.OptionsColumn.AllowSort = false;
            // 
            // colScaleName
            // 
            this.colScaleName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colScaleName.AppearanceCell.Options.UseFont = true;
            this.colScaleName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colScaleName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colScaleName, "colScaleName");
            this.colScaleName.FieldName = "ScaleName";
            this.colScaleName.Name = "colScaleName";
            this.colScaleName.OptionsColumn.AllowMove = false;
            this.colScaleName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colScaleName.OptionsColumn.AllowSort = false;
            // 
            // colDuration
            // 
            this.colDuration.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colDuration.AppearanceCell.Options.UseFont = true;
            this.colDuration.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDuration.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDuration, "colDuration");
            this.colDuration.FieldName = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.OptionsColumn.AllowMove = false;
            this.colDuration.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDuration.OptionsColumn.AllowSort = false;
            // 
            // colDelay
            // 
            this.colDelay.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colDelay.AppearanceCell.Options.UseFont = true;
            this.colDelay.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDelay.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDelay, "colDelay");
            this.colDelay.FieldName = "Delay";
            this.colDelay.Name = "colDelay";
            this.colDelay.OptionsColumn.AllowMove = false;
            this.colDelay.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDelay.OptionsColumn.AllowSort = false;
            // 
            // lnkPlay
            // 
            resources.ApplyResources(this.lnkPlay, "lnkPlay");
            this.lnkPlay.Name = "lnkPlay";
            this.lnkPlay.TabStop = true;
            this.lnkPlay.Click += new System.EventHandler(this.lnkPlay_Click);
            // 
            // lnkDeleteBeep
            // 
            resources.ApplyResources(this.lnkDeleteBeep, "lnkDeleteBeep");
            this.lnkDeleteBeep.Name = "lnkDeleteBeep";
            this.lnkDeleteBeep.TabStop = true;
            this.lnkDeleteBeep.Click += new System.EventHandler(this.lnkDeleteBeep_Click);
            // 
            // lnkAddBeep
            // 
            resources.ApplyResources(this.lnkAddBeep, "lnkAddBeep");
            this.lnkAddBeep.Name = "lnkAddBeep";
            this.lnkAddBeep.TabStop = true;
            this.lnkAddBeep.Click += new System.EventHandler(this.lnkAddBeep_Click);
            // 
            // lblBeepCount
            // 
            resources.ApplyResources(this.lblBeepCount, "lblBeepCount");
            this.lblBeepCount.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblBeepCount.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblBeepCount.Appearance.Options.UseFont = true;
            this.lblBeepCount.Appearance.Options.UseForeColor = true;
            this.lblBeepCount.Appearance.Options.UseTextOptions = true;
            this.lblBeepCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBeepCount.Name = "lblBeepCount";
            // 
            // chkRepeatPlay
            // 
            this.chkRepeatPlay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.actionBindingSource, "RepeatPlay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkRepeatPlay, "chkRepeatPlay");
            this.chkRepeatPlay.Name = "chkRepeatPlay";
            this.chkRepeatPlay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkRepeatPlay.Properties.Appearance.Options.UseFont = true;
            this.chkRepeatPlay.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkRepeatPlay.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkRepeatPlay.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkRepeatPlay.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkRepeatPlay.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkRepeatPlay.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkRepeatPlay.Properties.AutoWidth = true;
            this.chkRepeatPlay.Properties.Caption = resources.GetString("chkRepeatPlay.Properties.Caption");
            // 
            // actionBindingSource
            // 
            this.actionBindingSource.AllowNew = false;
            this.actionBindingSource.DataSource = typeof(Teldalia.Common.Actions.ActionBeep);
            // 
            // lnkStopPlay
            // 
            resources.ApplyResources(this.lnkStopPlay, "lnkStopPlay");
            this.lnkStopPlay.Name = "lnkStopPlay";
            this.lnkStopPlay.TabStop = true;
            this.lnkStopPlay.Click += new System.EventHandler(this.lnkStopPlay_Click);
            // 
            // tipLabelControl1
            // 
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.AutoMultiLine = true;
            this.tipLabelControl1.ForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // PageActionBeep
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tipLabelControl1);
            this.Controls.Add(this.chkRepeatPlay);
            this.Controls.Add(this.lblBeepCount);
            this.Controls.Add(this.lnkDeleteBeep);
            this.Controls.Add(this.lnkAddBeep);
            this.Controls.Add(this.lnkStopPlay);
            this.Controls.Add(this.lnkPlay);
            this.Controls.Add(this.lstBeepItems);
            this.Name = "PageActionBeep";
            resources.ApplyResources(this, "$this");
            this.Validated += new System.EventHandler(this.PageActionBeep_Validated);
            ((System.ComponentModel.ISupportInitialize)(this.lstBeepItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRepeatPlay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Design Properties
        /// <summary>
        /// Explicit IConfigActionPage members forward to the Control base, so code holding the
        /// interface can parent, place and size the page.
        /// </summary>
        System.Windows.Forms.Control IConfigActionPage.Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }

        /// <summary>
        /// Forwards to Control.Location.
        /// </summary>
        System.Drawing.Point IConfigActionPage.Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                base.Location = value;
            }
        }

        /// <summary>
        /// Forwards to Control.Size.
        /// </summary>
        System.Drawing.Size IConfigActionPage.Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }
        #endregion
    }
}
