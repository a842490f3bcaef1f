/*
 * A DevExpress WinForms page shows the resource items of a PmodResource presentation model in a
 * tree list. It lets the user add and remove items, pick a second language to compare, and apply
 * or cancel the edits, closing the popup form that hosts it. LoadData creates the model on its
 * first call and hooks its events. SelectedObjectChanged rebinds the list and controls, and the
 * edit events enable Apply and Cancel. Apply, Cancel, or validating with unsaved changes saves or
 * discards, then closes the host. Dispose sets ControlDisposing first so that late control events
 * are ignored, and then unhooks and disposes the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public class PageResource : ConfigPageBase
    {
        #region Ctor/Dstr
        /// <summary>
        /// expandedWidth must be read before ExpandResource(false) shrinks the list; in the other
        /// order the collapsed width would be stored and expanding would never widen the list. The
        /// page therefore always starts collapsed.
        /// </summary>
        public PageResource()
        {
            InitializeComponent();
            expandedWidth = lstResources.Width;
            ExpandResource(false);
        }
        #endregion

        #region Fields/Consts
        private PmodResource pmodResource;
        /// <summary>
        /// The list width as laid out from resources, restored each time the page is expanded.
        /// </summary>
        private int expandedWidth;
        #endregion

        #region Public Properties
        /// <summary>
        /// Null until the first LoadData call, because only Initialize assigns it.
        /// </summary>
        protected PmodResource PresentationModel
        {
            get { return pmodResource; }
            set { pmodResource = value; }
        }

        /// <summary>
        /// Uses the base value until a model exists, and after that is true exactly while the model
        /// reports unsaved changes.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                if (PresentationModel == null)
                    return base.RecurrenceTabStop;
                return PresentationModel.IsUnsavedChanges;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Rebinds the tree list to a fresh GetResourceItems result and fills the language lookup.
        /// If setting EditValue changes the editor's value, lookUpLanguages_EditValueChanged writes
        /// that language back to the model.
        /// </summary>
        private void InitDataBindingSource()
        {
            lstResources.DataSource = PresentationModel.GetResourceItems();
            lstResources.RefreshDataSource();
            lookUpLanguages.Properties.DataSource = PresentationModel.OtherLanguages;
            lookUpLanguages.EditValue = PresentationModel.SelectedLanguage;
        }

        #region 初始化和反初始化

        /// <summary>
        /// Subscribes eight model events; Uninitialize detaches the same eight, so a handler added
        /// here must also be removed there.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodResource(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.SelectedLanguageChanged += PresentationModel_SelectedLanguageChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            PresentationModel.PropertyChanged += PresentationModel_PropertyChanged;

        }

        /// <summary>
        /// Detaches the handlers attached in Initialize before disposing the model.
        /// SelectedLanguageChanged is detached here as well.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.SelectedLanguageChanged -= PresentationModel_SelectedLanguageChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.PropertyChanged -= PresentationModel_PropertyChanged;
                PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// ControlDisposing is set before the model is torn down so that the focus, edit-value and
        /// editor-validation handlers, which check it, return early while controls are disposed.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        #endregion

        /// <summary>
        /// When called off the UI thread, it re-invokes itself through Invoke on the control's
        /// thread and returns, so the buttons are only touched on the UI thread.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback callback = ChangeButtonStatus;
                Invoke(callback, new object[] { enableApply, enableCancel });
                return;
            }
            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// The button glyph records the state: Minus when expanded, Plus when collapsed, and
        /// butEditExpand_ButtonClick reads it. When collapsed, the list and buttons take the first
        /// layout column's absolute width, so with the 200F style both become 200 pixels wide, and
        /// the language lookup and second column are hidden.
        /// </summary>
        private void ExpandResource(bool expand)
        {
            if (expand)
            {
                butEditExpand.Properties.Buttons[0].Kind = ButtonPredefines.Minus;
                lookUpLanguages.Visible = true;
                lstResources.OptionsView.ShowColumns = true;
                lstResources.Width = expandedWidth;
                pageButtons1.Width = expandedWidth;
                colResourceText.Visible = true;
            }
            else
            {
                butEditExpand.Properties.Buttons[0].Kind = ButtonPredefines.Plus;
                lookUpLanguages.Visible = false;
                lstResources.OptionsView.ShowColumns = false;
                lstResources.Width = Convert.ToInt32(tableLayoutPanel1.ColumnStyles[0].Width);
                pageButtons1.Width = Convert.ToInt32(tableLayoutPanel1.ColumnStyles[0].Width);
                colResourceText.Visible = false;
            }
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
        /// Matches buttons by their string Tag and returns null when none matches;
        /// UpdateEditControls dereferences the result, so a button tagged "Remove" must exist.
        /// </summary>
        private EditorButton FindEditorButton(string findText)
        {
            foreach (EditorButton tmpButton in butEditResource.Properties.Buttons)
            {
                string tag = tmpButton.Tag as string;
                if (tag == findText)
                    return tmpButton;
            }
            return null;
        }

        /// <summary>
        /// Remove is enabled only while a node is focused.
        /// </summary>
        private void UpdateEditControls()
        {
            if (lstResources.FocusedNode == null)
            {
                FindEditorButton("Remove").Enabled = false;
            }
            else
            {
                FindEditorButton("Remove").Enabled = true;
            }
        }

        /// <summary>
        /// The host's result is set only when the form implements IPopupForm, but the page disposes
        /// itself either way.
        /// </summary>
        private void CloseParentForm(bool isOK)
        {
            IPopupForm parentForm = FindForm() as IPopupForm;
            // The focused record is read before Dispose; with isOK true its EditableResource
            // becomes the popup's DialogValue, and no value is set when no record is focused.
            PmodResource.ResourceItem item = lstResources.FocusedDataRecord as PmodResource.ResourceItem;

            if (parentForm != null)
            {
                parentForm.DialogResult = (isOK ? DialogResult.OK : DialogResult.Cancel);
                if (isOK && item != null)
                    parentForm.DialogValue = item.EditableResource;
            }
            Dispose();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Later calls reuse the existing model and ignore the model argument; only nodeType is
        /// passed on to Load.
        /// </summary>
        public void LoadData(PmodConfigManager model, TeldaliaNodeType nodeType)
        {
            if (PresentationModel == null)
                Initialize(model);
            PresentationModel.Load(nodeType);
        }

        #endregion

        #region Event Handlers

        #region Presentation Model Event Handlers

        /// <summary>
        /// Refresh redraws the text column for the new language without rebinding the data source.
        /// </summary>
        private void PresentationModel_SelectedLanguageChanged(object sender, EventArgs e)
        {
            lstResources.Refresh();
        }

        /// <summary>
        /// RefreshDataSource re-reads the bound items after the model has saved.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            lstResources.RefreshDataSource();
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            lstResources.RefreshDataSource();
        }

        /// <summary>
        /// Any edit enables both Apply and Cancel; no handler on this page disables them again.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Only the first message is shown.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// The order matters: the data is rebound first, so that UpdateEditControls sees the focus
        /// of the new list. Resource editing is hidden for the RegionLanguages and Language node
        /// types.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitDataBindingSource();

            TeldaliaNodeType type = PresentationModel.SelectedNodeType;
            if (type == TeldaliaNodeType.RegionLanguages || type == TeldaliaNodeType.Language)
                butEditResource.Visible = false;
            else butEditResource.Visible = true;

            UpdateEditControls();
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Only the first validation error is shown to the user.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        /// <summary>
        /// Leaving the page with unsaved changes discards them and closes the host with Cancel;
        /// e.Cancel is never set, so focus is not held on the page.
        /// </summary>
        private void PageResource_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel != null && PresentationModel.IsUnsavedChanges)
            {
                CancelChanges();
                CloseParentForm(false);
            }
        }

        /// <summary>
        /// If IsSaveOK returns false, nothing is saved and the page stays open.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    {
                        if (PresentationModel.IsSaveOK())
                        {
                            SaveChanges();
                            CloseParentForm(true);
                        }
                    }
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    CloseParentForm(false);
                    break;
            }
        }

        /// <summary>
        /// Skipped during disposal, when the focused node changes as the list is torn down.
        /// </summary>
        private void lstResources_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing)
                return;
            UpdateEditControls();
        }

        /// <summary>
        /// Plus means the page is currently collapsed, so a click on it expands the page.
        /// </summary>
        private void butEditExpand_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
                ExpandResource(true);
            else ExpandResource(false);
        }

        /// <summary>
        /// A cleared lookup gives null, which is passed on to the model as the selected language.
        /// </summary>
        private void lookUpLanguages_EditValueChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;
            Language selectedLanguage = lookUpLanguages.EditValue as Language;
            PresentationModel.SelectedLanguage = selectedLanguage;
        }

        /// <summary>
        /// Button actions are told apart by their Tag text. For Add, the focus handler is detached
        /// while the list is refreshed and the last node is focused, so it runs once afterwards
        /// through the UpdateEditControls call, and then the inline editor opens on that node.
        /// </summary>
        private void butEditResource_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string compareText = e.Button.Tag as string;
            if (compareText == "Add")
            {
                PmodResource.ResourceItem newRecord = PresentationModel.AddNewResource();
                if (newRecord != null)
                {
                    lstResources.FocusedNodeChanged -= lstResources_FocusedNodeChanged;
                    lstResources.RefreshDataSource();
                    lstResources.SetFocusedNode(lstResources.MoveLast());
                    lstResources.FocusedNodeChanged += lstResources_FocusedNodeChanged;
                    UpdateEditControls();
                    lstResources.ShowEditor();
                }
            }
            else if (compareText == "Remove")
            {
                if (lstResources.FocusedNode == null)
                    return;
                // The cast yields null if the focused record is not a ResourceItem, and that null
                // is passed on.
                PresentationModel.RemoveResource(lstResources.FocusedDataRecord as PmodResource.ResourceItem);
                lstResources.RefreshDataSource();
            }
        }

        /// <summary>
        /// Only an exactly empty string is rejected; null and whitespace-only text pass this check.
        /// </summary>
        private void lstResources_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (ControlDisposing)
                return;
            string text = e.Value as string;
            if (text == string.Empty)
            {
                e.Valid = false;
                e.ErrorText = "Can't set empty text.";
            }
        }

        #endregion

        #region Dispose/Designer

        private IContainer components;
        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private TeldaliaTreeList lstResources;
        private TreeListColumn colResourceName;
        private ButtonEdit butEditExpand;
        private ButtonEdit butEditResource;
        private LookUpEdit lookUpLanguages;
        private TreeListColumn colResourceText;
        private TeldaliaTableLayoutPanel layoutTopButton;
        private LabelControl labelControl1;
        private PageButtons pageButtons1;

        /// <summary>
        /// BeforeDisposeComponents runs first, so the model is unhooked and disposed before the
        /// child components are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, loads most sizes and texts from the class's resources, and wires
        /// the handlers above; the constructor relies on lstResources already having its width when
        /// this returns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageResource));
            this.tableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.lstResources = new TeldaliaTreeList();
            this.colResourceName = new TreeListColumn();
            this.colResourceText = new TreeListColumn();
            this.butEditResource = new ButtonEdit();
            this.lookUpLanguages = new LookUpEdit();
            this.layoutTopButton = new TeldaliaTableLayoutPanel();
            this.butEditExpand = new ButtonEdit();
            this.labelControl1 = new LabelControl();
            this.pageButtons1 = new PageButtons();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.lstResources)).BeginInit();
            ((ISupportInitialize)(this.butEditResource.Properties)).BeginInit();
            ((ISupportInitialize)(this.lookUpLanguages.Properties)).BeginInit();
            this.layoutTopButton.SuspendLayout();
            ((ISupportInitialize)(this.butEditExpand.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            // The column styles stand here rather than in the resources (Mono refuses a
            // TableLayoutSettings set as the resource LayoutSettings), before the controls, which
            // give the columns still without a style AutoSize ones; ExpandResource reads the first
            // column's width as the collapsed list width.
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lstResources, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.butEditResource, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lookUpLanguages, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.layoutTopButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pageButtons1, 0, 3);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lstResources
            // 
            this.lstResources.AccessibleDescription = null;
            this.lstResources.AccessibleName = null;
            this.lstResources.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstResources, "lstResources");
            this.lstResources.BackgroundImage = null;
            this.lstResources.CheckboxColumn = null;
            this.lstResources.Columns.AddRange(new TreeListColumn[] {
            this.colResourceName,
            this.colResourceText});
            this.tableLayoutPanel1.SetColumnSpan(this.lstResources, 2);
            this.lstResources.Font = null;
            this.lstResources.Name = "lstResources";
            this.lstResources.OptionsMenu.EnableColumnMenu = false;
            this.lstResources.OptionsMenu.EnableFooterMenu = false;
            this.lstResources.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstResources.OptionsView.ShowIndicator = false;
            this.lstResources.OptionsView.ShowRoot = false;
            this.lstResources.PopupHandler = null;
            this.lstResources.ReadOnly = true;
            this.lstResources.UseCustomCellDrawing = false;
            this.lstResources.UseDefaultImage = false;
            this.lstResources.UsePreFocus = false;
            this.lstResources.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstResources_FocusedNodeChanged);
            this.lstResources.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.lstResources_ValidatingEditor);
            // 
            // colResourceName
            // 
            resources.ApplyResources(this.colResourceName, "colResourceName");
            this.colResourceName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colResourceName.AppearanceCell.Options.UseFont = true;
            this.colResourceName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colResourceName.AppearanceHeader.Options.UseFont = true;
            this.colResourceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colResourceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colResourceName.FieldName = "CurrentResourceText";
            this.colResourceName.Name = "colResourceName";
            this.colResourceName.OptionsColumn.AllowMove = false;
            this.colResourceName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colResourceName.OptionsColumn.AllowSize = false;
            this.colResourceName.OptionsColumn.FixedWidth = true;
            this.colResourceName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colResourceText
            // 
            resources.ApplyResources(this.colResourceText, "colResourceText");
            this.colResourceText.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colResourceText.AppearanceCell.Options.UseFont = true;
            this.colResourceText.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colResourceText.AppearanceHeader.Options.UseFont = true;
            this.colResourceText.AppearanceHeader.Options.UseTextOptions = true;
            this.colResourceText.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colResourceText.FieldName = "OtherResourceText";
            this.colResourceText.Name = "colResourceText";
            this.colResourceText.OptionsColumn.AllowMove = false;
            this.colResourceText.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colResourceText.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // butEditResource
            // 
            resources.ApplyResources(this.butEditResource, "butEditResource");
            this.butEditResource.BackgroundImage = null;
            this.butEditResource.EditValue = null;
            this.butEditResource.Name = "butEditResource";
            this.butEditResource.Properties.AccessibleDescription = null;
            this.butEditResource.Properties.AccessibleName = null;
            this.butEditResource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditResource.Properties.Appearance.Options.UseFont = true;
            this.butEditResource.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditResource.Properties.AppearanceDisabled.Options.UseFont = true;
            this.butEditResource.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditResource.Properties.AppearanceFocused.Options.UseFont = true;
            this.butEditResource.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditResource.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.butEditResource.Properties.AutoHeight = ((bool)(resources.GetObject("butEditResource.Properties.AutoHeight")));
            this.butEditResource.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(resources.GetString("butEditResource.Properties.Buttons"), ((ButtonPredefines)(resources.GetObject("butEditResource.Properties.Buttons1")))),
            new EditorButton(resources.GetString("butEditResource.Properties.Buttons2"), ((ButtonPredefines)(resources.GetObject("butEditResource.Properties.Buttons3"))))});
            this.butEditResource.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("butEditResource.Properties.Mask.AutoComplete")));
            this.butEditResource.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("butEditResource.Properties.Mask.BeepOnError")));
            this.butEditResource.Properties.Mask.EditMask = resources.GetString("butEditResource.Properties.Mask.EditMask");
            this.butEditResource.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("butEditResource.Properties.Mask.IgnoreMaskBlank")));
            this.butEditResource.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("butEditResource.Properties.Mask.MaskType")));
            this.butEditResource.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("butEditResource.Properties.Mask.PlaceHolder")));
            this.butEditResource.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("butEditResource.Properties.Mask.SaveLiteral")));
            this.butEditResource.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("butEditResource.Properties.Mask.ShowPlaceHolders")));
            this.butEditResource.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("butEditResource.Properties.Mask.UseMaskAsDisplayFormat")));
            this.butEditResource.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.butEditResource.ButtonClick += new ButtonPressedEventHandler(this.butEditResource_ButtonClick);
            // 
            // lookUpLanguages
            // 
            resources.ApplyResources(this.lookUpLanguages, "lookUpLanguages");
            this.lookUpLanguages.BackgroundImage = null;
            this.lookUpLanguages.EditValue = null;
            this.lookUpLanguages.Name = "lookUpLanguages";
            this.lookUpLanguages.Properties.AccessibleDescription = null;
            this.lookUpLanguages.Properties.AccessibleName = null;
            this.lookUpLanguages.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpLanguages.Properties.Appearance.Options.UseFont = true;
            this.lookUpLanguages.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpLanguages.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpLanguages.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpLanguages.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpLanguages.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpLanguages.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpLanguages.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpLanguages.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpLanguages.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpLanguages.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpLanguages.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpLanguages.Properties.AutoHeight")));
            this.lookUpLanguages.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("lookUpLanguages.Properties.Buttons"))))});
            this.lookUpLanguages.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("LanguageName", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpLanguages.Properties.DisplayMember = "LanguageName";
            this.lookUpLanguages.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("lookUpLanguages.Properties.Mask.AutoComplete")));
            this.lookUpLanguages.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("lookUpLanguages.Properties.Mask.BeepOnError")));
            this.lookUpLanguages.Properties.Mask.EditMask = resources.GetString("lookUpLanguages.Properties.Mask.EditMask");
            this.lookUpLanguages.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("lookUpLanguages.Properties.Mask.IgnoreMaskBlank")));
            this.lookUpLanguages.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("lookUpLanguages.Properties.Mask.MaskType")));
            this.lookUpLanguages.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("lookUpLanguages.Properties.Mask.PlaceHolder")));
            this.lookUpLanguages.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("lookUpLanguages.Properties.Mask.SaveLiteral")));
            this.lookUpLanguages.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("lookUpLanguages.Properties.Mask.ShowPlaceHolders")));
            this.lookUpLanguages.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("lookUpLanguages.Properties.Mask.UseMaskAsDisplayFormat")));
            this.lookUpLanguages.Properties.NullText = resources.GetString("lookUpLanguages.Properties.NullText");
            this.lookUpLanguages.Properties.ShowHeader = false;
            this.lookUpLanguages.EditValueChanged += new EventHandler(this.lookUpLanguages_EditValueChanged);
            // 
            // layoutTopButton
            // 
            this.layoutTopButton.AccessibleDescription = null;
            this.layoutTopButton.AccessibleName = null;
            resources.ApplyResources(this.layoutTopButton, "layoutTopButton");
            this.layoutTopButton.BackgroundImage = null;
            this.layoutTopButton.Controls.Add(this.butEditExpand, 1, 0);
            this.layoutTopButton.Controls.Add(this.labelControl1, 0, 0);
            this.layoutTopButton.Font = null;
            this.layoutTopButton.Name = "layoutTopButton";
            // 
            // butEditExpand
            // 
            resources.ApplyResources(this.butEditExpand, "butEditExpand");
            this.butEditExpand.BackgroundImage = null;
            this.butEditExpand.EditValue = null;
            this.butEditExpand.Name = "butEditExpand";
            this.butEditExpand.Properties.AccessibleDescription = null;
            this.butEditExpand.Properties.AccessibleName = null;
            this.butEditExpand.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditExpand.Properties.Appearance.Options.UseFont = true;
            this.butEditExpand.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditExpand.Properties.AppearanceDisabled.Options.UseFont = true;
            this.butEditExpand.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditExpand.Properties.AppearanceFocused.Options.UseFont = true;
            this.butEditExpand.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditExpand.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.butEditExpand.Properties.AutoHeight = ((bool)(resources.GetObject("butEditExpand.Properties.AutoHeight")));
            this.butEditExpand.Properties.BorderStyle = BorderStyles.NoBorder;
            this.butEditExpand.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("butEditExpand.Properties.Buttons"))))});
            this.butEditExpand.Properties.ButtonsStyle = BorderStyles.UltraFlat;
            this.butEditExpand.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.butEditExpand.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.butEditExpand.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("butEditExpand.Properties.Mask.AutoComplete")));
            this.butEditExpand.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("butEditExpand.Properties.Mask.BeepOnError")));
            this.butEditExpand.Properties.Mask.EditMask = resources.GetString("butEditExpand.Properties.Mask.EditMask");
            this.butEditExpand.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("butEditExpand.Properties.Mask.IgnoreMaskBlank")));
            this.butEditExpand.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("butEditExpand.Properties.Mask.MaskType")));
            this.butEditExpand.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("butEditExpand.Properties.Mask.PlaceHolder")));
            this.butEditExpand.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("butEditExpand.Properties.Mask.SaveLiteral")));
            this.butEditExpand.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("butEditExpand.Properties.Mask.ShowPlaceHolders")));
            this.butEditExpand.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("butEditExpand.Properties.Mask.UseMaskAsDisplayFormat")));
            this.butEditExpand.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.butEditExpand.Properties.UseParentBackground = true;
            this.butEditExpand.ButtonClick += new ButtonPressedEventHandler(this.butEditExpand_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.tableLayoutPanel1.SetColumnSpan(this.pageButtons1, 2);
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = PageButtonsType.Apply | PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageResource
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageResource";
            this.Validating += new CancelEventHandler(this.PageResource_Validating);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.lstResources)).EndInit();
            ((ISupportInitialize)(this.butEditResource.Properties)).EndInit();
            ((ISupportInitialize)(this.lookUpLanguages.Properties)).EndInit();
            this.layoutTopButton.ResumeLayout(false);
            this.layoutTopButton.PerformLayout();
            ((ISupportInitialize)(this.butEditExpand.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
