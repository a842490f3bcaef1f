/*
 * A DevExpress configuration page for the list of exception vehicles. It shows the list in a
 * read-only tree list and offers three edit boxes with Add, Delete and Modify buttons, plus Apply
 * and Cancel page buttons. LoadData must run first: on its first call it creates the presentation
 * model and subscribes the page to the model's events, and on every call it rebinds the list to
 * the model's ExceptionVehicles collection. Add, Delete and Modify change that collection through
 * the model. Events from the model enable or disable Apply and Cancel and reset the bindings after
 * a save or cancel. Leaving the page raises Validating, which can save, discard, or keep the user
 * on the page, and Dispose detaches the model handlers before releasing controls.
 */
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using Teldalia.Client.ConfigManager.Properties;
    using Teldalia.Client.PresentationModel.ConfigManager;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
    using Teldalia.Client.Shared.EventHandlers;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Common.Entities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The Add, Delete, Modify and Apply handlers all dereference PresentationModel, which stays
    /// null until LoadData has run.
    /// </summary>
    public class PageExceptionVehicles : ConfigPageBase, IUnloadable
    {
        /// <summary>
        /// Only Initialize assigns this field, and nothing sets it back to null, so a non-null
        /// value means the event subscriptions are in place.
        /// </summary>
        private PmodExceptionVehicles pmodExceptionVehicles;
        private IContainer components;
        private PageButtons pageButtons1;
        private GroupControl teldaliaGroupBox;
        /// <summary>
        /// Read-only list bound to the model's collection; the text boxes below are not data-bound
        /// and are copied to and from it by hand.
        /// </summary>
        private TeldaliaTreeList lstExceptionVehicle;
        private TreeListColumn columnVehicleNumber;
        private TreeListColumn columnVehicleTypeName;
        private TreeListColumn columnDescription;
        private SimpleButton btnAdd;
        private SimpleButton btnDelete;
        private Label label1;
        /// <summary>
        /// Together with the other two text boxes, this feeds Add and Modify and is filled from the
        /// focused row.
        /// </summary>
        private TextEdit textEditVehicleNumber;
        private TextEdit textEditVehicleType;
        private Label label2;
        private TextEdit textEditDescription;
        private Label label3;
        private SimpleButton btnModify;
        
        /// <summary>
        /// Only the controls are built here; the model is created later, by the first LoadData
        /// call.
        /// </summary>
        public PageExceptionVehicles()
        {
            this.InitializeComponent();
        }

        protected PmodExceptionVehicles PresentationModel
        {
            get
            {
                return this.pmodExceptionVehicles;
            }
            set
            {
                this.pmodExceptionVehicles = value;
            }
        }

        private void InitDataBindingSource()
        {
        }

        /// <summary>
        /// Each subscription here has a matching removal in Uninitialize. The removal works because
        /// a new delegate for the same instance method compares equal to the one that was added.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodExceptionVehicles(model);
            this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(this.PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(this.PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesFinished += new EventHandler(this.PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(this.PresentationModel_CancelChangesFinished);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
            this.PresentationModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.PresentationModel_PropertyChanged);
        }

        private void InitTreeControl()
        {
            // The focus handler is detached while the data source is replaced, so rebinding does
            // not copy a row into the edit boxes; it is attached again once the list is filled.
            this.lstExceptionVehicle.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(this.lstExceptionVehicle_FocusedNodeChanged);
            // Forcing initialization before the data source is assigned lets the binding take
            // effect even if the page has not been shown yet.
            this.lstExceptionVehicle.ForceInitialize();
            this.lstExceptionVehicle.DataSource = this.PresentationModel.ExceptionVehicles;
            this.lstExceptionVehicle.CustomRefreshDataSource(false);
            // InitializeComponent already subscribes this handler, so the removal above keeps
            // exactly one subscription across repeated LoadData calls.
            this.lstExceptionVehicle.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lstExceptionVehicle_FocusedNodeChanged);
            // A fresh load starts with Apply and Cancel disabled until the model reports an edit.
            this.ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Completion is handled when the model raises SaveChangesFinished, which resets the
        /// bindings and disables the page buttons.
        /// </summary>
        private void SaveChanges()
        {
            this.PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Completion is handled when the model raises CancelChangesFinished.
        /// </summary>
        private void CancelChanges()
        {
            this.PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Unsubscribing from the model lets the disposed page stop receiving its events; this runs
        /// from Dispose before the components are released.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new EventHandler(this.PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(this.PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(this.PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(this.PresentationModel_CancelChangesFinished);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
                this.PresentationModel.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.PresentationModel_PropertyChanged);
            }
        }

        /// <summary>
        /// Every enable or disable of Apply and Cancel in this page goes through this method.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events can arrive off the UI thread, so the call is marshalled back through
            // Invoke before touching the buttons.
            if (base.InvokeRequired)
            {
                ChangeButtonCallback method = new ChangeButtonCallback(this.ChangeButtonStatus);
                // Control.Invoke blocks until the UI thread has re-run this method, where
                // InvokeRequired is false and the else branch updates the buttons.
                base.Invoke(method, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Column errors are cleared only when the entry passes validation; on failure they stay as
        /// they are.
        /// </summary>
        private bool IsSaveOK(ExceptionVehicle exceptionVehicle)
        {
            if (this.PresentationModel.IsSaveOK(exceptionVehicle))
            {
                this.lstExceptionVehicle.ClearColumnErrors();
                return true;
            }
            return false;
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // The disposing flag is recorded before the handlers are detached.
            ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// The entry is checked by the model before it is checked for duplicates, so an invalid
        /// entry never reaches the duplicate check or its message.
        /// </summary>
        private void Add(string vehicleNumber, string vehicleType, string description)
        {
            ExceptionVehicle exceptionVehicle = new ExceptionVehicle();
            exceptionVehicle.RegistrationNumber = vehicleNumber;
            // The registration time is taken from the local clock when the entry is created,
            // including when an entry is re-added by Modify.
            exceptionVehicle.RegistrationDateTime = DateTime.Now;
            exceptionVehicle.VehicleTypeName = vehicleType;
            exceptionVehicle.Description = description;

            // When the model rejects the entry, nothing is added and Add shows no message here.
            if (this.PresentationModel.IsSaveOK(exceptionVehicle))
            {                
                // Duplicates are checked by registration number only; on a duplicate the entry is
                // not added and a message is shown.
                if (this.PresentationModel.IsRedundantData(exceptionVehicle.RegistrationNumber))
                {
                    CustomMessageBox.Show(Resources.MsgDuplicateVehicleNumber);

                    return;
                }
                else
                {
                    // The entry goes straight into the bound collection. This method changes no
                    // button state, so Apply and Cancel become enabled only if the model raises
                    // EditableDataChanged or PropertyChanged for the addition.
                    this.PresentationModel.ExceptionVehicles.Add(exceptionVehicle);
                }
            }            
        }
        #region IUnloadable 

        /// <summary>
        /// The model and its event subscriptions are created only on the first load; later loads
        /// only rebind the list.
        /// </summary>
        public void LoadData(PmodConfigManager model)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }

            // Runs on every load, so the list always shows the model's current collection and the
            // page buttons start out disabled.
            this.InitTreeControl();
        }

        #endregion IUnloadable 

        #region PresentationModel

        /// <summary>
        /// The selected object is not used here; a selection change resets Apply and Cancel to
        /// disabled.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            this.InitDataBindingSource();
            this.ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Enables both buttons, so a pending edit can be either saved or discarded.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            this.ChangeButtonStatus(true, true);
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown, so the list is assumed to be non-empty.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first raised message is displayed, so at least one is assumed.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Any property change on the model counts as an edit and enables both Apply and Cancel.
        /// </summary>
        private void PresentationModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.ChangeButtonStatus(true, true);
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Save and cancel completion may be raised on another thread; the handler re-enters
            // itself on the UI thread.
            if (base.InvokeRequired)
            {
                base.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                this.EndEditBindingSources();
                this.ResetEditBindingSources();
                this.InitDataBindingSource();
                this.ChangeButtonStatus(false, false);
                this.Focus();
                // After saving, focus moves off the page buttons to the next control in tab order.
                base.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                // This differs from the save path only in cancelling, not ending, pending binding
                // edits and in not moving focus.
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();
                this.InitDataBindingSource();
                this.ChangeButtonStatus(false, false);
            }
        }

        #endregion PresentationModel

        #region PageButtons

        /// <summary>
        /// The page buttons are configured with only Apply and Cancel, so any other button type
        /// falls through the switch with no action.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // Apply saves only when the whole model passes validation; otherwise nothing
                    // is saved and the buttons keep their state.
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        return;
                    }
                    this.SaveChanges();
                    return;

                case PageButton.Cancel:
                    this.CancelChanges();
                    return;
            }
        }

        #endregion PageButtons

        /// <summary>
        /// A focused record that is not an ExceptionVehicle leaves the edit boxes unchanged.
        /// </summary>
        private void lstExceptionVehicle_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // With no focused row, for example after a delete, the edit boxes keep their current
            // contents.
            if (this.lstExceptionVehicle.FocusedNode == null)
            {
                return;
            }
            
            ExceptionVehicle vehicleSelected = this.lstExceptionVehicle.FocusedDataRecord as ExceptionVehicle;

            if (vehicleSelected != null)
            {
                this.textEditVehicleNumber.Text = vehicleSelected.RegistrationNumber;
                this.textEditVehicleType.Text = vehicleSelected.VehicleTypeName;
                this.textEditDescription.Text = vehicleSelected.Description;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The text is passed exactly as typed, with no trimming in this page, to validation
            // and the duplicate check.
            this.Add(textEditVehicleNumber.Text, textEditVehicleType.Text, textEditDescription.Text);
        }

        /// <summary>
        /// Delete and Modify both return early without a focused row, so they do nothing on an
        /// empty list or when no row is selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lstExceptionVehicle.FocusedNode == null)
            {
                return;
            }

            // The row is identified by the displayed registration number text, so RemoveItem
            // receives what the list shows for that column rather than the bound record.
            string strNodeID = this.lstExceptionVehicle.FocusedNode.GetDisplayText(this.columnVehicleNumber);

            this.PresentationModel.RemoveItem(strNodeID);

            // Clearing focus leaves the edit boxes holding the removed row's values unless the
            // list is now empty.
            this.lstExceptionVehicle.FocusedNode = null;
            if (this.lstExceptionVehicle.Nodes.Count == 0)
            {
                this.textEditVehicleNumber.Text = string.Empty;
                this.textEditVehicleType.Text = string.Empty;
                this.textEditDescription.Text = string.Empty;
            }
        }

        /// <summary>
        /// Example: the focused row is "AB1" and the number box now reads "AB2". If the edited
        /// entry passes validation and "AB2" is not already listed, row "AB1" is deleted and "AB2"
        /// is added. If "AB2" is already listed, the duplicate message is shown and nothing
        /// changes.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (this.lstExceptionVehicle.FocusedNode == null)
            {
                return;
            }

            string strVehicleNumber = this.textEditVehicleNumber.Text;
            string strVehicleType = this.textEditVehicleType.Text;
            string strDescription = this.textEditDescription.Text;
            
            // Modify is delete-then-add, so the text box values are read first; deleting clears
            // the boxes when the list becomes empty. The edited entry is checked before the row is
            // removed, so a rejected edit leaves the original row in place.
            string strOriginalNumber = this.lstExceptionVehicle.FocusedNode.GetDisplayText(this.columnVehicleNumber);
            ExceptionVehicle editedVehicle = new ExceptionVehicle { RegistrationNumber = strVehicleNumber, RegistrationDateTime = DateTime.Now, VehicleTypeName = strVehicleType, Description = strDescription };
            if (!this.PresentationModel.IsSaveOK(editedVehicle))
            {
                return;
            }
            // The duplicate check is skipped when the number is unchanged, because the focused row
            // itself would otherwise count as a duplicate of its own edit.
            if (strVehicleNumber != strOriginalNumber && this.PresentationModel.IsRedundantData(strVehicleNumber))
            {
                CustomMessageBox.Show(Resources.MsgDuplicateVehicleNumber);
                return;
            }
            // The delete handler ignores its arguments, and the focused-row check above makes sure
            // it removes the row being modified. Add then validates again and rechecks duplicates
            // with the old row gone.
            this.btnDelete_Click(null, null);
            this.Add(strVehicleNumber, strVehicleType, strDescription);
        }

        /// <summary>
        /// Runs when focus leaves the page, because InitializeComponent hooks it to this page's
        /// Validating event.
        /// </summary>
        private void PageExceptionVehicles_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the page prompts only when a model exists and has unsaved changes.
            if ((this.PresentationModel == null) || !this.PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            CustomDialogResult ret = CustomDialogResult.No;

            // While a new item is being added no prompt is shown and the result stays No, so the
            // changes are discarded.
            if (!this.PresentationModel.IsAddingNew)
            {
                ret = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (ret)
            {
                case CustomDialogResult.Yes:
                    // Choosing Yes with data that fails validation keeps the user on the page
                    // instead of losing the edits.
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        this.SaveChanges();
                    }
                    return;

                case CustomDialogResult.No:
                    this.CancelChanges();
                    return;

                // Cancel keeps the page open and leaves the changes pending.
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    return;
            }
        }
                
        public void UnloadData()
        {

        }

        /// <summary>
        /// The model handlers are detached first, on every call whatever the value of disposing,
        /// and then the component container and the base control are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.BeforeDisposeComponents(disposing);

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the controls inside BeginInit/EndInit and SuspendLayout/ResumeLayout pairs,
        /// applies layout and text from the page's resources, and wires the Click, ButtonClick,
        /// FocusedNodeChanged and Validating handlers. Each column's FieldName must match an
        /// ExceptionVehicle property name. Delete and Modify identify rows by the display text of
        /// the RegistrationNumber column, so that column's binding must stay as set here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageExceptionVehicles));
            this.pageButtons1 = new PageButtons();
            this.teldaliaGroupBox = new GroupControl();
            this.btnModify = new SimpleButton();
            this.textEditDescription = new TextEdit();
            this.label3 = new Label();
            this.textEditVehicleType = new TextEdit();
            this.label2 = new Label();
            this.textEditVehicleNumber = new TextEdit();
            this.label1 = new Label();
            this.btnDelete = new SimpleButton();
            this.btnAdd = new SimpleButton();
            this.lstExceptionVehicle = new TeldaliaTreeList();
            this.columnVehicleNumber = new TreeListColumn();
            this.columnVehicleTypeName = new TreeListColumn();
            this.columnDescription = new TreeListColumn();
            this.teldaliaGroupBox.BeginInit();
            this.teldaliaGroupBox.SuspendLayout();
            this.textEditDescription.Properties.BeginInit();
            this.textEditVehicleType.Properties.BeginInit();
            this.textEditVehicleNumber.Properties.BeginInit();
            this.lstExceptionVehicle.BeginInit();
            base.SuspendLayout();
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = PageButtonsType.Apply | PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
            resources.ApplyResources(this.teldaliaGroupBox, "teldaliaGroupBox");
            this.teldaliaGroupBox.Controls.Add(this.btnModify);
            this.teldaliaGroupBox.Controls.Add(this.textEditDescription);
            this.teldaliaGroupBox.Controls.Add(this.label3);
            this.teldaliaGroupBox.Controls.Add(this.textEditVehicleType);
            this.teldaliaGroupBox.Controls.Add(this.label2);
            this.teldaliaGroupBox.Controls.Add(this.textEditVehicleNumber);
            this.teldaliaGroupBox.Controls.Add(this.label1);
            this.teldaliaGroupBox.Controls.Add(this.btnDelete);
            this.teldaliaGroupBox.Controls.Add(this.btnAdd);
            this.teldaliaGroupBox.Controls.Add(this.lstExceptionVehicle);
            this.teldaliaGroupBox.Name = "teldaliaGroupBox";
            resources.ApplyResources(this.btnModify, "btnModify");
            this.btnModify.Name = "btnModify";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            resources.ApplyResources(this.textEditDescription, "textEditDescription");
            this.textEditDescription.Name = "textEditDescription";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.textEditVehicleType, "textEditVehicleType");
            this.textEditVehicleType.Name = "textEditVehicleType";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.textEditVehicleNumber, "textEditVehicleNumber");
            this.textEditVehicleNumber.Name = "textEditVehicleNumber";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.lstExceptionVehicle.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstExceptionVehicle, "lstExceptionVehicle");
            this.lstExceptionVehicle.CheckboxColumn = null;
            this.lstExceptionVehicle.Columns.AddRange(new TreeListColumn[] { this.columnVehicleNumber, this.columnVehicleTypeName, this.columnDescription });
            this.lstExceptionVehicle.Name = "lstExceptionVehicle";
            this.lstExceptionVehicle.OptionsMenu.EnableColumnMenu = false;
            this.lstExceptionVehicle.OptionsMenu.EnableFooterMenu = false;
            this.lstExceptionVehicle.OptionsView.ShowIndicator = false;
            this.lstExceptionVehicle.OptionsView.ShowRoot = false;
            this.lstExceptionVehicle.PopupHandler = null;
            this.lstExceptionVehicle.ReadOnly = true;
            this.lstExceptionVehicle.UseCustomCellDrawing = false;
            this.lstExceptionVehicle.UseDefaultImage = false;
            this.lstExceptionVehicle.UsePreFocus = false;
            this.lstExceptionVehicle.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstExceptionVehicle.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lstExceptionVehicle_FocusedNodeChanged);
            this.columnVehicleNumber.AppearanceCell.Options.UseTextOptions = true;
            this.columnVehicleNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnVehicleNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.columnVehicleNumber.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.columnVehicleNumber, "columnVehicleNumber");
            this.columnVehicleNumber.FieldName = "RegistrationNumber";
            this.columnVehicleNumber.Name = "columnVehicleNumber";
            this.columnVehicleNumber.OptionsColumn.AllowEdit = false;
            this.columnVehicleNumber.OptionsColumn.AllowMove = false;
            this.columnVehicleNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnVehicleTypeName.AppearanceCell.Options.UseTextOptions = true;
            this.columnVehicleTypeName.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnVehicleTypeName.AppearanceHeader.Options.UseTextOptions = true;
            this.columnVehicleTypeName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.columnVehicleTypeName, "columnVehicleTypeName");
            this.columnVehicleTypeName.FieldName = "VehicleTypeName";
            this.columnVehicleTypeName.Name = "columnVehicleTypeName";
            this.columnVehicleTypeName.OptionsColumn.AllowEdit = false;
            this.columnVehicleTypeName.OptionsColumn.AllowMove = false;
            this.columnVehicleTypeName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnVehicleTypeName.OptionsColumn.AllowSort = false;
            this.columnDescription.AppearanceCell.Options.UseTextOptions = true;
            this.columnDescription.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.columnDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.columnDescription.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.columnDescription, "columnDescription");
            this.columnDescription.FieldName = "Description";
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.OptionsColumn.AllowEdit = false;
            this.columnDescription.OptionsColumn.AllowMove = false;
            this.columnDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.teldaliaGroupBox);
            base.Controls.Add(this.pageButtons1);
            base.Name = "PageExceptionVehicles";
            this.Validating+=new CancelEventHandler(this.PageExceptionVehicles_Validating);
            this.teldaliaGroupBox.EndInit();
            this.teldaliaGroupBox.ResumeLayout(false);
            this.teldaliaGroupBox.PerformLayout();
            this.textEditDescription.Properties.EndInit();
            this.textEditVehicleType.Properties.EndInit();
            this.textEditVehicleNumber.Properties.EndInit();
            this.lstExceptionVehicle.EndInit();
            base.ResumeLayout(false);
        }
    }

}
