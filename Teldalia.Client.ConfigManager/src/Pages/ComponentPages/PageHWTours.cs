/*
 * Edits the tours of one device: a tree list bound to the model's tour collection, a navigator
 * that moves between rows and appends them, a check box bound to the model's EnableTour flag, and
 * Apply and Cancel buttons. LoadData creates a PmodTours on its first call and hooks its events,
 * and from then on the model drives the page. A selection change rebinds the data and disables the
 * buttons, an edit enables them, a finished save or cancel disables them again and moves focus,
 * and validation errors are shown on the columns. Row validation gates row focus, navigation and
 * appending, so an invalid tour cannot be left behind. When the page loses focus, Validating asks
 * whether to save, discard or stay.
 */
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;

    using Teldalia.Client.PresentationModel.ConfigManager;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
    using Teldalia.Client.Shared.EventHandlers;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Client.Shared.Interfaces;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Common.Entities;

    using SettingsResources = Teldalia.Client.ConfigManager.Properties.Resources;

    /// <summary>
    /// Settings page that edits the tours of one device: it lists tour number and name, starts or
    /// stops a tour, and toggles tour visibility on the controller.
    /// </summary>
    public class PageHWTours : ConfigPageBase
    {
        #region Construction & Destruction

            /// <summary>
            /// Builds only the designer controls. PresentationModel stays null until LoadData runs,
            /// and the handlers that read it directly depend on that call having been made.
            /// </summary>
            public PageHWTours()
            {
                this.InitializeComponent();
            }

            /// <summary>
            /// Dispose calls this with both true and false. Uninitialize tolerates a null model, so
            /// a page that never loaded data disposes without error.
            /// </summary>
            private void BeforeDisposeComponents(bool disposing)
            {
                // This is set before unhooking so that the focus and editor handlers that fire
                // during teardown return early.
                this.ControlDisposing = disposing;
                this.Uninitialize();
            }

        #endregion Construction & Destruction

        #region Attributes & Properties

            /// <summary>
            /// The value is read from the model each time the base page asks for it and is not
            /// cached, so it changes as soon as edits are made or saved.
            /// </summary>
            protected override bool RecurrenceTabStop
            {
                // The page keeps its tab stop behaviour only while there are unsaved changes.
                get { return PresentationModel.IsUnsavedChanges; }
            }

            /// <summary>
            /// Initialize sets this once, and nothing in this class replaces it afterwards. Every
            /// handler that reacts to the model goes through this instance.
            /// </summary>
            protected PmodTours PresentationModel
            {
                get;
                set;
            }
            #endregion Attributes & Properties

        #region Methods

            /// <summary>
            /// UpdateTours
            /// </summary>
            private void UpdateTours()
            {
                // Initializes the tree list before the data source is assigned.
                lstTours.ForceInitialize();
                // This is the same collection that the navigator's Append handler adds to, so
                // appended tours appear in this list.
                lstTours.DataSource = PresentationModel.CustomTours;
                lstTours.CustomRefreshDataSource(false);
            }

            /// <summary>
            /// Binds the presentation model to the binding source and refreshes the tours
            /// </summary>
            private void InitDataBindingSource()
            {
                // A one-item list wraps the model so that the visibility check box can bind to its
                // EnableTour property.
                this.SafeSetBindingListToBindingSource(pmodBindingSource, new BindingList<PmodTours> { this.PresentationModel });
                // The tours are refreshed after the binding so that the check box and the list
                // show the same loaded model.
                this.UpdateTours();
            }

            /// <summary>
            /// Initialize the presentation model and all associated event handlers
            /// </summary>
            /// <param name="model">The model.</param>
            private void Initialize(PmodConfigManager model)
            {
                // The page keeps only the PmodTours wrapper. The PmodConfigManager argument is
                // passed on and not stored here.
                this.PresentationModel = new PmodTours(model);
                // Uninitialize detaches exactly this set of handlers, so any event added here must
                // also be removed there.
                this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
                this.PresentationModel.SaveChangesFinished += new EventHandler(this.PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished += new EventHandler(this.PresentationModel_CancelChangesFinished);
                this.PresentationModel.CustomToursChanged += new EventHandler(this.PresentationModel_CustomToursChanged);
                this.PresentationModel.EditableDataChanged += new EventHandler(this.PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError += new ValidationErrorHandler(this.PresentationModel_ValidationError);
                this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);

                // Registers the binding source with the base page for the model type.
                this.AddBindingSourceInstance<PmodTours>(pmodBindingSource);
            }

            /// <summary>
            /// To delete all associated events
            /// </summary>
            private void Uninitialize()
            {
                // 主要在于处理各种事件的绑定
                if (this.PresentationModel != null)
                {
                    // Removal with a new delegate works because delegates compare equal by target
                    // and method.
                    this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
                    this.PresentationModel.SaveChangesFinished -= new EventHandler(this.PresentationModel_SaveChangesFinished);
                    this.PresentationModel.CancelChangesFinished -= new EventHandler(this.PresentationModel_CancelChangesFinished);
                    this.PresentationModel.CustomToursChanged -= new EventHandler(this.PresentationModel_CustomToursChanged);
                    this.PresentationModel.EditableDataChanged -= new EventHandler(this.PresentationModel_EditableDataChanged);
                    this.PresentationModel.ValidationError -= new ValidationErrorHandler(this.PresentationModel_ValidationError);
                    this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
                }
            }

            /// <summary>
            /// ChangeButtonStatus
            /// </summary>
            /// <param name="enableApply">if set to <c>true</c> [enable apply].</param>
            /// <param name="enableCancel">if set to <c>true</c> [enable cancel].</param>
            private void ChangeButtonStatus(bool enableApply, bool enableCancel)
            {
                // Model events may arrive off the UI thread, so the call is marshalled before the
                // buttons are touched.
                if (InvokeRequired)
                {
                    // Re-enters this method on the UI thread with the same arguments. Invoke
                    // blocks until that call has finished.
                    var callback = new ChangeButtonCallback(this.ChangeButtonStatus);
                    this.Invoke(callback, enableApply, enableCancel);
                }
                else
                {
                    // The two buttons are switched separately, but every caller in this class
                    // passes the same value for both: false and false after load, save and cancel,
                    // and true and true after an edit.
                    pageButtons1.EnableButton(PageButton.Apply, enableApply);
                    pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
                }
            }

            /// <summary>
            /// data importance of the general function is the data and status of the button are initialized to a state
            /// </summary>
            private void InitPageData()
            {
                this.InitDataBindingSource();
                // Freshly bound data has no pending edits, so Apply and Cancel start disabled.
                this.ChangeButtonStatus(false, false);
            }

            /// <summary>
            /// Delegates to the model only. Button state and focus change later, when the model
            /// raises SaveChangesFinished. Both callers run the model's parameterless IsSaveOK
            /// first.
            /// </summary>
            private void SaveChanges()
            {
                this.PresentationModel.SaveChanges();
            }

            /// <summary>
            /// Discards the model's pending edits. The page reacts in
            /// PresentationModel_CancelChangesFinished.
            /// </summary>
            private void CancelChanges()
            {
                this.PresentationModel.CancelChanges();
            }

            /// <summary>
            /// Checks one tour, unlike the model's parameterless IsSaveOK, which runs before
            /// saving. The focus, navigator and editor-close handlers use this per-row check.
            /// </summary>
            private bool IsSaveOK(Tour tour)
            {
                // Column errors are cleared only on success; a failing check leaves the existing
                // errors in place.
                if (this.PresentationModel.IsSaveOK(tour))
                {
                    this.lstTours.ClearColumnErrors();
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Device and tour type are passed on every call, so one page instance can be reloaded
            /// for another device or tour type without being rebuilt.
            /// </summary>
            public void LoadData(PmodConfigManager model, Device device, TourType tourType)
            {
                // The model and its handlers are created once. On later calls the model argument
                // is ignored and the existing model is reloaded.
                if (this.PresentationModel == null)
                {
                    this.Initialize(model);
                }

                this.PresentationModel.LoadData(tourType, device);
            }

        #endregion Methods

        #region Events

            #region Control Events
            #endregion

            #region Event Handlers
            /// <summary>
            /// Only errors on the tour number and tour name properties are shown, and other
            /// property names are ignored. For example, the list [TourNumber error, TourName error]
            /// marks both columns and leaves column 1 focused.
            /// </summary>
            private void PresentationModel_ValidationError(System.Collections.Generic.List<ValidationError> errorList)
            {
                // Errors from an earlier validation are cleared first. Each match refocuses its
                // column, so the last matching error ends up focused.
                this.lstTours.ClearColumnErrors();
                foreach (ValidationError item in errorList)
                {
                    // Property names are compared as strings against the EntityField member names,
                    // so the model has to report names in that form.
                    if (item.PropertyName == EntityField.Tour_TourNumber.ToString())
                    {
                        // Column 0 is the tour number and column 1 is the name. This relies on the
                        // AddRange order and on AllowMove being false.
                        lstTours.SetColumnError(lstTours.Columns[0], item.ErrorMessage);
                        lstTours.FocusedColumn = lstTours.Columns[0];
                        // PostEditor writes the active editor's value back to the bound record.
                        lstTours.PostEditor();
                    }
                    else if (item.PropertyName == EntityField.Tour_TourName.ToString())
                    {
                        lstTours.SetColumnError(lstTours.Columns[1], item.ErrorMessage);
                        lstTours.FocusedColumn = lstTours.Columns[1];
                        lstTours.PostEditor();
                    }
                }
            }

            private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
            {
                if (this.InvokeRequired)
                {
                    // Re-enters this handler on the UI thread.
                    this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), sender, e);
                }
                else
                {
                    this.ChangeButtonStatus(false, false);

                    this.Focus();
                    // Apply and Cancel have just been disabled, so focus moves to the next tab
                    // stop after the buttons, wrapping around.
                    this.SelectNextControl(this.pageButtons1, true, true, true, true);
                }
            }

            /// <summary>
            /// Mirrors the save handler: it marshals the same way, disables both buttons and moves
            /// focus past the page buttons.
            /// </summary>
            private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), sender, e);
                }
                else
                {
                    this.ChangeButtonStatus(false, false);

                    this.Focus();
                    this.SelectNextControl(this.pageButtons1, true, true, true, true);
                }
            }

            /// <summary>
            /// Rebinds only the tree list and not the binding source, so the visibility check box
            /// keeps its current binding.
            /// </summary>
            private void PresentationModel_CustomToursChanged(object sender, EventArgs e)
            {
                this.UpdateTours();
            }

            private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
            {
                // Only the first message is shown, and the list must not be empty.
                e.Messages[0].ShowMessageBox(this);
            }

            /// <summary>
            /// Treats the newly selected object as freshly loaded data: it rebinds the list and
            /// check box and resets Apply and Cancel.
            /// </summary>
            private void PresentationModel_SelectedObjectChanged(object selectedObject)
            {
                this.InitPageData();
            }

            private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
            {
                // Any edit makes both saving and discarding available.
                this.ChangeButtonStatus(true, true);
            }

            private void PageHWTours_Validating(object sender, CancelEventArgs e)
            {
                // There is nothing to ask when no data has been loaded or nothing has changed.
                if (this.PresentationModel==null || !this.PresentationModel.IsUnsavedChanges)
                    return;

                CustomDialogResult dialogResult = CustomDialogResult.No;
                // While a new tour is being added no prompt is shown. The result stays No, so
                // pending changes are cancelled.
                if (!this.PresentationModel.IsAddingNew) // save changes
                    dialogResult = CustomMessageBox.Show(
                                        SettingsResources.ChangedPropertySaveIt,
                                        SettingsResources.MsgTitleSave,
                                        MessageBoxButtons.YesNoCancel,
                                        MessageBoxIcon.Question);
                // Yes saves only after the whole model validates, No discards the changes, and
                // Cancel keeps focus on the page. Any other result falls through, which leaves the
                // changes pending and lets validation pass.
                switch (dialogResult)
                {
                    case CustomDialogResult.Yes:
                        if (this.PresentationModel.IsSaveOK() == false)
                        {
                            // Keeps focus on the page so that the invalid entries can be
                            // corrected.
                            e.Cancel = true;
                            return;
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
            /// Other button types are ignored. A failed check on Apply leaves the page unchanged
            /// and the edits pending.
            /// </summary>
            private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
            {
                switch (e.ClickedButtonType)
                {
                    case PageButton.Apply:
                        // Nothing is saved unless all tours validate.
                        if (this.PresentationModel.IsSaveOK() == false)
                        {
                            return;
                        }
                        this.SaveChanges();
                        break;
                    case PageButton.Cancel:
                        this.CancelChanges();
                        break;
                }
            }

            private void lstTours_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
            {
                // During teardown the handler returns without deciding, so no validation runs
                // against a list that is being disposed.
                if (this.ControlDisposing == true)
                {
                    return;
                }

                // On the first focus there is no previous row to validate.
                if (e.OldNode == null)
                {
                    e.CanFocus = true;
                    return;
                }

                // A node whose record is not a Tour never blocks the move.
                var item = lstTours.GetDataRecordByNode(e.OldNode) as Tour;
                if (item == null)
                {
                    e.CanFocus = true;
                    return;
                }

                // Focus cannot leave a row whose data fails validation, which keeps an invalid
                // tour in view until it is corrected.
                e.CanFocus = IsSaveOK(item);
            }

            private void controlNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
            {
                switch (e.Button.ButtonType)
                {
                    case NavigatorButtonType.Append:
                        var newItem = lstTours.FocusedDataRecord as Tour;
                        if (newItem == null)
                        {
                            return;
                        }

                        // The navigator's own append is suppressed, and a new tour is added
                        // through the model only when the focused row validates. On an empty list
                        // there is no focused record, so the navigator's default handling still
                        // runs.
                        e.Handled = true;
                        if (!IsSaveOK(newItem))
                        {
                            return;
                        }

                        // AutoFocusNewNode is set in InitializeComponent, so the tree list focuses
                        // the node created for the new tour.
                        PresentationModel.CustomTours.AddNew();

                        break;

                    // Only the movement buttons are checked here. Other navigator buttons, such as
                    // Remove or Edit, keep their default handling.
                    case NavigatorButtonType.First:
                    case NavigatorButtonType.PrevPage:
                    case NavigatorButtonType.Prev:
                    case NavigatorButtonType.Next:
                    case NavigatorButtonType.NextPage:
                    case NavigatorButtonType.Last:
                        // With no focused tour the handler returns without setting Handled, and
                        // the navigator moves normally.
                        var item = lstTours.FocusedDataRecord as Tour;
                        if (item == null)
                        {
                            return;
                        }

                        if (!IsSaveOK(item))
                        {
                            // Navigation is blocked only while the focused row fails validation; a
                            // valid row lets the navigator move on.
                            e.Handled = true;
                        }

                        break;
                }
            }

            private void lstTours_HiddenEditor(object sender, EventArgs e)
            {
                if (this.ControlDisposing == true)
                {
                    return;
                }

                var item = lstTours.FocusedDataRecord as Tour;
                if (item == null)
                {
                    return;
                }

                // The result is not used. The call refreshes the row's validation state when an
                // editor closes.
                this.IsSaveOK(item);
            }

            /// <summary>
            /// Called by the repository item's own ButtonClick and also directly from
            /// lstTours_MouseUp. Either way it reads the active editor and the focused record, not
            /// the sender.
            /// </summary>
            private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
            {
                // A click that arrives with no button editor open does nothing.
                var editor = lstTours.ActiveEditor as ButtonEdit;
                if (editor == null)
                {
                    return;
                }

                // Unknown tags, including a null tag, match no case and do nothing.
                var tagString = (string)e.Button.Tag;
                var item = lstTours.FocusedDataRecord as Tour;
                if (item == null)
                {
                    return;
                }

                // Only the focused tour's number is passed to the model, and its other fields are
                // not used.
                switch (tagString)
                {
                    case "TourStart":
                        this.PresentationModel.TourStart(item.TourNumber);

                        break;
                    case "TourStop":
                        this.PresentationModel.TourStop(item.TourNumber);

                        break;
                }
            }

            private void lstTours_MouseUp(object sender, MouseEventArgs e)
            {
                // The handler is attached only to lstTours in InitializeComponent, so the cast
                // yields that tree list.
                var edit = (sender as TreeList);
                // e.Location is in tree list client coordinates, which is the space CalcHitInfo
                // expects.
                var info = edit.CalcHitInfo(e.Location);
                // Only clicks on a row within the start/stop button column are handled here.
                if (info.Node != null && info.Column != null && info.Column.ColumnEdit == this.repositoryItemButtonEdit1)
                {
                    var buttonEdit = edit.ActiveEditor as ButtonEdit;

                    if (buttonEdit == null)
                    {
                        // Opens the editor first so that its button layout exists to hit-test
                        // against.
                        edit.ShowEditor();
                    }

                    // Read again because ShowEditor may just have created the editor.
                    buttonEdit = edit.ActiveEditor as ButtonEdit;
                    if (buttonEdit == null)
                    {
                        return;
                    }

                    var hi = buttonEdit.GetViewInfo() as ButtonEditViewInfo;
                    if (hi == null)
                    {
                        return;
                    }

                    // The hit point is in tree list coordinates, but the button layout is in
                    // editor coordinates, so the point is converted through screen coordinates.
                    var pt = edit.PointToScreen(new Point(e.X, e.Y));
                    pt = buttonEdit.PointToClient(pt);
                    // A point outside every button gives null, and the click is then left alone.
                    var bi = hi.ButtonInfoByPoint(pt);

                    if (bi != null)
                    {
                        // The tree list opens editors only on a second click, so a first click on
                        // the camera controls cell would only open the editor. This forwards the
                        // click to the button under the cursor so that one click starts or stops
                        // the tour.
                        this.repositoryItemButtonEdit1_ButtonClick(buttonEdit, new ButtonPressedEventArgs(bi.Button));
                    }
                }
            }
            #endregion
        #endregion Events
        protected override void Dispose(bool disposing)
        {
            // Model events are unhooked before the child components are disposed.
            this.BeforeDisposeComponents(disposing);
            // components holds the binding source and the image collection, which were created
            // with it as their container, so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Lays out the navigator panel, holding the check box and navigator, above the tree list
        /// in a two-row table, with the page buttons outside it. Text, sizes and editor buttons
        /// come from the resource file. The tour number editor accepts whole numbers from 1 to
        /// 60000 with at most 5 characters, and names are limited to 100 characters. The check box
        /// updates EnableTour on each property change. The binding source starts with the PmodTours
        /// type as its schema, which InitDataBindingSource replaces with a one-item list. All
        /// control event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageHWTours));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panNavigator = new DevExpress.XtraEditors.PanelControl();
            this.chkVisibleOnController = new DevExpress.XtraEditors.CheckEdit();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.controlNavigator1 = new DevExpress.XtraEditors.ControlNavigator();
            this.lstTours = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemSpinEditNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCameraControls = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panNavigator)).BeginInit();
            this.panNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkVisibleOnController.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panNavigator, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lstTours, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // panNavigator
            // 
            resources.ApplyResources(this.panNavigator, "panNavigator");
            this.panNavigator.Appearance.Options.UseFont = true;
            this.panNavigator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panNavigator.Controls.Add(this.chkVisibleOnController);
            this.panNavigator.Controls.Add(this.controlNavigator1);
            this.panNavigator.Name = "panNavigator";
            // 
            // chkVisibleOnController
            // 
            this.chkVisibleOnController.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableTour", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkVisibleOnController, "chkVisibleOnController");
            this.chkVisibleOnController.Name = "chkVisibleOnController";
            this.chkVisibleOnController.Properties.Appearance.Options.UseFont = true;
            this.chkVisibleOnController.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkVisibleOnController.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkVisibleOnController.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkVisibleOnController.Properties.Caption = resources.GetString("chkVisibleOnController.Properties.Caption");
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.AllowNew = false;
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodTours);
            // 
            // controlNavigator1
            // 
            resources.ApplyResources(this.controlNavigator1, "controlNavigator1");
            this.controlNavigator1.Name = "controlNavigator1";
            this.controlNavigator1.NavigatableControl = this.lstTours;
            this.controlNavigator1.ShowToolTips = true;
            this.controlNavigator1.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.controlNavigator1_ButtonClick);
            // 
            // lstTours
            // 
            this.lstTours.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstTours, "lstTours");
            this.lstTours.CheckboxColumn = null;
            this.lstTours.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colName,
            this.colCameraControls});
            this.lstTours.Name = "lstTours";
            this.lstTours.OptionsBehavior.AutoFocusNewNode = true;
            this.lstTours.OptionsBehavior.ImmediateEditor = false;
            this.lstTours.OptionsMenu.EnableColumnMenu = false;
            this.lstTours.OptionsMenu.EnableFooterMenu = false;
            this.lstTours.OptionsSelection.MultiSelect = true;
            this.lstTours.OptionsView.ShowIndicator = false;
            this.lstTours.OptionsView.ShowRoot = false;
            this.lstTours.PopupHandler = null;
            this.lstTours.ReadOnly = true;
            this.lstTours.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repItemTextEditName,
            this.repItemSpinEditNo});
            this.lstTours.UseCustomCellDrawing = false;
            this.lstTours.UseDefaultImage = false;
            this.lstTours.UsePreFocus = false;
            this.lstTours.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTours_MouseUp);
            this.lstTours.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstTours_BeforeFocusNode);
            this.lstTours.HiddenEditor += new System.EventHandler(this.lstTours_HiddenEditor);
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseFont = true;
            this.colNumber.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colNumber.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.ColumnEdit = this.repItemSpinEditNo;
            this.colNumber.FieldName = "TourNumber";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colNumber.OptionsColumn.AllowSize = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemSpinEditNo
            // 
            this.repItemSpinEditNo.Appearance.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceFocused.Options.UseFont = true;
            this.repItemSpinEditNo.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemSpinEditNo, "repItemSpinEditNo");
            this.repItemSpinEditNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditNo.IsFloatValue = false;
            this.repItemSpinEditNo.Mask.EditMask = resources.GetString("repItemSpinEditNo.Mask.EditMask");
            this.repItemSpinEditNo.MaxLength = 5;
            this.repItemSpinEditNo.MaxValue = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.repItemSpinEditNo.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repItemSpinEditNo.Name = "repItemSpinEditNo";
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseFont = true;
            this.colName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colName, "colName");
            this.colName.ColumnEdit = this.repItemTextEditName;
            this.colName.FieldName = "TourName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.AllowSize = false;
            // 
            // repItemTextEditName
            // 
            this.repItemTextEditName.Appearance.Options.UseFont = true;
            this.repItemTextEditName.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditName.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditName.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditName, "repItemTextEditName");
            this.repItemTextEditName.MaxLength = 100;
            this.repItemTextEditName.Name = "repItemTextEditName";
            // 
            // colCameraControls
            // 
            this.colCameraControls.AppearanceCell.Options.UseFont = true;
            this.colCameraControls.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colCameraControls.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colCameraControls, "colCameraControls");
            this.colCameraControls.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colCameraControls.FieldName = "Camera Controls";
            this.colCameraControls.Name = "colCameraControls";
            this.colCameraControls.OptionsColumn.AllowMove = false;
            this.colCameraControls.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCameraControls.OptionsColumn.AllowSize = false;
            this.colCameraControls.OptionsColumn.AllowSort = false;
            this.colCameraControls.OptionsColumn.FixedWidth = true;
            this.colCameraControls.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseFont = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons7"), resources.GetString("repositoryItemButtonEdit1.Buttons8")),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons9"))), resources.GetString("repositoryItemButtonEdit1.Buttons10"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons11"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons12"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons13"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons15"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryItemButtonEdit1.Buttons16"), resources.GetString("repositoryItemButtonEdit1.Buttons17"))});
            this.repositoryItemButtonEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // PageHWTours
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Name = "PageHWTours";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageHWTours_Validating);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panNavigator)).EndInit();
            this.panNavigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkVisibleOnController.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container for the non-visual components that are disposed together in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.PanelControl panNavigator;
        /// <summary>
        /// Its columns are added in the fixed order number, name, camera controls.
        /// PresentationModel_ValidationError indexes the first two by position.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstTours;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCameraControls;
        /// <summary>
        /// Editor of the camera controls column. lstTours_MouseUp compares each column's editor
        /// with this instance to detect clicks on it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.ControlNavigator controlNavigator1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Bound to the model's EnableTour through pmodBindingSource.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkVisibleOnController;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditNo;
        /// <summary>
        /// Holds the one-item list that wraps the page's model once InitDataBindingSource has run.
        /// </summary>
        private System.Windows.Forms.BindingSource pmodBindingSource;
    }
}
