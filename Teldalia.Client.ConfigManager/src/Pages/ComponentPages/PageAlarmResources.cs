/*
 * Binds a settings page to a PmodResource model that holds the editable texts of four kinds of
 * alarm items, each shown in its own tree list. LoadData creates the model on first use and
 * subscribes the page to its events. From then on the model drives the page: SelectedObjectChanged
 * rebinds the lists and sets which columns are visible, and EditableDataChanged,
 * SaveChangesFinished and CancelChangesFinished switch Apply and Cancel on or off. User input
 * flows back the other way. The Add and Remove buttons, the language lookup, Apply/Cancel and
 * leaving the page with pending edits all call into the model. Dispose sets ControlDisposing
 * before the model is released, so focus, language and validation handlers return early during
 * teardown.
 */
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages {
    using System;
    using Teldalia.Client.ConfigManager;
    using Teldalia.Client.ConfigManager.Properties;
    using Teldalia.Client.PresentationModel.ConfigManager;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Common.Client;
    using Teldalia.Common.Entities;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Data;

    /// <summary>
    /// Settings page that lists the texts of alarm categories, priorities, statuses and actions
    /// taken, with a second column for the selected target language. Categories and actions taken
    /// can be added or removed, and edits are kept in a PmodResource until Apply or Cancel.
    /// </summary>
    public class PageAlarmResources : ConfigPageBase, IConfigPage {
        /// <summary>
        /// Null until the first LoadData call. RecurrenceTabStop and the Validating handler check
        /// for that, but the button, language and column-visibility members dereference it
        /// directly.
        /// </summary>
        private PmodResource pmodResource;
        /// <summary>
        /// Dispose releases this container only when disposing is true and the field is not null.
        /// </summary>
        private IContainer components;
        private TeldaliaTreeList lstCategoryResources;
        private TreeListColumn colResourceName;
        private TreeListColumn colResourceText;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox1;
        private PageButtons pageButtons1;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox2;
        private TeldaliaTreeList lstPriorityResources;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox3;
        private TeldaliaTreeList lstStatusResources;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox4;
        private TeldaliaTreeList lstActionTakenResources;
        private TreeListColumn colActionTakenName;
        private TreeListColumn colActionTakenResource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblCurrentLanguage;
        private DevExpress.XtraEditors.LabelControl lblTargetLanguage;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        private RepositoryItemTextEdit repItemCategoryTarget;
        private RepositoryItemTextEdit repItemCategorySource;
        private RepositoryItemTextEdit repItemPrioritySource;
        private RepositoryItemTextEdit repItemPriorityTarget;
        private RepositoryItemTextEdit repItemStatusSource;
        private RepositoryItemTextEdit repItemStatusTarget;
        private RepositoryItemTextEdit repItemActionTakenSource;
        private RepositoryItemTextEdit repItemActionTakenTarget;
        private TreeListColumn colGroupName;
        private RepositoryItemTextEdit repItemCategoryGroupName;
        private TreeListColumn colActionTakenType;
        private RepositoryItemComboBox repItemActionTakenType;
        private DevExpress.XtraEditors.LookUpEdit lookUpLanguages;
        private DevExpress.XtraEditors.ButtonEdit butEditCategory;
        private DevExpress.XtraEditors.ButtonEdit butEditActionTaken;
        private ConfigPagePanel configPagePanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;

        /// <summary>
        /// Only builds the controls. No model exists until LoadData runs, so until then the lists
        /// have no data source.
        /// </summary>
        public PageAlarmResources() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The setter is used only by Initialize. Every other member reads the model through this
        /// property.
        /// </summary>
        protected PmodResource PresentationModel {
            get {
                return this.pmodResource;
            }
            set {
                this.pmodResource = value;
            }
        }

        /// <summary>
        /// While the model holds unsaved changes the page keeps the tab stop. Before a model
        /// exists, the base behaviour applies.
        /// </summary>
        protected override bool RecurrenceTabStop {
            get {
                if (this.PresentationModel == null) {
                    return base.RecurrenceTabStop;
                }
                return this.PresentationModel.IsUnsavedChanges;
            }
        }

        /// <summary>
        /// Called from the SelectedObjectChanged handler. Each DataSource assignment replaces the
        /// bound collection, and the RefreshDataSource call right after it makes that list rebuild
        /// its nodes from the new collection.
        /// </summary>
        private void InitDataBindingSource() {
            // Each list gets its own item collection from the model, filtered by node type.
            this.lstCategoryResources.DataSource = this.PresentationModel.GetResourceItems(TeldaliaNodeType.AlarmCategory);
            this.lstCategoryResources.RefreshDataSource();
            this.lstPriorityResources.DataSource = this.PresentationModel.GetResourceItems(TeldaliaNodeType.AlarmPriority);
            this.lstPriorityResources.RefreshDataSource();
            this.lstStatusResources.DataSource = this.PresentationModel.GetResourceItems(TeldaliaNodeType.AlarmStatus);
            this.lstStatusResources.RefreshDataSource();
            this.lstActionTakenResources.DataSource = this.PresentationModel.GetResourceItems(TeldaliaNodeType.ActionTaken);
            this.lstActionTakenResources.RefreshDataSource();
            // OtherLanguages supplies the lookup rows and LanguageName is the text shown for each.
            // With no ValueMember set, EditValue holds the row object itself, which is why the
            // change handler casts it to Language. Setting EditValue here can raise
            // lookUpLanguages_EditValueChanged, which writes the same language back to the model.
            this.lookUpLanguages.Properties.DataSource = this.PresentationModel.OtherLanguages;
            this.lookUpLanguages.EditValue = this.PresentationModel.SelectedLanguage;
        }

        /// <summary>
        /// Creates the page's single model and attaches seven handlers to it. LoadData calls this
        /// only while PresentationModel is null, so the handlers are attached once per page.
        /// </summary>
        private void Initialize(PmodConfigManager model) {
            this.PresentationModel = new PmodResource(model);
            this.PresentationModel.SelectedObjectChanged += new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
            this.PresentationModel.ValidationError += new Teldalia.Client.Shared.EventHandlers.ValidationErrorHandler(this.PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesFinished += new EventHandler(this.PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(this.PresentationModel_CancelChangesFinished);
            this.PresentationModel.SelectedLanguageChanged += new EventHandler(this.PresentationModel_SelectedLanguageChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(this.PresentationModel_EditableDataChanged);
            this.PresentationModel.MessageRaised += new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
        }

        /// <summary>
        /// Reached only from Dispose through BeforeDisposeComponents. It detaches handlers and then
        /// disposes the model that Initialize created. It does nothing when LoadData never ran.
        /// </summary>
        private void Uninitialize() {
            if (this.PresentationModel != null) {
                this.PresentationModel.SelectedObjectChanged -= new Teldalia.Client.Shared.EventHandlers.ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
                this.PresentationModel.ValidationError -= new Teldalia.Client.Shared.EventHandlers.ValidationErrorHandler(this.PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(this.PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(this.PresentationModel_CancelChangesFinished);
                this.PresentationModel.EditableDataChanged -= new EventHandler(this.PresentationModel_EditableDataChanged);
                this.PresentationModel.MessageRaised -= new Teldalia.Client.Shared.EventHandlers.MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
                this.PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// ControlDisposing is set before the model is detached, so handlers that check it return
        /// early during teardown.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing) {
            base.ControlDisposing = disposing;
            this.Uninitialize();
        }

        private void ChangeButtonStatus(bool enableApply, bool enableCancel) {
            // Model events may be raised off the UI thread. The call is re-dispatched through
            // Invoke so the buttons are only touched on the thread that owns them.
            if (base.InvokeRequired) {
                // The delegate points back to this same method, so the marshalled call enters the
                // else branch on the UI thread. Invoke blocks the calling thread until that call
                // returns.
                ChangeButtonCallback method = new ChangeButtonCallback(this.ChangeButtonStatus);
                base.Invoke(method, new object[] { enableApply, enableCancel });
            }
            else {
                // The first argument controls Apply and the second controls Cancel. Every caller
                // in this page passes the same value for both.
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Callers in this page run IsSaveOK first and skip this call when it returns false.
        /// </summary>
        private void SaveChanges() {
            this.PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Called from the Cancel page button, and from the Validating handler when the user
        /// answers No or when no prompt was shown because a new item is being added.
        /// </summary>
        private void CancelChanges() {
            this.PresentationModel.CancelChanges();
        }

        #region XtraForm Code

        /// <summary>
        /// Buttons are matched by their Tag text, the same strings the click handlers switch on.
        /// Returns null when no button carries that tag.
        /// </summary>
        private DevExpress.XtraEditors.Controls.EditorButton FindEditorButton(DevExpress.XtraEditors.ButtonEdit buttonEdit, string findText) {
            // A button whose Tag is not a string becomes null through the cast and never matches.
            foreach (DevExpress.XtraEditors.Controls.EditorButton editBtn in buttonEdit.Properties.Buttons) {
                string tagStr = editBtn.Tag as string;
                if (tagStr == findText)
                    return editBtn;
            }
            return null;
        }

        /// <summary>
        /// Remove is enabled only while the matching list has a focused row. Add is never changed
        /// here.
        /// </summary>
        private void UpdateEditControls() {
            // The priority and status lists have no edit buttons, so only these two lists are
            // checked. Each button list must contain a button tagged Remove, because the result of
            // FindEditorButton is used without a null check.
            if (lstCategoryResources.FocusedNode == null)
                this.FindEditorButton(this.butEditCategory, "Remove").Enabled = false;
            else
                this.FindEditorButton(this.butEditCategory, "Remove").Enabled = true;
            if (lstActionTakenResources.FocusedNode == null)
                this.FindEditorButton(this.butEditActionTaken, "Remove").Enabled = false;
            else
                this.FindEditorButton(this.butEditActionTaken, "Remove").Enabled = true;
        }

        /// <summary>
        /// When refreshData is true, the lists rebind to their data sources. When false, the lists
        /// only repaint, which is enough after a language switch because the same items stay bound.
        /// Column visibility is re-evaluated on every call.
        /// </summary>
        private void RefreshResources(bool refreshData) {
            if (refreshData) {
                lstCategoryResources.RefreshDataSource();
                lstPriorityResources.RefreshDataSource();
                lstStatusResources.RefreshDataSource();
                lstActionTakenResources.RefreshDataSource();
            }
            else {
                lstCategoryResources.Refresh();
                lstPriorityResources.Refresh();
                lstStatusResources.Refresh();
                lstActionTakenResources.Refresh();
            }

            // Both properties read the model's settings and capability, so this method needs
            // PresentationModel to be set. Every caller is a model event handler, so that holds.
            colGroupName.Visible = this.UseCategoryGroupName;
            colActionTakenType.Visible = this.UseActionTakenType;
        }

        /// <summary>
        /// The model is created and subscribed only on the first call. Later calls reuse it and
        /// just reload.
        /// </summary>
        public void LoadData(PmodConfigManager model) {
            // Load returns nothing. The page changes only when the model raises the events
            // subscribed in Initialize.
            if (this.PresentationModel == null)
                this.Initialize(model);

            this.PresentationModel.Load();
        }

        /// <summary>
        /// Package-type systems never show the group name column, whatever the capability reports.
        /// </summary>
        private bool UseCategoryGroupName {
            get {
                if (this.PresentationModel.DataModel.SystemSettings.General_IsPackageType)
                    return false;
                // Example: if General_IsPackageType is false and the capability reports true,
                // colGroupName is shown. If either check fails, the column is hidden the next time
                // RefreshResources runs.
                return this.PresentationModel.Capability.IsSupportAlarmCategoryGroupName;
            }
        }

        /// <summary>
        /// Package-type systems never show the action type column, whatever the capability reports.
        /// </summary>
        private bool UseActionTakenType {
            get {
                if (this.PresentationModel.DataModel.SystemSettings.General_IsPackageType)
                    return false;
                return this.PresentationModel.Capability.IsSupportActionTakenType;
            }
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Reached when the model announces a new SelectedLanguage, for instance after
        /// lookUpLanguages_EditValueChanged assigns one. The items stay bound, so only a repaint is
        /// requested.
        /// </summary>
        private void PresentationModel_SelectedLanguageChanged(object sender, EventArgs e) {
            this.RefreshResources(false);
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e) {
            // The handler marshals itself onto the UI thread and returns, so the body runs exactly
            // once, on that thread.
            if (base.InvokeRequired) {
                base.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // A save commits any open edits before the binding sources are reset. The cancel
            // handler discards them instead. The lists are then rebound from the model and both
            // buttons are disabled, because nothing is pending.
            this.EndEditBindingSources();
            this.ResetEditBindingSources();

            // Passing true rebinds all four lists and also re-evaluates the group name and type
            // column visibility.
            this.RefreshResources(true);

            // ChangeButtonStatus can marshal on its own, but by this point the handler is already
            // running on the UI thread, so the call goes straight to the buttons.
            this.ChangeButtonStatus(false, false);
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e) {
            // Uses the same Invoke-and-return pattern as PresentationModel_SaveChangesFinished.
            if (base.InvokeRequired) {
                base.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            this.CancelEditBindingSources();
            this.ResetEditBindingSources();

            this.RefreshResources(true);

            this.ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Any edit in the model enables both Apply and Cancel.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e) {
            // ChangeButtonStatus marshals to the UI thread itself, so this handler works whichever
            // thread raises the event.
            this.ChangeButtonStatus(true, true);
        }

        private void PresentationModel_MessageRaised(object sender, Teldalia.Client.Shared.EventHandlers.MessageRaisedEventArgs e) {
            // Only the first message of the list is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// This rebinds all four lists and the language lookup from the model. The target-language
        /// label, lookup and second text column are shown only when the model supports more than
        /// one language.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject) {
            this.InitDataBindingSource();

            // Example: with a single language SupportMultiLanguage is false. The target label, the
            // lookup and all four OtherResourceText columns are then hidden, and each list keeps
            // only its CurrentResourceText column plus any optional column.
            lblTargetLanguage.Visible = PresentationModel.SupportMultiLanguage;
            lookUpLanguages.Visible = PresentationModel.SupportMultiLanguage;
            // The current-language label is filled whatever SupportMultiLanguage reports.
            lblCurrentLanguage.Text = PresentationModel.GetCurrentLanguageNameForUser();
            colResourceText.Visible = PresentationModel.SupportMultiLanguage;
            treeListColumn2.Visible = PresentationModel.SupportMultiLanguage;
            treeListColumn4.Visible = PresentationModel.SupportMultiLanguage;
            colActionTakenResource.Visible = PresentationModel.SupportMultiLanguage;

            // Runs after rebinding, so the focused nodes of the new data decide whether each
            // Remove button is enabled.
            this.UpdateEditControls();

            // A freshly loaded object starts with no pending changes, so Apply and Cancel start
            // disabled.
            this.ChangeButtonStatus(false, false);
        }

        private void PresentationModel_ValidationError(System.Collections.Generic.List<Teldalia.Client.Shared.EventHandlers.ValidationError> errorList) {
            // Only the first validation error is reported, even when several are raised.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void PageAlarmResources_Validating(object sender, CancelEventArgs e) {
            // Leaving an unchanged page, or a page that was never loaded, shows no dialog and
            // changes nothing.
            if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges)
                return;

            CustomDialogResult result = CustomDialogResult.No;

            // While a new item is being added, no prompt is shown. The result stays No, so the
            // pending changes are cancelled instead of saved.
            if (this.PresentationModel.IsAddingNew == false)
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave,
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            // A dialog result other than Yes, No or Cancel matches no case. The page is then left
            // with the changes neither saved nor cancelled.
            switch (result) {
                case CustomDialogResult.Yes: {
                        // If the data fails IsSaveOK, leaving the page is cancelled so the user
                        // can correct it. Nothing is saved in that case.
                        if (this.PresentationModel.IsSaveOK() == false) {
                            e.Cancel = true;
                            return;
                        }

                        // This is the same path as the Apply button. Bindings and buttons are
                        // reset when the model raises SaveChangesFinished.
                        this.SaveChanges();
                        break;
                    }
                case CustomDialogResult.No: {
                        this.CancelChanges();
                        break;
                    }
                // Cancel keeps the user on the page with the unsaved edits intact.
                case CustomDialogResult.Cancel: {
                        e.Cancel = true;
                        break;
                    }
            }
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e) {
            switch (e.ClickedButtonType) {
                case PageButton.Apply: {
                        // When IsSaveOK is false, Apply shows nothing itself and returns. The
                        // changes stay pending and the buttons stay as they were.
                        if (this.PresentationModel.IsSaveOK() == false)
                            return;

                        this.SaveChanges();
                        break;
                    }
                case PageButton.Cancel: {
                        this.CancelChanges();
                        break;
                    }
            }
        }

        /// <summary>
        /// Shared by the category and action-taken lists. UpdateEditControls rechecks both lists,
        /// whichever one raised the event.
        /// </summary>
        private void lstResources_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            if (this.ControlDisposing)
                return;
            UpdateEditControls();
        }

        /// <summary>
        /// The 'as' cast passes null to the model when the edit value is not a Language.
        /// </summary>
        private void lookUpLanguages_EditValueChanged(object sender, EventArgs e) {
            // The ControlDisposing check keeps a lookup change during teardown from reaching a
            // model that is being released.
            if (this.ControlDisposing)
                return;
            this.PresentationModel.SelectedLanguage = this.lookUpLanguages.EditValue as Language;
        }

        private void butEditCategory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            // The Tag, not the caption, identifies the button. A non-string tag, or one other than
            // Add or Remove, matches no case and does nothing.
            string kindButton = e.Button.Tag as string;
            switch (kindButton) {
                case "Add": {
                        // When AddNewResource returns null, the list is not refreshed and no
                        // editor opens.
                        PmodResource.ResourceItem newItem = this.PresentationModel.AddNewResource(TeldaliaNodeType.AlarmCategory);
                        if (newItem != null) {
                            // FocusedNodeChanged is detached while the list rebinds and moves to
                            // the new row, so UpdateEditControls does not run for each
                            // intermediate focus change. It is reattached before ShowEditor opens
                            // the editor on that row.
                            lstCategoryResources.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(this.lstResources_FocusedNodeChanged);
                            lstCategoryResources.RefreshDataSource();
                            // This assumes AddNewResource appends the item at the end of the bound
                            // list, so MoveLast lands on the new row.
                            lstCategoryResources.SetFocusedNode(lstCategoryResources.MoveLast());
                            lstCategoryResources.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lstResources_FocusedNodeChanged);
                            this.lstCategoryResources.ShowEditor();
                        }
                        break;
                    }
                // With no focused row, nothing is removed.
                case "Remove": {
                        if (lstCategoryResources.FocusedNode == null)
                            break;
                        // The removed item disappears from the list only when RefreshDataSource
                        // rebuilds the nodes from the model's collection after RemoveResource has
                        // changed it.
                        this.PresentationModel.RemoveResource(this.lstCategoryResources.FocusedDataRecord as PmodResource.ResourceItem);
                        this.lstCategoryResources.RefreshDataSource();
                        break;
                    }
            }
        }

        private void butEditActionTaken_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            string kindButton = e.Button.Tag as string;
            switch (kindButton) {
                case "Add": {
                        PmodResource.ResourceItem newItem = this.PresentationModel.AddNewResource(TeldaliaNodeType.ActionTaken);
                        if (newItem != null) {
                            // The handler is detached for the same reason as in
                            // butEditCategory_ButtonClick, and the new action is likewise assumed
                            // to be the last node.
                            this.lstActionTakenResources.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(this.lstResources_FocusedNodeChanged);
                            this.lstActionTakenResources.RefreshDataSource();
                            this.lstActionTakenResources.SetFocusedNode(this.lstActionTakenResources.MoveLast());
                            this.lstActionTakenResources.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lstResources_FocusedNodeChanged);
                            this.lstActionTakenResources.ShowEditor();
                        }
                        break;
                    }
                case "Remove": {
                        if (this.lstActionTakenResources.FocusedNode == null)
                            break;
                        // Mirrors the category Remove: the focused record goes to RemoveResource
                        // and the list is then rebuilt.
                        this.PresentationModel.RemoveResource(this.lstActionTakenResources.FocusedDataRecord as PmodResource.ResourceItem);
                        lstActionTakenResources.RefreshDataSource();
                        break;
                    }
            }
        }

        private void lstCategoryResources_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
            if (this.ControlDisposing)
                return;
            
            string newValue = e.Value as string;
            // Absolute indexes 0 and 1 follow the Columns.AddRange order: CurrentResourceText,
            // then OtherResourceText. The group name column at index 2 may be left empty.
            // Reordering that AddRange changes which columns this rule guards. Only an exact empty
            // string is rejected; a null value passes.
            if (lstCategoryResources.FocusedColumn.AbsoluteIndex == 0 || lstCategoryResources.FocusedColumn.AbsoluteIndex == 1) {
                if (newValue == string.Empty) {
                    // With Valid set to false, the editor stays open and shows ErrorText, so the
                    // empty text is not committed to the bound item.
                    e.Valid = false;
                    e.ErrorText = "Can't set empty text.";
                }
            }
        }

        private void lstActionTakenResources_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
            if (this.ControlDisposing)
                return;

            // Example: clearing an action's name cell gives e.Value as an empty string. Valid
            // becomes false and the error is shown instead of the value being committed.
            string newValue = e.Value as string;
            // Unlike the category list, this check applies to every column of the action list,
            // including the type column.
            if (newValue == string.Empty) {
                e.Valid = false;
                e.ErrorText = "Can't set empty text.";
            }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing) {
            // This runs first, so ControlDisposing is set and the model is released before
            // components or the base class dispose any child control.
            this.BeforeDisposeComponents(disposing);
            if (disposing && (this.components != null))
                this.components.Dispose();

            // Child controls are disposed here, after the model has already been released.
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAlarmResources));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lstCategoryResources = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colResourceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemCategorySource = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colResourceText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemCategoryTarget = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemCategoryGroupName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.teldaliaGroupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.butEditCategory = new DevExpress.XtraEditors.ButtonEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.teldaliaGroupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.lstPriorityResources = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemPrioritySource = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemPriorityTarget = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.teldaliaGroupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.lstStatusResources = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemStatusSource = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemStatusTarget = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.teldaliaGroupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.lstActionTakenResources = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colActionTakenName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemActionTakenSource = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colActionTakenResource = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemActionTakenTarget = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colActionTakenType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemActionTakenType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.butEditActionTaken = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentLanguage = new DevExpress.XtraEditors.LabelControl();
            this.lblTargetLanguage = new DevExpress.XtraEditors.LabelControl();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.lookUpLanguages = new DevExpress.XtraEditors.LookUpEdit();
            this.configPagePanel1 = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstCategoryResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCategorySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCategoryTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCategoryGroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).BeginInit();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butEditCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox2)).BeginInit();
            this.teldaliaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPriorityResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemPrioritySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemPriorityTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox3)).BeginInit();
            this.teldaliaGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstStatusResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemStatusSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemStatusTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox4)).BeginInit();
            this.teldaliaGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstActionTakenResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemActionTakenSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemActionTakenTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemActionTakenType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butEditActionTaken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpLanguages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstCategoryResources
            // 
            this.lstCategoryResources.AllowCopyByDragDrop = false;
            this.lstCategoryResources.CheckboxColumn = null;
            this.lstCategoryResources.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colResourceName,
            this.colResourceText,
            this.colGroupName});
            resources.ApplyResources(this.lstCategoryResources, "lstCategoryResources");
            this.lstCategoryResources.Name = "lstCategoryResources";
            this.lstCategoryResources.OptionsMenu.EnableColumnMenu = false;
            this.lstCategoryResources.OptionsMenu.EnableFooterMenu = false;
            this.lstCategoryResources.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstCategoryResources.OptionsView.ShowIndicator = false;
            this.lstCategoryResources.OptionsView.ShowRoot = false;
            this.lstCategoryResources.PopupHandler = null;
            this.lstCategoryResources.PopupMenu = null;
            this.lstCategoryResources.ReadOnly = true;
            this.lstCategoryResources.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemCategoryTarget,
            this.repItemCategorySource,
            this.repItemCategoryGroupName});
            this.lstCategoryResources.UseCustomCellDrawing = false;
            this.lstCategoryResources.UseDefaultImage = false;
            this.lstCategoryResources.UsePreFocus = false;
            this.lstCategoryResources.UseToolTipData = true;
            this.lstCategoryResources.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.All;
            this.lstCategoryResources.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.lstCategoryResources_ValidatingEditor);
            this.lstCategoryResources.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstResources_FocusedNodeChanged);
            // 
            // colResourceName
            // 
            this.colResourceName.AppearanceCell.Options.UseFont = true;
            this.colResourceName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colResourceName.AppearanceHeader.Font")));
            this.colResourceName.AppearanceHeader.Options.UseFont = true;
            this.colResourceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colResourceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colResourceName, "colResourceName");
            this.colResourceName.ColumnEdit = this.repItemCategorySource;
            this.colResourceName.FieldName = "CurrentResourceText";
            this.colResourceName.Name = "colResourceName";
            this.colResourceName.OptionsColumn.AllowMove = false;
            this.colResourceName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colResourceName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemCategorySource
            // 
            resources.ApplyResources(this.repItemCategorySource, "repItemCategorySource");
            this.repItemCategorySource.MaxLength = 255;
            this.repItemCategorySource.Name = "repItemCategorySource";
            // 
            // colResourceText
            // 
            this.colResourceText.AppearanceCell.Options.UseFont = true;
            this.colResourceText.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colResourceText.AppearanceHeader.Font")));
            this.colResourceText.AppearanceHeader.Options.UseFont = true;
            this.colResourceText.AppearanceHeader.Options.UseTextOptions = true;
            this.colResourceText.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colResourceText, "colResourceText");
            this.colResourceText.ColumnEdit = this.repItemCategoryTarget;
            this.colResourceText.FieldName = "OtherResourceText";
            this.colResourceText.Name = "colResourceText";
            this.colResourceText.OptionsColumn.AllowMove = false;
            this.colResourceText.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colResourceText.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemCategoryTarget
            // 
            resources.ApplyResources(this.repItemCategoryTarget, "repItemCategoryTarget");
            this.repItemCategoryTarget.MaxLength = 255;
            this.repItemCategoryTarget.Name = "repItemCategoryTarget";
            // 
            // colGroupName
            // 
            this.colGroupName.AppearanceHeader.Options.UseTextOptions = true;
            this.colGroupName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colGroupName, "colGroupName");
            this.colGroupName.ColumnEdit = this.repItemCategoryGroupName;
            this.colGroupName.FieldName = "ObjectValue";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.OptionsColumn.AllowMove = false;
            this.colGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colGroupName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemCategoryGroupName
            // 
            resources.ApplyResources(this.repItemCategoryGroupName, "repItemCategoryGroupName");
            this.repItemCategoryGroupName.MaxLength = 255;
            this.repItemCategoryGroupName.Name = "repItemCategoryGroupName";
            // 
            // teldaliaGroupBox1
            // 
            this.teldaliaGroupBox1.Controls.Add(this.lstCategoryResources);
            this.teldaliaGroupBox1.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.butEditCategory);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // butEditCategory
            // 
            resources.ApplyResources(this.butEditCategory, "butEditCategory");
            this.butEditCategory.Name = "butEditCategory";
            this.butEditCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butEditCategory.Properties.Buttons"))), resources.GetString("butEditCategory.Properties.Buttons1"), ((int)(resources.GetObject("butEditCategory.Properties.Buttons2"))), ((bool)(resources.GetObject("butEditCategory.Properties.Buttons3"))), ((bool)(resources.GetObject("butEditCategory.Properties.Buttons4"))), ((bool)(resources.GetObject("butEditCategory.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("butEditCategory.Properties.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("butEditCategory.Properties.Buttons7"), resources.GetString("butEditCategory.Properties.Buttons8"), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("butEditCategory.Properties.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butEditCategory.Properties.Buttons10"))), resources.GetString("butEditCategory.Properties.Buttons11"), ((int)(resources.GetObject("butEditCategory.Properties.Buttons12"))), ((bool)(resources.GetObject("butEditCategory.Properties.Buttons13"))), ((bool)(resources.GetObject("butEditCategory.Properties.Buttons14"))), ((bool)(resources.GetObject("butEditCategory.Properties.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("butEditCategory.Properties.Buttons16"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("butEditCategory.Properties.Buttons17"), resources.GetString("butEditCategory.Properties.Buttons18"), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("butEditCategory.Properties.Buttons19"))))});
            this.butEditCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.butEditCategory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.butEditCategory_ButtonClick);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // teldaliaGroupBox2
            // 
            this.teldaliaGroupBox2.Controls.Add(this.lstPriorityResources);
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            // 
            // lstPriorityResources
            // 
            this.lstPriorityResources.AllowCopyByDragDrop = false;
            this.lstPriorityResources.CheckboxColumn = null;
            this.lstPriorityResources.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            resources.ApplyResources(this.lstPriorityResources, "lstPriorityResources");
            this.lstPriorityResources.Name = "lstPriorityResources";
            this.lstPriorityResources.OptionsMenu.EnableColumnMenu = false;
            this.lstPriorityResources.OptionsMenu.EnableFooterMenu = false;
            this.lstPriorityResources.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstPriorityResources.OptionsView.ShowIndicator = false;
            this.lstPriorityResources.OptionsView.ShowRoot = false;
            this.lstPriorityResources.PopupHandler = null;
            this.lstPriorityResources.PopupMenu = null;
            this.lstPriorityResources.ReadOnly = true;
            this.lstPriorityResources.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemPrioritySource,
            this.repItemPriorityTarget});
            this.lstPriorityResources.UseCustomCellDrawing = false;
            this.lstPriorityResources.UseDefaultImage = false;
            this.lstPriorityResources.UsePreFocus = false;
            this.lstPriorityResources.UseToolTipData = true;
            this.lstPriorityResources.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.All;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseFont = true;
            this.treeListColumn1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("treeListColumn1.AppearanceHeader.Font")));
            this.treeListColumn1.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.ColumnEdit = this.repItemPrioritySource;
            this.treeListColumn1.FieldName = "CurrentResourceText";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemPrioritySource
            // 
            resources.ApplyResources(this.repItemPrioritySource, "repItemPrioritySource");
            this.repItemPrioritySource.MaxLength = 255;
            this.repItemPrioritySource.Name = "repItemPrioritySource";
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseFont = true;
            this.treeListColumn2.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("treeListColumn2.AppearanceHeader.Font")));
            this.treeListColumn2.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.ColumnEdit = this.repItemPriorityTarget;
            this.treeListColumn2.FieldName = "OtherResourceText";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemPriorityTarget
            // 
            resources.ApplyResources(this.repItemPriorityTarget, "repItemPriorityTarget");
            this.repItemPriorityTarget.MaxLength = 255;
            this.repItemPriorityTarget.Name = "repItemPriorityTarget";
            // 
            // teldaliaGroupBox3
            // 
            this.teldaliaGroupBox3.Controls.Add(this.lstStatusResources);
            resources.ApplyResources(this.teldaliaGroupBox3, "teldaliaGroupBox3");
            this.teldaliaGroupBox3.Name = "teldaliaGroupBox3";
            // 
            // lstStatusResources
            // 
            this.lstStatusResources.AllowCopyByDragDrop = false;
            this.lstStatusResources.CheckboxColumn = null;
            this.lstStatusResources.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn3,
            this.treeListColumn4});
            resources.ApplyResources(this.lstStatusResources, "lstStatusResources");
            this.lstStatusResources.Name = "lstStatusResources";
            this.lstStatusResources.OptionsMenu.EnableColumnMenu = false;
            this.lstStatusResources.OptionsMenu.EnableFooterMenu = false;
            this.lstStatusResources.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstStatusResources.OptionsView.ShowIndicator = false;
            this.lstStatusResources.OptionsView.ShowRoot = false;
            this.lstStatusResources.PopupHandler = null;
            this.lstStatusResources.PopupMenu = null;
            this.lstStatusResources.ReadOnly = true;
            this.lstStatusResources.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemStatusSource,
            this.repItemStatusTarget});
            this.lstStatusResources.UseCustomCellDrawing = false;
            this.lstStatusResources.UseDefaultImage = false;
            this.lstStatusResources.UsePreFocus = false;
            this.lstStatusResources.UseToolTipData = true;
            this.lstStatusResources.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.All;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseFont = true;
            this.treeListColumn3.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("treeListColumn3.AppearanceHeader.Font")));
            this.treeListColumn3.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.ColumnEdit = this.repItemStatusSource;
            this.treeListColumn3.FieldName = "CurrentResourceText";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemStatusSource
            // 
            resources.ApplyResources(this.repItemStatusSource, "repItemStatusSource");
            this.repItemStatusSource.MaxLength = 255;
            this.repItemStatusSource.Name = "repItemStatusSource";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseFont = true;
            this.treeListColumn4.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("treeListColumn4.AppearanceHeader.Font")));
            this.treeListColumn4.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.ColumnEdit = this.repItemStatusTarget;
            this.treeListColumn4.FieldName = "OtherResourceText";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemStatusTarget
            // 
            resources.ApplyResources(this.repItemStatusTarget, "repItemStatusTarget");
            this.repItemStatusTarget.MaxLength = 255;
            this.repItemStatusTarget.Name = "repItemStatusTarget";
            // 
            // teldaliaGroupBox4
            // 
            this.teldaliaGroupBox4.Controls.Add(this.lstActionTakenResources);
            this.teldaliaGroupBox4.Controls.Add(this.panelControl3);
            resources.ApplyResources(this.teldaliaGroupBox4, "teldaliaGroupBox4");
            this.teldaliaGroupBox4.Name = "teldaliaGroupBox4";
            // 
            // lstActionTakenResources
            // 
            this.lstActionTakenResources.AllowCopyByDragDrop = false;
            this.lstActionTakenResources.CheckboxColumn = null;
            this.lstActionTakenResources.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colActionTakenName,
            this.colActionTakenResource,
            this.colActionTakenType});
            resources.ApplyResources(this.lstActionTakenResources, "lstActionTakenResources");
            this.lstActionTakenResources.Name = "lstActionTakenResources";
            this.lstActionTakenResources.OptionsMenu.EnableColumnMenu = false;
            this.lstActionTakenResources.OptionsMenu.EnableFooterMenu = false;
            this.lstActionTakenResources.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstActionTakenResources.OptionsView.ShowIndicator = false;
            this.lstActionTakenResources.OptionsView.ShowRoot = false;
            this.lstActionTakenResources.PopupHandler = null;
            this.lstActionTakenResources.PopupMenu = null;
            this.lstActionTakenResources.ReadOnly = true;
            this.lstActionTakenResources.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemActionTakenSource,
            this.repItemActionTakenTarget,
            this.repItemActionTakenType});
            this.lstActionTakenResources.UseCustomCellDrawing = false;
            this.lstActionTakenResources.UseDefaultImage = false;
            this.lstActionTakenResources.UsePreFocus = false;
            this.lstActionTakenResources.UseToolTipData = true;
            this.lstActionTakenResources.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.All;
            this.lstActionTakenResources.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.lstActionTakenResources_ValidatingEditor);
            this.lstActionTakenResources.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstResources_FocusedNodeChanged);
            // 
            // colActionTakenName
            // 
            this.colActionTakenName.AppearanceCell.Options.UseFont = true;
            this.colActionTakenName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colActionTakenName.AppearanceHeader.Font")));
            this.colActionTakenName.AppearanceHeader.Options.UseFont = true;
            this.colActionTakenName.AppearanceHeader.Options.UseTextOptions = true;
            this.colActionTakenName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colActionTakenName, "colActionTakenName");
            this.colActionTakenName.ColumnEdit = this.repItemActionTakenSource;
            this.colActionTakenName.FieldName = "CurrentResourceText";
            this.colActionTakenName.Name = "colActionTakenName";
            this.colActionTakenName.OptionsColumn.AllowMove = false;
            this.colActionTakenName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colActionTakenName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemActionTakenSource
            // 
            resources.ApplyResources(this.repItemActionTakenSource, "repItemActionTakenSource");
            this.repItemActionTakenSource.MaxLength = 255;
            this.repItemActionTakenSource.Name = "repItemActionTakenSource";
            // 
            // colActionTakenResource
            // 
            this.colActionTakenResource.AppearanceCell.Options.UseFont = true;
            this.colActionTakenResource.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colActionTakenResource.AppearanceHeader.Font")));
            this.colActionTakenResource.AppearanceHeader.Options.UseFont = true;
            this.colActionTakenResource.AppearanceHeader.Options.UseTextOptions = true;
            this.colActionTakenResource.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colActionTakenResource, "colActionTakenResource");
            this.colActionTakenResource.ColumnEdit = this.repItemActionTakenTarget;
            this.colActionTakenResource.FieldName = "OtherResourceText";
            this.colActionTakenResource.Name = "colActionTakenResource";
            this.colActionTakenResource.OptionsColumn.AllowMove = false;
            this.colActionTakenResource.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colActionTakenResource.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemActionTakenTarget
            // 
            resources.ApplyResources(this.repItemActionTakenTarget, "repItemActionTakenTarget");
            this.repItemActionTakenTarget.MaxLength = 255;
            this.repItemActionTakenTarget.Name = "repItemActionTakenTarget";
            // 
            // colActionTakenType
            // 
            this.colActionTakenType.AppearanceHeader.Options.UseTextOptions = true;
            this.colActionTakenType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colActionTakenType, "colActionTakenType");
            this.colActionTakenType.ColumnEdit = this.repItemActionTakenType;
            this.colActionTakenType.FieldName = "ObjectValue";
            this.colActionTakenType.Name = "colActionTakenType";
            this.colActionTakenType.OptionsColumn.AllowMove = false;
            this.colActionTakenType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colActionTakenType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemActionTakenType
            // 
            resources.ApplyResources(this.repItemActionTakenType, "repItemActionTakenType");
            this.repItemActionTakenType.Items.AddRange(new object[] {
            resources.GetString("repItemActionTakenType.Items"),
            resources.GetString("repItemActionTakenType.Items1"),
            resources.GetString("repItemActionTakenType.Items2"),
            resources.GetString("repItemActionTakenType.Items3"),
            resources.GetString("repItemActionTakenType.Items4")});
            this.repItemActionTakenType.Name = "repItemActionTakenType";
            this.repItemActionTakenType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.butEditActionTaken);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // butEditActionTaken
            // 
            resources.ApplyResources(this.butEditActionTaken, "butEditActionTaken");
            this.butEditActionTaken.Name = "butEditActionTaken";
            this.butEditActionTaken.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butEditActionTaken.Properties.Buttons"))), resources.GetString("butEditActionTaken.Properties.Buttons1"), ((int)(resources.GetObject("butEditActionTaken.Properties.Buttons2"))), ((bool)(resources.GetObject("butEditActionTaken.Properties.Buttons3"))), ((bool)(resources.GetObject("butEditActionTaken.Properties.Buttons4"))), ((bool)(resources.GetObject("butEditActionTaken.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("butEditActionTaken.Properties.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("butEditActionTaken.Properties.Buttons7"), resources.GetString("butEditActionTaken.Properties.Buttons8"), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("butEditActionTaken.Properties.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butEditActionTaken.Properties.Buttons10"))), resources.GetString("butEditActionTaken.Properties.Buttons11"), ((int)(resources.GetObject("butEditActionTaken.Properties.Buttons12"))), ((bool)(resources.GetObject("butEditActionTaken.Properties.Buttons13"))), ((bool)(resources.GetObject("butEditActionTaken.Properties.Buttons14"))), ((bool)(resources.GetObject("butEditActionTaken.Properties.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("butEditActionTaken.Properties.Buttons16"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("butEditActionTaken.Properties.Buttons17"), resources.GetString("butEditActionTaken.Properties.Buttons18"), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("butEditActionTaken.Properties.Buttons19"))))});
            this.butEditActionTaken.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.butEditActionTaken.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.butEditActionTaken_ButtonClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lblCurrentLanguage
            // 
            resources.ApplyResources(this.lblCurrentLanguage, "lblCurrentLanguage");
            this.lblCurrentLanguage.Name = "lblCurrentLanguage";
            // 
            // lblTargetLanguage
            // 
            resources.ApplyResources(this.lblTargetLanguage, "lblTargetLanguage");
            this.lblTargetLanguage.Name = "lblTargetLanguage";
            // 
            // lineControl1
            // 
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.FitLineToArea = false;
            this.lineControl1.LineColor = System.Drawing.Color.Gray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Horizontal;
            this.lineControl1.LineWidth = 1;
            this.lineControl1.Name = "lineControl1";
            // 
            // lookUpLanguages
            // 
            resources.ApplyResources(this.lookUpLanguages, "lookUpLanguages");
            this.lookUpLanguages.Name = "lookUpLanguages";
            this.lookUpLanguages.Properties.Appearance.Options.UseFont = true;
            this.lookUpLanguages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpLanguages.Properties.Buttons"))))});
            this.lookUpLanguages.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpLanguages.Properties.Columns"), resources.GetString("lookUpLanguages.Properties.Columns1"))});
            this.lookUpLanguages.Properties.DisplayMember = "LanguageName";
            this.lookUpLanguages.Properties.ShowHeader = false;
            this.lookUpLanguages.EditValueChanged += new System.EventHandler(this.lookUpLanguages_EditValueChanged);
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.panelControl1);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(800, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaGroupBox1, 1, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaGroupBox3, 1, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaGroupBox4, 2, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaGroupBox2, 2, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lineControl1);
            this.panelControl1.Controls.Add(this.lookUpLanguages);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.lblCurrentLanguage);
            this.panelControl1.Controls.Add(this.lblTargetLanguage);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // PageAlarmResources
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(753, 582);
            this.Name = "PageAlarmResources";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageAlarmResources_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.lstCategoryResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCategorySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCategoryTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCategoryGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).EndInit();
            this.teldaliaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.butEditCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox2)).EndInit();
            this.teldaliaGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstPriorityResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemPrioritySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemPriorityTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox3)).EndInit();
            this.teldaliaGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstStatusResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemStatusSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemStatusTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox4)).EndInit();
            this.teldaliaGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstActionTakenResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemActionTakenSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemActionTakenTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemActionTakenType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.butEditActionTaken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpLanguages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
