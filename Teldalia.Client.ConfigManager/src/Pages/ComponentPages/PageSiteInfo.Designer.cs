using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageSiteInfo
    {
        private IContainer components;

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

        private static void ApplyAppearance(ComponentResourceManager resources, AppearanceObject appearance, string key)
        {
            appearance.GradientMode = (LinearGradientMode)resources.GetObject(key + ".GradientMode");
            appearance.Image = null;
            appearance.Options.UseFont = true;
        }

        private static void ApplyEditAppearances(ComponentResourceManager resources, RepositoryItem properties, string prefix)
        {
            ApplyAppearance(resources, properties.Appearance, prefix + ".Appearance");
            ApplyAppearance(resources, properties.AppearanceDisabled, prefix + ".AppearanceDisabled");
            ApplyAppearance(resources, properties.AppearanceFocused, prefix + ".AppearanceFocused");
            ApplyAppearance(resources, properties.AppearanceReadOnly, prefix + ".AppearanceReadOnly");
            properties.AutoHeight = (bool)resources.GetObject(prefix + ".AutoHeight");
        }

        private static void ApplyMask(ComponentResourceManager resources, RepositoryItemTextEdit properties, string prefix)
        {
            string key = prefix + ".Mask.";
            properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject(key + "AutoComplete");
            properties.Mask.BeepOnError = (bool)resources.GetObject(key + "BeepOnError");
            properties.Mask.EditMask = resources.GetString(key + "EditMask");
            properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject(key + "IgnoreMaskBlank");
            properties.Mask.MaskType = (MaskType)resources.GetObject(key + "MaskType");
            properties.Mask.PlaceHolder = (char)resources.GetObject(key + "PlaceHolder");
            properties.Mask.SaveLiteral = (bool)resources.GetObject(key + "SaveLiteral");
            properties.Mask.ShowPlaceHolders = (bool)resources.GetObject(key + "ShowPlaceHolders");
            properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject(key + "UseMaskAsDisplayFormat");
        }

        private static void ApplyNullValuePrompt(ComponentResourceManager resources, RepositoryItemTextEdit properties, string prefix)
        {
            properties.NullValuePrompt = resources.GetString(prefix + ".NullValuePrompt");
            properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject(prefix + ".NullValuePromptShowForEmptyValue");
        }

        private static void ApplyTextEditResources(ComponentResourceManager resources, RepositoryItemTextEdit properties, string prefix)
        {
            ApplyEditAppearances(resources, properties, prefix);
            ApplyMask(resources, properties, prefix);
            ApplyNullValuePrompt(resources, properties, prefix);
        }

        private static void ApplyLabelAppearance(ComponentResourceManager resources, LabelControl label, string name, bool withForeColor)
        {
            label.Appearance.DisabledImage = null;
            label.Appearance.Font = (Font)resources.GetObject(name + ".Appearance.Font");
            if (withForeColor)
            {
                label.Appearance.ForeColor = (Color)resources.GetObject(name + ".Appearance.ForeColor");
            }
            label.Appearance.GradientMode = (LinearGradientMode)resources.GetObject(name + ".Appearance.GradientMode");
            label.Appearance.HoverImage = null;
            label.Appearance.Image = null;
            label.Appearance.PressedImage = null;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageSiteInfo));
            this.lblPolicePhone = new LabelControl();
            this.lblCity = new LabelControl();
            this.siteBindingSource = new BindingSource(this.components);
            this.lblCountry = new LabelControl();
            this.lblName = new LabelControl();
            this.txtName = new TextEdit();
            this.txtPolicePhone = new TextEdit();
            this.txtFirePhone = new TextEdit();
            this.lblFirePhone = new LabelControl();
            this.pageButtons1 = new PageButtons();
            this.tableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.tableLayoutPanel5 = new TeldaliaTableLayoutPanel();
            this.txtEmail = new TextEdit();
            this.lblEmail = new LabelControl();
            this.lblPrimaryContact = new LabelControl();
            this.lblSecondaryContact = new LabelControl();
            this.txtPrimaryContact = new TextEdit();
            this.labelControl17 = new LabelControl();
            this.txtNote1 = new TextEdit();
            this.lblDescription = new LabelControl();
            this.memoDesc = new MemoEdit();
            this.lblNote2 = new LabelControl();
            this.txtNote2 = new TextEdit();
            this.lblNote1 = new LabelControl();
            this.lblPhone = new LabelControl();
            this.lblOpened = new LabelControl();
            this.lblCompany = new LabelControl();
            this.lblOwned = new LabelControl();
            this.txtPhone = new TextEdit();
            this.dtOpened = new DateEdit();
            this.txtCompany = new TextEdit();
            this.txtOwned = new TextEdit();
            this.lblMaintenance = new LabelControl();
            this.txtMaintenance = new TextEdit();
            this.txtSecondaryContact = new TextEdit();
            this.tableLayoutPanel3 = new TeldaliaTableLayoutPanel();
            this.lblGroup = new LabelControl();
            this.popupEditSiteGroup = new PopupContainerEdit();
            this.popupControlSiteGroup = new PopupContainerControl();
            this.pageTreeView = new PageTreeView();
            this.tableLayoutPanel4 = new TeldaliaTableLayoutPanel();
            this.labelControl13 = new LabelControl();
            this.memoAddress = new TeldaliaMemoEdit();
            this.cboTimeZones = new LookUpEdit();
            this.lblAddress = new LabelControl();
            this.lblState = new LabelControl();
            this.lblTimeZone = new LabelControl();
            this.lblLatitude = new LabelControl();
            this.lblLongtitude = new LabelControl();
            this.spinEditLatitude = new SpinEdit();
            this.spinEditLongitude = new SpinEdit();
            this.mruEditCountry = new MRUEdit();
            this.mruEditState = new MRUEdit();
            this.mruEditCity = new MRUEdit();
            ((ISupportInitialize)(this.siteBindingSource)).BeginInit();
            ((ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPolicePhone.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtFirePhone.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPrimaryContact.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtNote1.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoDesc.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtNote2.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((ISupportInitialize)(this.dtOpened.Properties.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dtOpened.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtOwned.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtMaintenance.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSecondaryContact.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)(this.popupEditSiteGroup.Properties)).BeginInit();
            ((ISupportInitialize)(this.popupControlSiteGroup)).BeginInit();
            this.popupControlSiteGroup.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)(((MemoEdit)this.memoAddress).Properties)).BeginInit();
            ((ISupportInitialize)(this.cboTimeZones.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditLatitude.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditLongitude.Properties)).BeginInit();
            ((ISupportInitialize)(this.mruEditCountry.Properties)).BeginInit();
            ((ISupportInitialize)(this.mruEditState.Properties)).BeginInit();
            ((ISupportInitialize)(this.mruEditCity.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPolicePhone
            // 
            resources.ApplyResources(this.lblPolicePhone, "lblPolicePhone");
            this.lblPolicePhone.Name = "lblPolicePhone";
            this.lblPolicePhone.Tag = "PolicePhone";
            // 
            // lblCity
            // 
            resources.ApplyResources(this.lblCity, "lblCity");
            this.lblCity.Name = "lblCity";
            this.lblCity.Tag = "City";
            // 
            // siteBindingSource
            // 
            this.siteBindingSource.AllowNew = false;
            this.siteBindingSource.DataSource = typeof(Site);
            // 
            // lblCountry
            // 
            resources.ApplyResources(this.lblCountry, "lblCountry");
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Tag = "Country";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            ApplyLabelAppearance(resources, this.lblName, "lblName", false);
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtName.EditValue = null;
            this.txtName.Name = "txtName";
            ApplyTextEditResources(resources, this.txtName.Properties, "txtName.Properties");
            this.txtName.Properties.MaxLength = 50;
            // 
            // txtPolicePhone
            // 
            resources.ApplyResources(this.txtPolicePhone, "txtPolicePhone");
            this.txtPolicePhone.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "PolicePhone", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtPolicePhone.EditValue = null;
            this.txtPolicePhone.Name = "txtPolicePhone";
            ApplyTextEditResources(resources, this.txtPolicePhone.Properties, "txtPolicePhone.Properties");
            this.txtPolicePhone.Properties.MaxLength = 20;
            this.txtPolicePhone.Tag = "PolicePhone";
            // 
            // txtFirePhone
            // 
            resources.ApplyResources(this.txtFirePhone, "txtFirePhone");
            this.txtFirePhone.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "FirePhone", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtFirePhone.EditValue = null;
            this.txtFirePhone.Name = "txtFirePhone";
            ApplyTextEditResources(resources, this.txtFirePhone.Properties, "txtFirePhone.Properties");
            this.txtFirePhone.Properties.MaxLength = 20;
            this.txtFirePhone.Tag = "FirePhone";
            // 
            // lblFirePhone
            // 
            resources.ApplyResources(this.lblFirePhone, "lblFirePhone");
            this.lblFirePhone.Name = "lblFirePhone";
            this.lblFirePhone.Tag = "FirePhone";
            // 
            // pageButtons1
            // 
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            ApplyAppearance(resources, this.pageButtons1.Appearance, "pageButtons1.Appearance");
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = PageButtonsType.Apply | PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.txtEmail, 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.lblEmail, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.lblPrimaryContact, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblSecondaryContact, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtPrimaryContact, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl17, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblFirePhone, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.txtFirePhone, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.lblPolicePhone, 3, 6);
            this.tableLayoutPanel5.Controls.Add(this.txtPolicePhone, 4, 6);
            this.tableLayoutPanel5.Controls.Add(this.txtNote1, 1, 8);
            this.tableLayoutPanel5.Controls.Add(this.lblDescription, 0, 10);
            this.tableLayoutPanel5.Controls.Add(this.memoDesc, 1, 10);
            this.tableLayoutPanel5.Controls.Add(this.lblNote2, 0, 9);
            this.tableLayoutPanel5.Controls.Add(this.txtNote2, 1, 9);
            this.tableLayoutPanel5.Controls.Add(this.lblNote1, 0, 8);
            this.tableLayoutPanel5.Controls.Add(this.lblPhone, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.lblOpened, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.lblCompany, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lblOwned, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.txtPhone, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.dtOpened, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.txtCompany, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.txtOwned, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.lblMaintenance, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.txtMaintenance, 4, 2);
            this.tableLayoutPanel5.Controls.Add(this.txtSecondaryContact, 4, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.tableLayoutPanel5.SetColumnSpan(this.txtEmail, 4);
            this.txtEmail.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Email", true));
            this.txtEmail.EditValue = null;
            this.txtEmail.Name = "txtEmail";
            ApplyTextEditResources(resources, this.txtEmail.Properties, "txtEmail.Properties");
            this.txtEmail.Properties.MaxLength = 100;
            this.txtEmail.Tag = "EMail";
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Tag = "EMail";
            // 
            // lblPrimaryContact
            // 
            resources.ApplyResources(this.lblPrimaryContact, "lblPrimaryContact");
            this.lblPrimaryContact.Name = "lblPrimaryContact";
            this.lblPrimaryContact.Tag = "PrimaryContact";
            // 
            // lblSecondaryContact
            // 
            resources.ApplyResources(this.lblSecondaryContact, "lblSecondaryContact");
            this.lblSecondaryContact.Name = "lblSecondaryContact";
            this.lblSecondaryContact.Tag = "SecondaryContact";
            // 
            // txtPrimaryContact
            // 
            resources.ApplyResources(this.txtPrimaryContact, "txtPrimaryContact");
            this.txtPrimaryContact.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "PrimaryContact", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtPrimaryContact.EditValue = null;
            this.txtPrimaryContact.Name = "txtPrimaryContact";
            ApplyTextEditResources(resources, this.txtPrimaryContact.Properties, "txtPrimaryContact.Properties");
            this.txtPrimaryContact.Properties.MaxLength = 100;
            this.txtPrimaryContact.Tag = "PrimaryContact";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            ApplyLabelAppearance(resources, this.labelControl17, "labelControl17", true);
            this.labelControl17.Name = "labelControl17";
            // 
            // txtNote1
            // 
            resources.ApplyResources(this.txtNote1, "txtNote1");
            this.tableLayoutPanel5.SetColumnSpan(this.txtNote1, 4);
            this.txtNote1.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Reserved1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtNote1.EditValue = null;
            this.txtNote1.Name = "txtNote1";
            ApplyTextEditResources(resources, this.txtNote1.Properties, "txtNote1.Properties");
            this.txtNote1.Properties.MaxLength = 50;
            this.txtNote1.Tag = "Note1";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Tag = "Description";
            // 
            // memoDesc
            // 
            resources.ApplyResources(this.memoDesc, "memoDesc");
            this.tableLayoutPanel5.SetColumnSpan(this.memoDesc, 4);
            this.memoDesc.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Description", true, DataSourceUpdateMode.OnPropertyChanged));
            this.memoDesc.EditValue = null;
            this.memoDesc.MaximumSize = new Size(0, 150);
            this.memoDesc.Name = "memoDesc";
            ApplyAppearance(resources, this.memoDesc.Properties.Appearance, "memoDesc.Properties.Appearance");
            this.memoDesc.Properties.MaxLength = 80;
            ApplyNullValuePrompt(resources, this.memoDesc.Properties, "memoDesc.Properties");
            this.memoDesc.Tag = "Description";
            // 
            // lblNote2
            // 
            resources.ApplyResources(this.lblNote2, "lblNote2");
            this.lblNote2.Name = "lblNote2";
            this.lblNote2.Tag = "Note2";
            // 
            // txtNote2
            // 
            resources.ApplyResources(this.txtNote2, "txtNote2");
            this.tableLayoutPanel5.SetColumnSpan(this.txtNote2, 4);
            this.txtNote2.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Reserved2", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtNote2.EditValue = null;
            this.txtNote2.Name = "txtNote2";
            ApplyTextEditResources(resources, this.txtNote2.Properties, "txtNote2.Properties");
            this.txtNote2.Properties.MaxLength = 50;
            this.txtNote2.Tag = "Note2";
            // 
            // lblNote1
            // 
            resources.ApplyResources(this.lblNote1, "lblNote1");
            this.lblNote1.Name = "lblNote1";
            this.lblNote1.Tag = "Note1";
            // 
            // lblPhone
            // 
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Tag = "Phone";
            // 
            // lblOpened
            // 
            resources.ApplyResources(this.lblOpened, "lblOpened");
            this.lblOpened.Name = "lblOpened";
            this.lblOpened.Tag = "OpenedDate";
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, "lblCompany");
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Tag = "Company";
            // 
            // lblOwned
            // 
            resources.ApplyResources(this.lblOwned, "lblOwned");
            this.lblOwned.Name = "lblOwned";
            this.lblOwned.Tag = "Owned";
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Phone", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtPhone.EditValue = null;
            this.txtPhone.Name = "txtPhone";
            ApplyTextEditResources(resources, this.txtPhone.Properties, "txtPhone.Properties");
            this.txtPhone.Properties.MaxLength = 20;
            this.txtPhone.Tag = "Phone";
            // 
            // dtOpened
            // 
            resources.ApplyResources(this.dtOpened, "dtOpened");
            this.dtOpened.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "DateTimeOpened", true, DataSourceUpdateMode.OnPropertyChanged));
            this.dtOpened.EditValue = null;
            this.dtOpened.Name = "dtOpened";
            this.dtOpened.Properties.AutoHeight = (bool)resources.GetObject("dtOpened.Properties.AutoHeight");
            this.dtOpened.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("dtOpened.Properties.Buttons"))});
            ApplyMask(resources, this.dtOpened.Properties, "dtOpened.Properties");
            ApplyNullValuePrompt(resources, this.dtOpened.Properties, "dtOpened.Properties");
            this.dtOpened.Properties.VistaTimeProperties.AutoHeight = (bool)resources.GetObject("dtOpened.Properties.VistaTimeProperties.AutoHeight");
            this.dtOpened.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            ApplyMask(resources, this.dtOpened.Properties.VistaTimeProperties, "dtOpened.Properties.VistaTimeProperties");
            ApplyNullValuePrompt(resources, this.dtOpened.Properties.VistaTimeProperties, "dtOpened.Properties.VistaTimeProperties");
            this.dtOpened.Tag = "OpenedDate";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Company", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtCompany.EditValue = null;
            this.txtCompany.Name = "txtCompany";
            ApplyTextEditResources(resources, this.txtCompany.Properties, "txtCompany.Properties");
            this.txtCompany.Properties.MaxLength = 50;
            this.txtCompany.Tag = "Company";
            // 
            // txtOwned
            // 
            resources.ApplyResources(this.txtOwned, "txtOwned");
            this.txtOwned.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "AssetOwner", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtOwned.EditValue = null;
            this.txtOwned.Name = "txtOwned";
            ApplyTextEditResources(resources, this.txtOwned.Properties, "txtOwned.Properties");
            this.txtOwned.Properties.MaxLength = 50;
            this.txtOwned.Tag = "Owned";
            // 
            // lblMaintenance
            // 
            resources.ApplyResources(this.lblMaintenance, "lblMaintenance");
            this.lblMaintenance.Name = "lblMaintenance";
            this.lblMaintenance.Tag = "Maintenance";
            // 
            // txtMaintenance
            // 
            resources.ApplyResources(this.txtMaintenance, "txtMaintenance");
            this.txtMaintenance.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "MaintenanceCo", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtMaintenance.EditValue = null;
            this.txtMaintenance.Name = "txtMaintenance";
            ApplyTextEditResources(resources, this.txtMaintenance.Properties, "txtMaintenance.Properties");
            this.txtMaintenance.Properties.MaxLength = 50;
            this.txtMaintenance.Tag = "Maintenance";
            // 
            // txtSecondaryContact
            // 
            resources.ApplyResources(this.txtSecondaryContact, "txtSecondaryContact");
            this.txtSecondaryContact.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "SecondaryContact", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtSecondaryContact.EditValue = null;
            this.txtSecondaryContact.Name = "txtSecondaryContact";
            ApplyTextEditResources(resources, this.txtSecondaryContact.Properties, "txtSecondaryContact.Properties");
            this.txtSecondaryContact.Properties.MaxLength = 100;
            this.txtSecondaryContact.Tag = "SecondaryContact";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lblGroup, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.popupEditSiteGroup, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblGroup
            // 
            resources.ApplyResources(this.lblGroup, "lblGroup");
            this.lblGroup.Name = "lblGroup";
            // 
            // popupEditSiteGroup
            // 
            resources.ApplyResources(this.popupEditSiteGroup, "popupEditSiteGroup");
            this.popupEditSiteGroup.EditValue = null;
            this.popupEditSiteGroup.Name = "popupEditSiteGroup";
            ApplyEditAppearances(resources, this.popupEditSiteGroup.Properties, "popupEditSiteGroup.Properties");
            ApplyAppearance(resources, this.popupEditSiteGroup.Properties.AppearanceDropDown, "popupEditSiteGroup.Properties.AppearanceDropDown");
            this.popupEditSiteGroup.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("popupEditSiteGroup.Properties.Buttons"))});
            ApplyMask(resources, this.popupEditSiteGroup.Properties, "popupEditSiteGroup.Properties");
            this.popupEditSiteGroup.Properties.MaxLength = 50;
            ApplyNullValuePrompt(resources, this.popupEditSiteGroup.Properties, "popupEditSiteGroup.Properties");
            this.popupEditSiteGroup.Properties.PopupControl = this.popupControlSiteGroup;
            this.popupEditSiteGroup.QueryResultValue += new QueryResultValueEventHandler(this.popupEditSiteGroup_QueryResultValue);
            this.popupEditSiteGroup.QueryPopUp += new CancelEventHandler(this.popupEditSiteGroup_QueryPopUp);
            // 
            // popupControlSiteGroup
            // 
            resources.ApplyResources(this.popupControlSiteGroup, "popupControlSiteGroup");
            this.popupControlSiteGroup.Controls.Add(this.pageTreeView);
            this.popupControlSiteGroup.Name = "popupControlSiteGroup";
            // 
            // pageTreeView
            // 
            resources.ApplyResources(this.pageTreeView, "pageTreeView");
            this.pageTreeView.Appearance.Font = (Font)resources.GetObject("pageTreeView.Appearance.Font");
            ApplyAppearance(resources, this.pageTreeView.Appearance, "pageTreeView.Appearance");
            this.pageTreeView.Name = "pageTreeView";
            this.pageTreeView.UseDefaultSettings = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.labelControl13, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.memoAddress, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblCountry, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblCity, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.cboTimeZones, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.lblAddress, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblState, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblTimeZone, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.lblLatitude, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.lblLongtitude, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.spinEditLatitude, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.spinEditLongitude, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.mruEditCountry, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.mruEditState, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.mruEditCity, 1, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            ApplyLabelAppearance(resources, this.labelControl13, "labelControl13", true);
            this.labelControl13.Name = "labelControl13";
            // 
            // memoAddress
            // 
            resources.ApplyResources(this.memoAddress, "memoAddress");
            this.tableLayoutPanel4.SetColumnSpan(this.memoAddress, 2);
            this.memoAddress.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Address", true, DataSourceUpdateMode.OnPropertyChanged));
            this.memoAddress.LimitLineCount = 4;
            this.memoAddress.Name = "memoAddress";
            ApplyAppearance(resources, ((MemoEdit)this.memoAddress).Properties.Appearance, "memoAddress.Properties.Appearance");
            ((MemoEdit)this.memoAddress).Properties.MaxLength = 250;
            ApplyNullValuePrompt(resources, ((MemoEdit)this.memoAddress).Properties, "memoAddress.Properties");
            this.memoAddress.Tag = "Address";
            // 
            // cboTimeZones
            // 
            resources.ApplyResources(this.cboTimeZones, "cboTimeZones");
            this.tableLayoutPanel4.SetColumnSpan(this.cboTimeZones, 2);
            this.cboTimeZones.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "TimeZone", true, DataSourceUpdateMode.OnPropertyChanged));
            this.cboTimeZones.EditValue = null;
            this.cboTimeZones.Name = "cboTimeZones";
            ApplyEditAppearances(resources, this.cboTimeZones.Properties, "cboTimeZones.Properties");
            ApplyAppearance(resources, this.cboTimeZones.Properties.AppearanceDropDown, "cboTimeZones.Properties.AppearanceDropDown");
            ApplyAppearance(resources, this.cboTimeZones.Properties.AppearanceDropDownHeader, "cboTimeZones.Properties.AppearanceDropDownHeader");
            this.cboTimeZones.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cboTimeZones.Properties.Buttons"))});
            this.cboTimeZones.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("cboTimeZones.Properties.Columns"), resources.GetString("cboTimeZones.Properties.Columns1"))});
            this.cboTimeZones.Properties.DisplayMember = "DisplayName";
            this.cboTimeZones.Properties.NullText = resources.GetString("cboTimeZones.Properties.NullText");
            ApplyNullValuePrompt(resources, this.cboTimeZones.Properties, "cboTimeZones.Properties");
            this.cboTimeZones.Properties.ShowHeader = false;
            this.cboTimeZones.Properties.ValueMember = "Id";
            this.cboTimeZones.Tag = "TimeZone";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Tag = "Address";
            // 
            // lblState
            // 
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.Name = "lblState";
            this.lblState.Tag = "State";
            // 
            // lblTimeZone
            // 
            resources.ApplyResources(this.lblTimeZone, "lblTimeZone");
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Tag = "TimeZone";
            // 
            // lblLatitude
            // 
            resources.ApplyResources(this.lblLatitude, "lblLatitude");
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Tag = "Latitude";
            // 
            // lblLongtitude
            // 
            resources.ApplyResources(this.lblLongtitude, "lblLongtitude");
            this.lblLongtitude.Name = "lblLongtitude";
            this.lblLongtitude.Tag = "Longitude";
            // 
            // spinEditLatitude
            // 
            resources.ApplyResources(this.spinEditLatitude, "spinEditLatitude");
            this.spinEditLatitude.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Latitude", true, DataSourceUpdateMode.OnPropertyChanged));
            this.spinEditLatitude.Name = "spinEditLatitude";
            ApplyEditAppearances(resources, this.spinEditLatitude.Properties, "spinEditLatitude.Properties");
            this.spinEditLatitude.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            ApplyMask(resources, this.spinEditLatitude.Properties, "spinEditLatitude.Properties");
            this.spinEditLatitude.Properties.MaxValue = new decimal(new int[] { 90, 0, 0, 0 });
            this.spinEditLatitude.Properties.MinValue = new decimal(new int[] { 90, 0, 0, -2147483648 });
            ApplyNullValuePrompt(resources, this.spinEditLatitude.Properties, "spinEditLatitude.Properties");
            this.spinEditLatitude.Tag = "Latitude";
            // 
            // spinEditLongitude
            // 
            resources.ApplyResources(this.spinEditLongitude, "spinEditLongitude");
            this.spinEditLongitude.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Longitude", true, DataSourceUpdateMode.OnPropertyChanged));
            this.spinEditLongitude.Name = "spinEditLongitude";
            ApplyEditAppearances(resources, this.spinEditLongitude.Properties, "spinEditLongitude.Properties");
            this.spinEditLongitude.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            ApplyMask(resources, this.spinEditLongitude.Properties, "spinEditLongitude.Properties");
            this.spinEditLongitude.Properties.MaxValue = new decimal(new int[] { 180, 0, 0, 0 });
            this.spinEditLongitude.Properties.MinValue = new decimal(new int[] { 180, 0, 0, -2147483648 });
            ApplyNullValuePrompt(resources, this.spinEditLongitude.Properties, "spinEditLongitude.Properties");
            this.spinEditLongitude.Tag = "Longitude";
            // 
            // mruEditCountry
            // 
            resources.ApplyResources(this.mruEditCountry, "mruEditCountry");
            this.tableLayoutPanel4.SetColumnSpan(this.mruEditCountry, 2);
            this.mruEditCountry.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "Country", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mruEditCountry.EditValue = null;
            this.mruEditCountry.Name = "mruEditCountry";
            this.mruEditCountry.Properties.AllowRemoveMRUItems = false;
            ApplyEditAppearances(resources, this.mruEditCountry.Properties, "mruEditCountry.Properties");
            ApplyAppearance(resources, this.mruEditCountry.Properties.AppearanceDropDown, "mruEditCountry.Properties.AppearanceDropDown");
            this.mruEditCountry.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("mruEditCountry.Properties.Buttons"))});
            this.mruEditCountry.Properties.MaxLength = 50;
            ApplyNullValuePrompt(resources, this.mruEditCountry.Properties, "mruEditCountry.Properties");
            this.mruEditCountry.Tag = "Country";
            this.mruEditCountry.AddingMRUItem += new AddingMRUItemEventHandler(this.mruEditCountry_AddingMRUItem);
            // 
            // mruEditState
            // 
            resources.ApplyResources(this.mruEditState, "mruEditState");
            this.tableLayoutPanel4.SetColumnSpan(this.mruEditState, 2);
            this.mruEditState.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "State", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mruEditState.EditValue = null;
            this.mruEditState.Name = "mruEditState";
            this.mruEditState.Properties.AllowRemoveMRUItems = false;
            ApplyEditAppearances(resources, this.mruEditState.Properties, "mruEditState.Properties");
            ApplyAppearance(resources, this.mruEditState.Properties.AppearanceDropDown, "mruEditState.Properties.AppearanceDropDown");
            this.mruEditState.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("mruEditState.Properties.Buttons"))});
            this.mruEditState.Properties.MaxLength = 50;
            ApplyNullValuePrompt(resources, this.mruEditState.Properties, "mruEditState.Properties");
            this.mruEditState.Tag = "State";
            this.mruEditState.AddingMRUItem += new AddingMRUItemEventHandler(this.mruEditState_AddingMRUItem);
            // 
            // mruEditCity
            // 
            resources.ApplyResources(this.mruEditCity, "mruEditCity");
            this.tableLayoutPanel4.SetColumnSpan(this.mruEditCity, 2);
            this.mruEditCity.DataBindings.Add(new Binding("EditValue", this.siteBindingSource, "City", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mruEditCity.EditValue = null;
            this.mruEditCity.Name = "mruEditCity";
            this.mruEditCity.Properties.AllowRemoveMRUItems = false;
            ApplyEditAppearances(resources, this.mruEditCity.Properties, "mruEditCity.Properties");
            ApplyAppearance(resources, this.mruEditCity.Properties.AppearanceDropDown, "mruEditCity.Properties.AppearanceDropDown");
            this.mruEditCity.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("mruEditCity.Properties.Buttons"))});
            this.mruEditCity.Properties.MaxLength = 50;
            ApplyNullValuePrompt(resources, this.mruEditCity.Properties, "mruEditCity.Properties");
            this.mruEditCity.Tag = "City";
            this.mruEditCity.AddingMRUItem += new AddingMRUItemEventHandler(this.mruEditCity_AddingMRUItem);
            // 
            // PageSiteInfo
            // 
            ApplyAppearance(resources, this.Appearance, "PageSiteInfo.Appearance");
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.popupControlSiteGroup);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageSiteInfo";
            this.Validating += new CancelEventHandler(this.PageSiteInfo_Validating);
            ((ISupportInitialize)(this.siteBindingSource)).EndInit();
            ((ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPolicePhone.Properties)).EndInit();
            ((ISupportInitialize)(this.txtFirePhone.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPrimaryContact.Properties)).EndInit();
            ((ISupportInitialize)(this.txtNote1.Properties)).EndInit();
            ((ISupportInitialize)(this.memoDesc.Properties)).EndInit();
            ((ISupportInitialize)(this.txtNote2.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((ISupportInitialize)(this.dtOpened.Properties.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dtOpened.Properties)).EndInit();
            ((ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((ISupportInitialize)(this.txtOwned.Properties)).EndInit();
            ((ISupportInitialize)(this.txtMaintenance.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSecondaryContact.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((ISupportInitialize)(this.popupEditSiteGroup.Properties)).EndInit();
            ((ISupportInitialize)(this.popupControlSiteGroup)).EndInit();
            this.popupControlSiteGroup.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)(((MemoEdit)this.memoAddress).Properties)).EndInit();
            ((ISupportInitialize)(this.cboTimeZones.Properties)).EndInit();
            ((ISupportInitialize)(this.spinEditLatitude.Properties)).EndInit();
            ((ISupportInitialize)(this.spinEditLongitude.Properties)).EndInit();
            ((ISupportInitialize)(this.mruEditCountry.Properties)).EndInit();
            ((ISupportInitialize)(this.mruEditState.Properties)).EndInit();
            ((ISupportInitialize)(this.mruEditCity.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private LabelControl lblPolicePhone;
        private LabelControl lblCity;
        private LabelControl lblCountry;
        private LabelControl lblName;
        private TextEdit txtName;
        private TextEdit txtPolicePhone;
        private TextEdit txtFirePhone;
        private LabelControl lblFirePhone;
        private BindingSource siteBindingSource;
        private PageButtons pageButtons1;
        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private LabelControl lblAddress;
        private LabelControl lblPhone;
        private TextEdit txtPhone;
        private LabelControl lblPrimaryContact;
        private LabelControl lblSecondaryContact;
        private TextEdit txtPrimaryContact;
        private TextEdit txtSecondaryContact;
        private LabelControl lblCompany;
        private TextEdit txtCompany;
        private TeldaliaMemoEdit memoAddress;
        private LabelControl lblGroup;
        private PopupContainerEdit popupEditSiteGroup;
        private PopupContainerControl popupControlSiteGroup;
        private PageTreeView pageTreeView;
        private LabelControl lblState;
        private TeldaliaTableLayoutPanel tableLayoutPanel3;
        private TeldaliaTableLayoutPanel tableLayoutPanel4;
        private LabelControl labelControl13;
        private LabelControl lblTimeZone;
        private LabelControl lblLatitude;
        private LabelControl lblLongtitude;
        private SpinEdit spinEditLatitude;
        private SpinEdit spinEditLongitude;
        private TeldaliaTableLayoutPanel tableLayoutPanel5;
        private LabelControl labelControl17;
        private LookUpEdit cboTimeZones;
        private MRUEdit mruEditCountry;
        private MRUEdit mruEditState;
        private MRUEdit mruEditCity;
        private LabelControl lblOwned;
        private TextEdit txtNote1;
        private LabelControl lblMaintenance;
        private TextEdit txtMaintenance;
        private LabelControl lblOpened;
        private DateEdit dtOpened;
        private LabelControl lblNote1;
        private LabelControl lblNote2;
        private LabelControl lblDescription;
        private TextEdit txtOwned;
        private TextEdit txtNote2;
        private MemoEdit memoDesc;
        private LabelControl lblEmail;
        private TextEdit txtEmail;
    }
}
