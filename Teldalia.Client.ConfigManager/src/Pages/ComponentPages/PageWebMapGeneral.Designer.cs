using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public class PageWebMapGeneral : ConfigPageBase
	{
		#region Constants
		private const string MapVersion = "3.8";
		private const string EngMapAddress = "http://api.maps.yahoo.com/ajaxymap";
		private const string EngMapKey = "YOUR_ENGLISH_MAP_APP_ID";
		private const string KorMapAddress = "http://kr.open.gugi.yahoo.com/Client/AjaxMap.php";
		private const string KorMapKey = "YOUR_KOREAN_MAP_APP_ID";

		#endregion
		#region Enums

		enum MapLanguage
		{
			English,
			Korea
		}

		enum MapPages
		{
			YahooMap,
			GoogleMap,
			ImageMap,
			CADMap,
			URLMap,
			NaverMap
		}

		enum AddressTypeTabPages
		{
			YahooMap,
			GoogleMap,
			CADMap,
			ImageMap
		}
		#endregion

		#region Contructor
		public PageWebMapGeneral()
		{
			this.InitializeComponent();
		}
		#endregion
		#region Properties
		protected override bool RecurrenceTabStop
		{
			get
			{
				return this.PresentationModel.IsUnsavedChanges;
			}
		}

		private PmodWebMapGeneral pmodWebMapGeneral;
		protected PmodWebMapGeneral PresentationModel
		{
			get
			{
				return this.pmodWebMapGeneral;
			}
			set
			{
				this.pmodWebMapGeneral = value;
			}
		}
		#endregion
		#region Initialize and Uninitialize

		private void Initialize(PmodConfigManager model)
		{
			this.PresentationModel = new PmodWebMapGeneral(model);

			this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
			this.PresentationModel.EditableDataChanged += new EventHandler(this.PresentationModel_EditableDataChanged);
			this.PresentationModel.ValidationError += new ValidationErrorHandler(this.PresentationModel_ValidationError);
			this.PresentationModel.SaveChangesFinished += new EventHandler(this.PresentationModel_SaveChangesFinished);
			this.PresentationModel.CancelChangesFinished += new EventHandler(this.PresentationModel_CancelChangesFinished);
			this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);

			this.AddBindingSourceInstance<IWebMapSetting>(this.mapSettingBindingSource);

			this.comboBoxLanguage.Properties.Items.Add(MapLanguage.English);
			this.comboBoxLanguage.Properties.Items.Add(MapLanguage.Korea);
		}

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

				this.PresentationModel.Dispose();
			}
			this.RemoveBindingSourceInstance<IWebMapSetting>();
		}

		private void BeforeDisposeComponents(bool disposing)
		{
			this.ControlDisposing = disposing;

			this.Uninitialize();
		}

		private void InitDataBindingSource()
		{
			this.SafeSetBindingListToBindingSource(this.mapSettingBindingSource, new BindingList<IWebMapSetting>()
			                                                                     	{
			                                                                     		this.PresentationModel.SelectedWebMapSetting,
			                                                                     	});
		}
		#endregion

		private void ChangeButtonStatus(bool enableApply, bool enableCancel)
		{
			if (this.InvokeRequired)
			{
				ChangeButtonCallback callback = new ChangeButtonCallback(this.ChangeButtonStatus);
				this.Invoke(callback, new object[] { enableApply, enableCancel });
			}
			else
			{
				this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
				this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
			}
		}

		private void CheckUnsavedData(out bool stopProgress)
		{
			stopProgress = false;

			if (!this.PresentationModel.IsUnsavedChanges)
			{
				return;
			}

			CustomDialogResult dialogResult = CustomDialogResult.No;
			if (!this.PresentationModel.IsAddingNew)
			{
				dialogResult = CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt,
					Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			}

			switch (dialogResult)
			{
				case CustomDialogResult.Yes:
					if (!this.PresentationModel.IsSaveOK())
					{
						stopProgress = true;
						break;
					}
					this.SaveChanges();
					break;
				case CustomDialogResult.No:
					this.CancelChanges();
					break;
				case CustomDialogResult.Cancel:
					stopProgress = true;
					break;
			}
		}

		private void SaveChanges()
		{
			this.PresentationModel.SaveChanges();
		}

		private void CancelChanges()
		{
			this.PresentationModel.CancelChanges();
		}

		public void LoadData(PmodConfigManager model, TeldaliaNodeType nodeType)
		{
			this.pageButtons1.Visible = true;

			if (this.PresentationModel == null)
			{
				this.Initialize(model);
			}

			this.PresentationModel.LoadData(nodeType);

			if (nodeType == TeldaliaNodeType.YahooMap ||
				nodeType == TeldaliaNodeType.GoogleMapNode)
			{
				this.wizard1.PageIndex = (int)MapPages.YahooMap;
				this.panelMapInformation.Visible = true;
				this.groupControl1.Text = Teldalia.Client.ConfigManager.Properties.Resources.MapAddressType;
			}
			else if (nodeType == TeldaliaNodeType.ImageMap ||
					 nodeType == TeldaliaNodeType.ImageMapGroup)
			{
				this.pageButtons1.Visible = false;
				this.wizard1.PageIndex = (int)MapPages.ImageMap;
				this.panelMapInformation.Visible = false;
				this.groupControl1.Text = Teldalia.Client.ConfigManager.Properties.Resources.ImageMapPage;
			}
			else if (nodeType == TeldaliaNodeType.CADMap ||
					 nodeType == TeldaliaNodeType.CADMapGroup)
			{
				this.wizard1.PageIndex = (int)MapPages.CADMap;
				this.panelMapInformation.Visible = false;
				this.groupControl1.Text = Teldalia.Client.ConfigManager.Properties.Resources.CADMapPage;
			}
			else if (nodeType == TeldaliaNodeType.URLMap ||
					 nodeType == TeldaliaNodeType.URLMapGroup)
			{
				this.wizard1.PageIndex = (int)MapPages.URLMap;
				this.panelMapInformation.Visible = false;
				this.groupControl1.Text = Teldalia.Client.ConfigManager.Properties.Resources.URLMapPage;
			}
			else if (nodeType == TeldaliaNodeType.NaverMap ||
					 nodeType == TeldaliaNodeType.NaverMapGroup)
			{
				this.wizard1.PageIndex = (int)MapPages.NaverMap;
				this.panelMapInformation.Visible = false;
				this.groupControl1.Text = Teldalia.Client.ConfigManager.Properties.Resources.NaverMapPage;
			}
		}

		#region Event Handlers

		private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
			}
			else
			{
				this.EndEditBindingSources();
				this.ResetEditBindingSources();
				this.ChangeButtonStatus(false, false);
			}
		}

		private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
			}
			else
			{
				this.CancelEditBindingSources();
				this.ResetEditBindingSources();
				this.ChangeButtonStatus(false, false);
			}
		}

		private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
		{
			e.Messages[0].ShowMessageBox(this);
		}

		private void PresentationModel_SelectedObjectChanged(object selectedObject)
		{
			this.InitDataBindingSource();
			this.ChangeButtonStatus(false, false);
		}

		private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
		{
			this.ChangeButtonStatus(true, true);
		}

		private void PresentationModel_ValidationError(List<ValidationError> errorList)
		{
			CustomMessageBox.Show(errorList[0].ErrorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation,
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void PageWebMapGeneral_Validating(object sender, CancelEventArgs e)
		{
			bool exitManage;
			this.CheckUnsavedData(out exitManage);

			e.Cancel = exitManage;
		}

		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				case PageButton.Apply:
					if (!this.PresentationModel.IsSaveOK())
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
		#endregion

		private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.lblMapVersionType.Text = PageWebMapGeneral.MapVersion;
			if (this.comboBoxLanguage.Text == (MapLanguage.English).ToString())
			{
				this.lblMapAddressType.Text = PageWebMapGeneral.EngMapAddress;
				this.lblMapAddressKey.Text = PageWebMapGeneral.EngMapKey;
			}
			else if(this.comboBoxLanguage.Text == (MapLanguage.Korea).ToString())
			{
				this.lblMapAddressType.Text = PageWebMapGeneral.KorMapAddress;
				this.lblMapAddressKey.Text = PageWebMapGeneral.KorMapKey;
			}
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			this.txtMapAddress.Text = this.lblMapAddressType.Text;
			this.txtMapVersion.Text = this.lblMapVersionType.Text;
			this.txtMapKey.Text = this.lblMapAddressKey.Text;
		}

		private void tabMapTypes_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{

		}

		private void tabMapTypes_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
		{

		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			this.BeforeDisposeComponents(disposing);

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl lblMapAddressType;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl lblMapAddressKey;
		private DevExpress.XtraEditors.LabelControl lblMapVersionType;
		private DevExpress.XtraEditors.TextEdit txtMapAddress;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.TextEdit txtMapVersion;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.TextEdit txtMapKey;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private BindingSource mapSettingBindingSource;
		private PageButtons pageButtons1;
		private DevExpress.XtraEditors.PanelControl panelControl_ImageMap;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.PanelControl panelControl_CADMap;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.PanelControl panelYahooMapLanguage;
		private DevExpress.XtraEditors.LabelControl labelLanguage;
		private DevExpress.XtraEditors.SimpleButton btnCopy;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxLanguage;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private System.Windows.Forms.Panel panelMapInformation;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
		private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpYahooMap;
		private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpGoogleMap;
		private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpNaverMap;
		private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpURLMap;
		private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpCADMap;
		private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpImageMap;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageWebMapGeneral));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
			this.wpYahooMap = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.lblMapAddressType = new DevExpress.XtraEditors.LabelControl();
			this.lblMapVersionType = new DevExpress.XtraEditors.LabelControl();
			this.lblMapAddressKey = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.wpGoogleMap = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
			this.wpNaverMap = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.wpURLMap = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.wpCADMap = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
			this.panelControl_CADMap = new DevExpress.XtraEditors.PanelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.wpImageMap = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
			this.panelControl_ImageMap = new DevExpress.XtraEditors.PanelControl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.txtMapAddress = new DevExpress.XtraEditors.TextEdit();
			this.mapSettingBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.txtMapVersion = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.txtMapKey = new DevExpress.XtraEditors.TextEdit();
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.panelYahooMapLanguage = new DevExpress.XtraEditors.PanelControl();
			this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelLanguage = new DevExpress.XtraEditors.LabelControl();
			this.panelMapInformation = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.wizard1.SuspendLayout();
			this.wpYahooMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.wpNaverMap.SuspendLayout();
			this.wpURLMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.wpCADMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_CADMap)).BeginInit();
			this.panelControl_CADMap.SuspendLayout();
			this.wpImageMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_ImageMap)).BeginInit();
			this.panelControl_ImageMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMapAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mapSettingBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMapVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMapKey.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelYahooMapLanguage)).BeginInit();
			this.panelYahooMapLanguage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLanguage.Properties)).BeginInit();
			this.panelMapInformation.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Appearance.Options.UseFont = true;
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.Controls.Add(this.wizard1);
			this.groupControl1.Name = "groupControl1";
			// 
			// wizard1
			// 
			this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
			this.wizard1.Appearance.Options.UseFont = true;
			this.wizard1.Controls.Add(this.wpYahooMap);
			this.wizard1.Controls.Add(this.wpGoogleMap);
			this.wizard1.Controls.Add(this.wpNaverMap);
			this.wizard1.Controls.Add(this.wpURLMap);
			this.wizard1.Controls.Add(this.wpCADMap);
			this.wizard1.Controls.Add(this.wpImageMap);
			resources.ApplyResources(this.wizard1, "wizard1");
			this.wizard1.Name = "wizard1";
			this.wizard1.PageIndex = 0;
			this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpYahooMap,
            this.wpGoogleMap,
            this.wpImageMap,
            this.wpCADMap,
            this.wpURLMap,
            this.wpNaverMap});
			this.wizard1.ShowButtons = false;
			this.wizard1.WizardData = null;
			// 
			// wpYahooMap
			// 
			this.wpYahooMap.Controls.Add(this.panelControl1);
			resources.ApplyResources(this.wpYahooMap, "wpYahooMap");
			this.wpYahooMap.IsFinishPage = false;
			this.wpYahooMap.Name = "wpYahooMap";
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.Options.UseFont = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.lblMapAddressType);
			this.panelControl1.Controls.Add(this.lblMapVersionType);
			this.panelControl1.Controls.Add(this.lblMapAddressKey);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Controls.Add(this.labelControl7);
			this.panelControl1.Controls.Add(this.labelControl4);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// lblMapAddressType
			// 
			this.lblMapAddressType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblMapAddressType.Appearance.Font")));
			resources.ApplyResources(this.lblMapAddressType, "lblMapAddressType");
			this.lblMapAddressType.Name = "lblMapAddressType";
			// 
			// lblMapVersionType
			// 
			this.lblMapVersionType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblMapVersionType.Appearance.Font")));
			resources.ApplyResources(this.lblMapVersionType, "lblMapVersionType");
			this.lblMapVersionType.Name = "lblMapVersionType";
			// 
			// lblMapAddressKey
			// 
			this.lblMapAddressKey.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblMapAddressKey.Appearance.Font")));
			resources.ApplyResources(this.lblMapAddressKey, "lblMapAddressKey");
			this.lblMapAddressKey.Name = "lblMapAddressKey";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl7
			// 
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// wpGoogleMap
			// 
			resources.ApplyResources(this.wpGoogleMap, "wpGoogleMap");
			this.wpGoogleMap.IsFinishPage = false;
			this.wpGoogleMap.Name = "wpGoogleMap";
			// 
			// wpNaverMap
			// 
			this.wpNaverMap.Controls.Add(this.labelControl5);
			resources.ApplyResources(this.wpNaverMap, "wpNaverMap");
			this.wpNaverMap.IsFinishPage = false;
			this.wpNaverMap.Name = "wpNaverMap";
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// wpURLMap
			// 
			this.wpURLMap.Controls.Add(this.panelControl2);
			resources.ApplyResources(this.wpURLMap, "wpURLMap");
			this.wpURLMap.IsFinishPage = false;
			this.wpURLMap.Name = "wpURLMap";
			// 
			// panelControl2
			// 
			this.panelControl2.Appearance.Options.UseFont = true;
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.labelControl18);
			this.panelControl2.Controls.Add(this.labelControl19);
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Name = "panelControl2";
			// 
			// labelControl18
			// 
			resources.ApplyResources(this.labelControl18, "labelControl18");
			this.labelControl18.Name = "labelControl18";
			// 
			// labelControl19
			// 
			this.labelControl19.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl19.Appearance.Font")));
			resources.ApplyResources(this.labelControl19, "labelControl19");
			this.labelControl19.Name = "labelControl19";
			// 
			// wpCADMap
			// 
			this.wpCADMap.Controls.Add(this.panelControl_CADMap);
			resources.ApplyResources(this.wpCADMap, "wpCADMap");
			this.wpCADMap.IsFinishPage = false;
			this.wpCADMap.Name = "wpCADMap";
			// 
			// panelControl_CADMap
			// 
			this.panelControl_CADMap.Appearance.Options.UseFont = true;
			this.panelControl_CADMap.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_CADMap.Controls.Add(this.labelControl3);
			this.panelControl_CADMap.Controls.Add(this.labelControl12);
			this.panelControl_CADMap.Controls.Add(this.labelControl13);
			this.panelControl_CADMap.Controls.Add(this.labelControl16);
			this.panelControl_CADMap.Controls.Add(this.labelControl17);
			resources.ApplyResources(this.panelControl_CADMap, "panelControl_CADMap");
			this.panelControl_CADMap.Name = "panelControl_CADMap";
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
			this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl12
			// 
			this.labelControl12.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl12.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl12, "labelControl12");
			this.labelControl12.Name = "labelControl12";
			// 
			// labelControl13
			// 
			this.labelControl13.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl13.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl13, "labelControl13");
			this.labelControl13.Name = "labelControl13";
			// 
			// labelControl16
			// 
			this.labelControl16.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl16.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl16, "labelControl16");
			this.labelControl16.Name = "labelControl16";
			// 
			// labelControl17
			// 
			this.labelControl17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl17.Appearance.Font")));
			resources.ApplyResources(this.labelControl17, "labelControl17");
			this.labelControl17.Name = "labelControl17";
			// 
			// wpImageMap
			// 
			this.wpImageMap.Controls.Add(this.panelControl_ImageMap);
			resources.ApplyResources(this.wpImageMap, "wpImageMap");
			this.wpImageMap.IsFinishPage = false;
			this.wpImageMap.Name = "wpImageMap";
			// 
			// panelControl_ImageMap
			// 
			this.panelControl_ImageMap.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_ImageMap.Controls.Add(this.labelControl15);
			this.panelControl_ImageMap.Controls.Add(this.labelControl14);
			this.panelControl_ImageMap.Controls.Add(this.labelControl10);
			resources.ApplyResources(this.panelControl_ImageMap, "panelControl_ImageMap");
			this.panelControl_ImageMap.Name = "panelControl_ImageMap";
			// 
			// labelControl15
			// 
			resources.ApplyResources(this.labelControl15, "labelControl15");
			this.labelControl15.Name = "labelControl15";
			// 
			// labelControl14
			// 
			resources.ApplyResources(this.labelControl14, "labelControl14");
			this.labelControl14.Name = "labelControl14";
			// 
			// labelControl10
			// 
			resources.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Name = "labelControl10";
			// 
			// txtMapAddress
			// 
			resources.ApplyResources(this.txtMapAddress, "txtMapAddress");
			this.txtMapAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mapSettingBindingSource, "MapAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtMapAddress.Name = "txtMapAddress";
			this.txtMapAddress.Properties.Appearance.Options.UseFont = true;
			this.txtMapAddress.Properties.AppearanceDisabled.Options.UseFont = true;
			this.txtMapAddress.Properties.AppearanceFocused.Options.UseFont = true;
			this.txtMapAddress.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtMapAddress.Properties.MaxLength = 255;
			// 
			// mapSettingBindingSource
			// 
			this.mapSettingBindingSource.DataSource = typeof(Teldalia.Client.Shared.Interfaces.PresentationModel.IWebMapSetting);
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
			this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// txtMapVersion
			// 
			resources.ApplyResources(this.txtMapVersion, "txtMapVersion");
			this.txtMapVersion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mapSettingBindingSource, "MapVersion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtMapVersion.Name = "txtMapVersion";
			this.txtMapVersion.Properties.Appearance.Options.UseFont = true;
			this.txtMapVersion.Properties.AppearanceDisabled.Options.UseFont = true;
			this.txtMapVersion.Properties.AppearanceFocused.Options.UseFont = true;
			this.txtMapVersion.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtMapVersion.Properties.MaxLength = 50;
			// 
			// labelControl9
			// 
			this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
			this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// txtMapKey
			// 
			resources.ApplyResources(this.txtMapKey, "txtMapKey");
			this.txtMapKey.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mapSettingBindingSource, "MapKey", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtMapKey.Name = "txtMapKey";
			this.txtMapKey.Properties.Appearance.Options.UseFont = true;
			this.txtMapKey.Properties.AppearanceDisabled.Options.UseFont = true;
			this.txtMapKey.Properties.AppearanceFocused.Options.UseFont = true;
			this.txtMapKey.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtMapKey.Properties.MaxLength = 255;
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
			// panelYahooMapLanguage
			// 
			this.panelYahooMapLanguage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelYahooMapLanguage.Controls.Add(this.btnCopy);
			this.panelYahooMapLanguage.Controls.Add(this.comboBoxLanguage);
			this.panelYahooMapLanguage.Controls.Add(this.labelLanguage);
			resources.ApplyResources(this.panelYahooMapLanguage, "panelYahooMapLanguage");
			this.panelYahooMapLanguage.Name = "panelYahooMapLanguage";
			// 
			// btnCopy
			// 
			resources.ApplyResources(this.btnCopy, "btnCopy");
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// comboBoxLanguage
			// 
			resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLanguage.Properties.Buttons"))))});
			this.comboBoxLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
			// 
			// labelLanguage
			// 
			resources.ApplyResources(this.labelLanguage, "labelLanguage");
			this.labelLanguage.Name = "labelLanguage";
			// 
			// panelMapInformation
			// 
			resources.ApplyResources(this.panelMapInformation, "panelMapInformation");
			this.panelMapInformation.Controls.Add(this.labelControl1);
			this.panelMapInformation.Controls.Add(this.panelYahooMapLanguage);
			this.panelMapInformation.Controls.Add(this.labelControl8);
			this.panelMapInformation.Controls.Add(this.labelControl9);
			this.panelMapInformation.Controls.Add(this.txtMapKey);
			this.panelMapInformation.Controls.Add(this.txtMapAddress);
			this.panelMapInformation.Controls.Add(this.txtMapVersion);
			this.panelMapInformation.Name = "panelMapInformation";
			// 
			// PageWebMapGeneral
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.panelMapInformation);
			this.Controls.Add(this.pageButtons1);
			this.Controls.Add(this.groupControl1);
			this.Name = "PageWebMapGeneral";
			resources.ApplyResources(this, "$this");
			this.Validating += new System.ComponentModel.CancelEventHandler(this.PageWebMapGeneral_Validating);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.wizard1.ResumeLayout(false);
			this.wpYahooMap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			this.wpNaverMap.ResumeLayout(false);
			this.wpNaverMap.PerformLayout();
			this.wpURLMap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			this.wpCADMap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_CADMap)).EndInit();
			this.panelControl_CADMap.ResumeLayout(false);
			this.panelControl_CADMap.PerformLayout();
			this.wpImageMap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_ImageMap)).EndInit();
			this.panelControl_ImageMap.ResumeLayout(false);
			this.panelControl_ImageMap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMapAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mapSettingBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMapVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMapKey.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelYahooMapLanguage)).EndInit();
			this.panelYahooMapLanguage.ResumeLayout(false);
			this.panelYahooMapLanguage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLanguage.Properties)).EndInit();
			this.panelMapInformation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
