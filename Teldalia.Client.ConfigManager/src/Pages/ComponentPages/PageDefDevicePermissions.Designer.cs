using System;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.SharedResources;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public class PageDefDevicePermissions : ConfigPageBase, IConfigPage
    {
        #region Fields

        private PmodDefDevicePermissions pmodCameraPermission;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PageDefDevicePermission class.
        /// </summary>
        public PageDefDevicePermissions()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets indicator whether the Tab key should be focused to this page
        /// </summary>       
        protected override bool RecurrenceTabStop
        {
            get
            {
                return PresentationModel.IsUnsavedChanges;
            }
        }

        /// <summary>
        /// Gets or sets presentation model (or presentation object).
        /// </summary>
        /// <value>Presentation model (or presentation object).</value>
        protected PmodDefDevicePermissions PresentationModel
        {
            get
            {
                return pmodCameraPermission;
            }
            set
            {
                pmodCameraPermission = value;
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Init data binding, include Data Binding and Selected Binding
        /// </summary>
        private void InitDataBinding()
        {
            RefreshPermissionList();
        }

        /// <summary>
        /// Rebind the Camrea Permission List
        /// </summary>
        private void RefreshPermissionList()
        {
            chkAllowPrivilege.EditValueChanged -= chkAllowPrivilege_EditValueChanged;
            lstPermissions.FocusedNodeChanged -= lstPermissions_FocusedNodeChanged;
            lstPermissions.DataSource = PresentationModel.CameraPermissions;
            lstPermissions.CustomRefreshDataSource(false);
            lstPermissions.FocusedNodeChanged += lstPermissions_FocusedNodeChanged;
            chkAllowPrivilege.EditValueChanged += chkAllowPrivilege_EditValueChanged;

            pageButtons1.EnableButton(PageButton.Apply, false);
            pageButtons1.EnableButton(PageButton.Cancel, false);
        }

        /// <summary>
        /// Initalize this Page
        /// </summary>
        /// <param name="model"></param>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodDefDevicePermissions(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.DevicePermissionsChanged += PresentationModel_CameraPermissionsChanged;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
        }

        /// <summary>
        /// Uninitalize PageDefDevicePermission
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel == null)
            {
                return;
            }

            PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError -= PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
            PresentationModel.DevicePermissionsChanged -= PresentationModel_CameraPermissionsChanged;
            PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
            PresentationModel.Dispose();
        }

        /// <summary>
        /// Do something before disposing the components
        /// </summary>
        /// <param name="disposing">indicator whether disposing or not</param>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Change the status of button Apply and Cancel
        /// </summary>
        /// <param name="enableApply">indicator whether enalbe the buttun Apply</param>
        /// <param name="enableCancel">indicator whether enalbe the button Cancel</param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback call = ChangeButtonStatus;
                Invoke(call, new object[] { enableApply, enableCancel });
                return;
            }
            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// Save changes
        /// </summary>
        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Cancel changes
        /// </summary>
        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Load data from presentation model and bind UI
        /// </summary>
        /// <param name="model">presentation model</param>
        public void LoadData(PmodConfigManager model)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            PresentationModel.LoadData();
        }

        #endregion

        #region PresentationModel Events Handler

        /// <summary>
        /// Notify the UI to refresh after saving the device permission into memory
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
        }

        /// <summary>
        /// Notify the UI to refresh after cancel changes to the device permission 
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
        }

        /// <summary>
        /// Callback when the property DevicePermission is changed
        /// </summary>
        private void PresentationModel_CameraPermissionsChanged(object sender, EventArgs e)
        {
            if (Disposing)
            {
                return;
            }
            RefreshPermissionList();
        }

        /// <summary>
        /// Callback for PresentationModel MessageRaised Event
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, Teldalia.Client.Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        #endregion

        #region PresentationModel Data Binding Event Handler

        /// <summary>
        /// Callback for PresentationModel SelectedObjectChanged Event or the AddNew Event of Business Entity Collection
        /// </summary>
        /// <param name="selObj">new selected object</param>
        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            InitDataBinding();
            if (!PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
                return;
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }

        /// <summary>
        /// Callback for PresentationModel EditableDataChanged Event
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Callback for PresentationModel ValidationError Event
        /// </summary>
        private void PresentationModel_ValidationError(System.Collections.Generic.List<Teldalia.Client.Shared.EventHandlers.ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        #endregion

        #region Form Events Handler

        /// <summary>
        /// Callback when the page is validating
        /// </summary>
        private void PageDefDevicePermission_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                return;
            }
            CustomDialogResult result = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            }
            switch (result)
            {
                case CustomDialogResult.Yes:
                    // Save Changes
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        SaveChanges();
                    }
                    break;
                case CustomDialogResult.No:
                    // Cancel Changes
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Callback for checkedlist FocusedNode Changed Event
        /// </summary>
        private void lstPermissions_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Callback for checkbox state changed
        /// </summary>
        private void chkAllowPrivilege_EditValueChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }
            ChangeButtonStatus(true, true);
        }

        #endregion

        #region Buttons Event Handler

        /// <summary>
        /// Set all privileges to allowed
        /// </summary>
        private void butAllAllow_Click(object sender, System.EventArgs e)
        {
            PresentationModel.AllowAllPermissions(true);
        }

        /// <summary>
        /// Set all privileges to denied
        /// </summary>
        private void butAllDeny_Click(object sender, System.EventArgs e)
        {
            PresentationModel.AllowAllPermissions(false);
        }

        /// <summary>
        /// Callback to take care buttons click
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                    {
                        return;
                    }
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        #endregion

        #region Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDefDevicePermissions));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colPrivilege = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkAllowPrivilege = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lstPermissions = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colPermission = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAllDeny = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllAllow = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowPrivilege)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // colPrivilege
            //
            resources.ApplyResources(this.colPrivilege, "colPrivilege");
            this.colPrivilege.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPrivilege.AppearanceCell.GradientMode")));
            this.colPrivilege.AppearanceCell.Image = null;
            this.colPrivilege.AppearanceCell.Options.UseFont = true;
            this.colPrivilege.AppearanceCell.Options.UseTextOptions = true;
            this.colPrivilege.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrivilege.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPrivilege.AppearanceHeader.Font")));
            this.colPrivilege.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPrivilege.AppearanceHeader.GradientMode")));
            this.colPrivilege.AppearanceHeader.Image = null;
            this.colPrivilege.AppearanceHeader.Options.UseFont = true;
            this.colPrivilege.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrivilege.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrivilege.ColumnEdit = this.chkAllowPrivilege;
            this.colPrivilege.FieldName = "IsAllow";
            this.colPrivilege.Name = "colPrivilege";
            this.colPrivilege.OptionsColumn.AllowMoveToCustomizationForm = false;
            //
            // chkAllowPrivilege
            //
            this.chkAllowPrivilege.AccessibleDescription = null;
            this.chkAllowPrivilege.AccessibleName = null;
            resources.ApplyResources(this.chkAllowPrivilege, "chkAllowPrivilege");
            this.chkAllowPrivilege.Name = "chkAllowPrivilege";
            //
            // lstPermissions
            //
            this.lstPermissions.AccessibleDescription = null;
            this.lstPermissions.AccessibleName = null;
            this.lstPermissions.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstPermissions, "lstPermissions");
            this.lstPermissions.BackgroundImage = null;
            this.lstPermissions.CheckboxColumn = null;
            this.lstPermissions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPrivilege,
            this.colPermission,
            this.colDescription});
            this.lstPermissions.Font = null;
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            styleFormatCondition1.Appearance.Image = null;
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colPrivilege;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = false;
            styleFormatCondition2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
            styleFormatCondition2.Appearance.Image = null;
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colPrivilege;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.lstPermissions.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.lstPermissions.Name = "lstPermissions";
            this.lstPermissions.OptionsBehavior.ResizeNodes = false;
            this.lstPermissions.OptionsMenu.EnableColumnMenu = false;
            this.lstPermissions.OptionsMenu.EnableFooterMenu = false;
            this.lstPermissions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstPermissions.OptionsView.ShowFocusedFrame = false;
            this.lstPermissions.OptionsView.ShowIndicator = false;
            this.lstPermissions.OptionsView.ShowRoot = false;
            this.lstPermissions.PopupHandler = null;
            this.lstPermissions.ReadOnly = true;
            this.lstPermissions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkAllowPrivilege});
            this.lstPermissions.UseCustomCellDrawing = false;
            this.lstPermissions.UseDefaultImage = false;
            this.lstPermissions.UsePreFocus = false;
            //
            // colPermission
            //
            resources.ApplyResources(this.colPermission, "colPermission");
            this.colPermission.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPermission.AppearanceCell.GradientMode")));
            this.colPermission.AppearanceCell.Image = null;
            this.colPermission.AppearanceCell.Options.UseFont = true;
            this.colPermission.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPermission.AppearanceHeader.Font")));
            this.colPermission.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPermission.AppearanceHeader.GradientMode")));
            this.colPermission.AppearanceHeader.Image = null;
            this.colPermission.AppearanceHeader.Options.UseFont = true;
            this.colPermission.AppearanceHeader.Options.UseTextOptions = true;
            this.colPermission.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPermission.FieldName = "DisplayName";
            this.colPermission.Name = "colPermission";
            this.colPermission.OptionsColumn.AllowEdit = false;
            this.colPermission.OptionsColumn.AllowMoveToCustomizationForm = false;
            //
            // colDescription
            //
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDescription.AppearanceCell.GradientMode")));
            this.colDescription.AppearanceCell.Image = null;
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDescription.AppearanceHeader.Font")));
            this.colDescription.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDescription.AppearanceHeader.GradientMode")));
            this.colDescription.AppearanceHeader.Image = null;
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            //
            // pageButtons1
            //
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageButtons1.Appearance.GradientMode")));
            this.pageButtons1.Appearance.Image = null;
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            //
            // teldaliaTableLayoutPanel1
            //
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllDeny, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllAllow, 0, 0);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            //
            // butAllDeny
            //
            this.butAllDeny.AccessibleDescription = null;
            this.butAllDeny.AccessibleName = null;
            resources.ApplyResources(this.butAllDeny, "butAllDeny");
            this.butAllDeny.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            this.butAllDeny.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Click;
            this.butAllDeny.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Disable;
            this.butAllDeny.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Over;
            this.butAllDeny.ButtonImage_Region = null;
            this.butAllDeny.Name = "butAllDeny";
            this.butAllDeny.Click += new System.EventHandler(this.butAllDeny_Click);
            //
            // butAllAllow
            //
            this.butAllAllow.AccessibleDescription = null;
            this.butAllAllow.AccessibleName = null;
            resources.ApplyResources(this.butAllAllow, "butAllAllow");
            this.butAllAllow.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Checked;
            this.butAllAllow.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Click;
            this.butAllAllow.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Disable;
            this.butAllAllow.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Over;
            this.butAllAllow.ButtonImage_Region = null;
            this.butAllAllow.Name = "butAllAllow";
            this.butAllAllow.Click += new System.EventHandler(this.butAllAllow_Click);
            //
            // PageDefDevicePermissions
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageDefDevicePermissions.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.lstPermissions);
            this.Name = "PageDefDevicePermissions";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageDefDevicePermission_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowPrivilege)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstPermissions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrivilege;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAllowPrivilege;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPermission;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllDeny;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllAllow;
        #endregion


    }
}
