namespace Teldalia.Client.Shared.Pages
{
    partial class PageServerInformation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.TextEdit textEditWorkingSet;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEditProcessorCount;
        private DevExpress.XtraEditors.TextEdit textEditFrameworkVersion;
        private DevExpress.XtraEditors.TextEdit textEditMachineName;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.TextEdit textEditVersion;
        private DevExpress.XtraEditors.TextEdit textEditOSVersion;
        private DevExpress.XtraEditors.TextEdit textEditCurrentDirectory;
        private DevExpress.XtraEditors.TextEdit textEditProcessor;
        private DevExpress.XtraEditors.TextEdit textEditUserName;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPostalCode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCountry;
        private DevExpress.XtraLayout.LayoutControlItem ItemForRegion;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditTotalVideoServerCount;
        private DevExpress.XtraEditors.TextEdit textEditTotalCameraCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton butShowDetailInformation;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageServerInformation));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.textEditTotalVideoServerCount = new DevExpress.XtraEditors.TextEdit();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEditTotalCameraCount = new DevExpress.XtraEditors.TextEdit();
            this.textEditWorkingSet = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEditProcessorCount = new DevExpress.XtraEditors.TextEdit();
            this.textEditFrameworkVersion = new DevExpress.XtraEditors.TextEdit();
            this.textEditMachineName = new DevExpress.XtraEditors.TextEdit();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.textEditVersion = new DevExpress.XtraEditors.TextEdit();
            this.textEditOSVersion = new DevExpress.XtraEditors.TextEdit();
            this.textEditCurrentDirectory = new DevExpress.XtraEditors.TextEdit();
            this.textEditProcessor = new DevExpress.XtraEditors.TextEdit();
            this.textEditUserName = new DevExpress.XtraEditors.TextEdit();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPostalCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForRegion = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.butShowDetailInformation = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTotalVideoServerCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTotalCameraCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWorkingSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProcessorCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFrameworkVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMachineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOSVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCurrentDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProcessor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.AccessibleDescription = null;
            this.dataLayoutControl1.AccessibleName = null;
            resources.ApplyResources(this.dataLayoutControl1, "dataLayoutControl1");
            this.dataLayoutControl1.BackColor = System.Drawing.Color.White;
            this.dataLayoutControl1.BackgroundImage = null;
            this.dataLayoutControl1.Controls.Add(this.textEditTotalVideoServerCount);
            this.dataLayoutControl1.Controls.Add(this.textEditTotalCameraCount);
            this.dataLayoutControl1.Controls.Add(this.textEditWorkingSet);
            this.dataLayoutControl1.Controls.Add(this.textEdit1);
            this.dataLayoutControl1.Controls.Add(this.textEditProcessorCount);
            this.dataLayoutControl1.Controls.Add(this.textEditFrameworkVersion);
            this.dataLayoutControl1.Controls.Add(this.textEditMachineName);
            this.dataLayoutControl1.Controls.Add(this.spinEdit1);
            this.dataLayoutControl1.Controls.Add(this.textEditVersion);
            this.dataLayoutControl1.Controls.Add(this.textEditOSVersion);
            this.dataLayoutControl1.Controls.Add(this.textEditCurrentDirectory);
            this.dataLayoutControl1.Controls.Add(this.textEditProcessor);
            this.dataLayoutControl1.Controls.Add(this.textEditUserName);
            this.dataLayoutControl1.Controls.Add(this.spinEdit2);
            this.dataLayoutControl1.Controls.Add(this.textEditName);
            this.dataLayoutControl1.Font = null;
            this.dataLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem15,
            this.layoutControlItem1});
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.dataLayoutControl1_GroupExpandChanged);
            // 
            // textEditTotalVideoServerCount
            // 
            resources.ApplyResources(this.textEditTotalVideoServerCount, "textEditTotalVideoServerCount");
            this.textEditTotalVideoServerCount.BackgroundImage = null;
            this.textEditTotalVideoServerCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "VideoServerTotalCount", true));
            this.textEditTotalVideoServerCount.EditValue = null;
            this.textEditTotalVideoServerCount.Name = "textEditTotalVideoServerCount";
            this.textEditTotalVideoServerCount.Properties.AccessibleDescription = null;
            this.textEditTotalVideoServerCount.Properties.AccessibleName = null;
            this.textEditTotalVideoServerCount.Properties.AutoHeight = ((bool)(resources.GetObject("textEditTotalVideoServerCount.Properties.AutoHeight")));
            this.textEditTotalVideoServerCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditTotalVideoServerCount.Properties.Mask.AutoComplete")));
            this.textEditTotalVideoServerCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditTotalVideoServerCount.Properties.Mask.BeepOnError")));
            this.textEditTotalVideoServerCount.Properties.Mask.EditMask = resources.GetString("textEditTotalVideoServerCount.Properties.Mask.EditMask");
            this.textEditTotalVideoServerCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditTotalVideoServerCount.Properties.Mask.IgnoreMaskBlank")));
            this.textEditTotalVideoServerCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditTotalVideoServerCount.Properties.Mask.MaskType")));
            this.textEditTotalVideoServerCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditTotalVideoServerCount.Properties.Mask.PlaceHolder")));
            this.textEditTotalVideoServerCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditTotalVideoServerCount.Properties.Mask.SaveLiteral")));
            this.textEditTotalVideoServerCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditTotalVideoServerCount.Properties.Mask.ShowPlaceHolders")));
            this.textEditTotalVideoServerCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditTotalVideoServerCount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditTotalVideoServerCount.Properties.NullValuePrompt = resources.GetString("textEditTotalVideoServerCount.Properties.NullValuePrompt");
            this.textEditTotalVideoServerCount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditTotalVideoServerCount.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditTotalVideoServerCount.Properties.ReadOnly = true;
            this.textEditTotalVideoServerCount.StyleController = this.dataLayoutControl1;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Teldalia.Common.Generic.ServerLocalInformation);
            // 
            // textEditTotalCameraCount
            // 
            resources.ApplyResources(this.textEditTotalCameraCount, "textEditTotalCameraCount");
            this.textEditTotalCameraCount.BackgroundImage = null;
            this.textEditTotalCameraCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "CameraTotalCount", true));
            this.textEditTotalCameraCount.EditValue = null;
            this.textEditTotalCameraCount.Name = "textEditTotalCameraCount";
            this.textEditTotalCameraCount.Properties.AccessibleDescription = null;
            this.textEditTotalCameraCount.Properties.AccessibleName = null;
            this.textEditTotalCameraCount.Properties.AutoHeight = ((bool)(resources.GetObject("textEditTotalCameraCount.Properties.AutoHeight")));
            this.textEditTotalCameraCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditTotalCameraCount.Properties.Mask.AutoComplete")));
            this.textEditTotalCameraCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditTotalCameraCount.Properties.Mask.BeepOnError")));
            this.textEditTotalCameraCount.Properties.Mask.EditMask = resources.GetString("textEditTotalCameraCount.Properties.Mask.EditMask");
            this.textEditTotalCameraCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditTotalCameraCount.Properties.Mask.IgnoreMaskBlank")));
            this.textEditTotalCameraCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditTotalCameraCount.Properties.Mask.MaskType")));
            this.textEditTotalCameraCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditTotalCameraCount.Properties.Mask.PlaceHolder")));
            this.textEditTotalCameraCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditTotalCameraCount.Properties.Mask.SaveLiteral")));
            this.textEditTotalCameraCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditTotalCameraCount.Properties.Mask.ShowPlaceHolders")));
            this.textEditTotalCameraCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditTotalCameraCount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditTotalCameraCount.Properties.NullValuePrompt = resources.GetString("textEditTotalCameraCount.Properties.NullValuePrompt");
            this.textEditTotalCameraCount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditTotalCameraCount.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditTotalCameraCount.Properties.ReadOnly = true;
            this.textEditTotalCameraCount.StyleController = this.dataLayoutControl1;
            // 
            // textEditWorkingSet
            // 
            resources.ApplyResources(this.textEditWorkingSet, "textEditWorkingSet");
            this.textEditWorkingSet.BackgroundImage = null;
            this.textEditWorkingSet.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "WorkingSet", true));
            this.textEditWorkingSet.EditValue = null;
            this.textEditWorkingSet.Name = "textEditWorkingSet";
            this.textEditWorkingSet.Properties.AccessibleDescription = null;
            this.textEditWorkingSet.Properties.AccessibleName = null;
            this.textEditWorkingSet.Properties.AutoHeight = ((bool)(resources.GetObject("textEditWorkingSet.Properties.AutoHeight")));
            this.textEditWorkingSet.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditWorkingSet.Properties.Mask.AutoComplete")));
            this.textEditWorkingSet.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditWorkingSet.Properties.Mask.BeepOnError")));
            this.textEditWorkingSet.Properties.Mask.EditMask = resources.GetString("textEditWorkingSet.Properties.Mask.EditMask");
            this.textEditWorkingSet.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditWorkingSet.Properties.Mask.IgnoreMaskBlank")));
            this.textEditWorkingSet.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditWorkingSet.Properties.Mask.MaskType")));
            this.textEditWorkingSet.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditWorkingSet.Properties.Mask.PlaceHolder")));
            this.textEditWorkingSet.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditWorkingSet.Properties.Mask.SaveLiteral")));
            this.textEditWorkingSet.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditWorkingSet.Properties.Mask.ShowPlaceHolders")));
            this.textEditWorkingSet.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditWorkingSet.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditWorkingSet.Properties.NullValuePrompt = resources.GetString("textEditWorkingSet.Properties.NullValuePrompt");
            this.textEditWorkingSet.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditWorkingSet.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditWorkingSet.Properties.ReadOnly = true;
            this.textEditWorkingSet.StyleController = this.dataLayoutControl1;
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.BackgroundImage = null;
            this.textEdit1.EditValue = null;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AccessibleDescription = null;
            this.textEdit1.Properties.AccessibleName = null;
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit1.Properties.Mask.AutoComplete")));
            this.textEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit1.Properties.Mask.BeepOnError")));
            this.textEdit1.Properties.Mask.EditMask = resources.GetString("textEdit1.Properties.Mask.EditMask");
            this.textEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
            this.textEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit1.Properties.Mask.PlaceHolder")));
            this.textEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit1.Properties.Mask.SaveLiteral")));
            this.textEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit1.Properties.Mask.ShowPlaceHolders")));
            this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit1.Properties.NullValuePrompt = resources.GetString("textEdit1.Properties.NullValuePrompt");
            this.textEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit1.StyleController = this.dataLayoutControl1;
            // 
            // textEditProcessorCount
            // 
            resources.ApplyResources(this.textEditProcessorCount, "textEditProcessorCount");
            this.textEditProcessorCount.BackgroundImage = null;
            this.textEditProcessorCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ProcessorCount", true));
            this.textEditProcessorCount.EditValue = null;
            this.textEditProcessorCount.Name = "textEditProcessorCount";
            this.textEditProcessorCount.Properties.AccessibleDescription = null;
            this.textEditProcessorCount.Properties.AccessibleName = null;
            this.textEditProcessorCount.Properties.AutoHeight = ((bool)(resources.GetObject("textEditProcessorCount.Properties.AutoHeight")));
            this.textEditProcessorCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditProcessorCount.Properties.Mask.AutoComplete")));
            this.textEditProcessorCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditProcessorCount.Properties.Mask.BeepOnError")));
            this.textEditProcessorCount.Properties.Mask.EditMask = resources.GetString("textEditProcessorCount.Properties.Mask.EditMask");
            this.textEditProcessorCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditProcessorCount.Properties.Mask.IgnoreMaskBlank")));
            this.textEditProcessorCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditProcessorCount.Properties.Mask.MaskType")));
            this.textEditProcessorCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditProcessorCount.Properties.Mask.PlaceHolder")));
            this.textEditProcessorCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditProcessorCount.Properties.Mask.SaveLiteral")));
            this.textEditProcessorCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditProcessorCount.Properties.Mask.ShowPlaceHolders")));
            this.textEditProcessorCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditProcessorCount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditProcessorCount.Properties.NullValuePrompt = resources.GetString("textEditProcessorCount.Properties.NullValuePrompt");
            this.textEditProcessorCount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditProcessorCount.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditProcessorCount.Properties.ReadOnly = true;
            this.textEditProcessorCount.StyleController = this.dataLayoutControl1;
            // 
            // textEditFrameworkVersion
            // 
            resources.ApplyResources(this.textEditFrameworkVersion, "textEditFrameworkVersion");
            this.textEditFrameworkVersion.BackgroundImage = null;
            this.textEditFrameworkVersion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "FrameworkVersion", true));
            this.textEditFrameworkVersion.EditValue = null;
            this.textEditFrameworkVersion.Name = "textEditFrameworkVersion";
            this.textEditFrameworkVersion.Properties.AccessibleDescription = null;
            this.textEditFrameworkVersion.Properties.AccessibleName = null;
            this.textEditFrameworkVersion.Properties.AutoHeight = ((bool)(resources.GetObject("textEditFrameworkVersion.Properties.AutoHeight")));
            this.textEditFrameworkVersion.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditFrameworkVersion.Properties.Mask.AutoComplete")));
            this.textEditFrameworkVersion.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditFrameworkVersion.Properties.Mask.BeepOnError")));
            this.textEditFrameworkVersion.Properties.Mask.EditMask = resources.GetString("textEditFrameworkVersion.Properties.Mask.EditMask");
            this.textEditFrameworkVersion.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditFrameworkVersion.Properties.Mask.IgnoreMaskBlank")));
            this.textEditFrameworkVersion.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditFrameworkVersion.Properties.Mask.MaskType")));
            this.textEditFrameworkVersion.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditFrameworkVersion.Properties.Mask.PlaceHolder")));
            this.textEditFrameworkVersion.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditFrameworkVersion.Properties.Mask.SaveLiteral")));
            this.textEditFrameworkVersion.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditFrameworkVersion.Properties.Mask.ShowPlaceHolders")));
            this.textEditFrameworkVersion.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditFrameworkVersion.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditFrameworkVersion.Properties.NullValuePrompt = resources.GetString("textEditFrameworkVersion.Properties.NullValuePrompt");
            this.textEditFrameworkVersion.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditFrameworkVersion.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditFrameworkVersion.Properties.ReadOnly = true;
            this.textEditFrameworkVersion.StyleController = this.dataLayoutControl1;
            // 
            // textEditMachineName
            // 
            resources.ApplyResources(this.textEditMachineName, "textEditMachineName");
            this.textEditMachineName.BackgroundImage = null;
            this.textEditMachineName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "MachineName", true));
            this.textEditMachineName.EditValue = null;
            this.textEditMachineName.Name = "textEditMachineName";
            this.textEditMachineName.Properties.AccessibleDescription = null;
            this.textEditMachineName.Properties.AccessibleName = null;
            this.textEditMachineName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditMachineName.Properties.AutoHeight")));
            this.textEditMachineName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditMachineName.Properties.Mask.AutoComplete")));
            this.textEditMachineName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditMachineName.Properties.Mask.BeepOnError")));
            this.textEditMachineName.Properties.Mask.EditMask = resources.GetString("textEditMachineName.Properties.Mask.EditMask");
            this.textEditMachineName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditMachineName.Properties.Mask.IgnoreMaskBlank")));
            this.textEditMachineName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditMachineName.Properties.Mask.MaskType")));
            this.textEditMachineName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditMachineName.Properties.Mask.PlaceHolder")));
            this.textEditMachineName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditMachineName.Properties.Mask.SaveLiteral")));
            this.textEditMachineName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditMachineName.Properties.Mask.ShowPlaceHolders")));
            this.textEditMachineName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditMachineName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditMachineName.Properties.NullValuePrompt = resources.GetString("textEditMachineName.Properties.NullValuePrompt");
            this.textEditMachineName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditMachineName.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditMachineName.Properties.ReadOnly = true;
            this.textEditMachineName.StyleController = this.dataLayoutControl1;
            // 
            // spinEdit1
            // 
            resources.ApplyResources(this.spinEdit1, "spinEdit1");
            this.spinEdit1.BackgroundImage = null;
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.AccessibleDescription = null;
            this.spinEdit1.Properties.AccessibleName = null;
            this.spinEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit1.Properties.AutoHeight")));
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit1.Properties.Mask.AutoComplete")));
            this.spinEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit1.Properties.Mask.BeepOnError")));
            this.spinEdit1.Properties.Mask.EditMask = resources.GetString("spinEdit1.Properties.Mask.EditMask");
            this.spinEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit1.Properties.Mask.MaskType")));
            this.spinEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit1.Properties.Mask.PlaceHolder")));
            this.spinEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit1.Properties.Mask.SaveLiteral")));
            this.spinEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit1.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit1.Properties.NullValuePrompt = resources.GetString("spinEdit1.Properties.NullValuePrompt");
            this.spinEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit1.StyleController = this.dataLayoutControl1;
            // 
            // textEditVersion
            // 
            resources.ApplyResources(this.textEditVersion, "textEditVersion");
            this.textEditVersion.BackgroundImage = null;
            this.textEditVersion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ServerVision", true));
            this.textEditVersion.EditValue = null;
            this.textEditVersion.Name = "textEditVersion";
            this.textEditVersion.Properties.AccessibleDescription = null;
            this.textEditVersion.Properties.AccessibleName = null;
            this.textEditVersion.Properties.AutoHeight = ((bool)(resources.GetObject("textEditVersion.Properties.AutoHeight")));
            this.textEditVersion.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditVersion.Properties.Mask.AutoComplete")));
            this.textEditVersion.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditVersion.Properties.Mask.BeepOnError")));
            this.textEditVersion.Properties.Mask.EditMask = resources.GetString("textEditVersion.Properties.Mask.EditMask");
            this.textEditVersion.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditVersion.Properties.Mask.IgnoreMaskBlank")));
            this.textEditVersion.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditVersion.Properties.Mask.MaskType")));
            this.textEditVersion.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditVersion.Properties.Mask.PlaceHolder")));
            this.textEditVersion.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditVersion.Properties.Mask.SaveLiteral")));
            this.textEditVersion.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditVersion.Properties.Mask.ShowPlaceHolders")));
            this.textEditVersion.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditVersion.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditVersion.Properties.NullValuePrompt = resources.GetString("textEditVersion.Properties.NullValuePrompt");
            this.textEditVersion.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditVersion.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditVersion.Properties.ReadOnly = true;
            this.textEditVersion.StyleController = this.dataLayoutControl1;
            // 
            // textEditOSVersion
            // 
            resources.ApplyResources(this.textEditOSVersion, "textEditOSVersion");
            this.textEditOSVersion.BackgroundImage = null;
            this.textEditOSVersion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "OSVersion", true));
            this.textEditOSVersion.EditValue = null;
            this.textEditOSVersion.Name = "textEditOSVersion";
            this.textEditOSVersion.Properties.AccessibleDescription = null;
            this.textEditOSVersion.Properties.AccessibleName = null;
            this.textEditOSVersion.Properties.AutoHeight = ((bool)(resources.GetObject("textEditOSVersion.Properties.AutoHeight")));
            this.textEditOSVersion.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditOSVersion.Properties.Mask.AutoComplete")));
            this.textEditOSVersion.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditOSVersion.Properties.Mask.BeepOnError")));
            this.textEditOSVersion.Properties.Mask.EditMask = resources.GetString("textEditOSVersion.Properties.Mask.EditMask");
            this.textEditOSVersion.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditOSVersion.Properties.Mask.IgnoreMaskBlank")));
            this.textEditOSVersion.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditOSVersion.Properties.Mask.MaskType")));
            this.textEditOSVersion.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditOSVersion.Properties.Mask.PlaceHolder")));
            this.textEditOSVersion.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditOSVersion.Properties.Mask.SaveLiteral")));
            this.textEditOSVersion.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditOSVersion.Properties.Mask.ShowPlaceHolders")));
            this.textEditOSVersion.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditOSVersion.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditOSVersion.Properties.NullValuePrompt = resources.GetString("textEditOSVersion.Properties.NullValuePrompt");
            this.textEditOSVersion.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditOSVersion.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditOSVersion.Properties.ReadOnly = true;
            this.textEditOSVersion.StyleController = this.dataLayoutControl1;
            // 
            // textEditCurrentDirectory
            // 
            resources.ApplyResources(this.textEditCurrentDirectory, "textEditCurrentDirectory");
            this.textEditCurrentDirectory.BackgroundImage = null;
            this.textEditCurrentDirectory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "CurrentDirectory", true));
            this.textEditCurrentDirectory.EditValue = null;
            this.textEditCurrentDirectory.Name = "textEditCurrentDirectory";
            this.textEditCurrentDirectory.Properties.AccessibleDescription = null;
            this.textEditCurrentDirectory.Properties.AccessibleName = null;
            this.textEditCurrentDirectory.Properties.AutoHeight = ((bool)(resources.GetObject("textEditCurrentDirectory.Properties.AutoHeight")));
            this.textEditCurrentDirectory.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditCurrentDirectory.Properties.Mask.AutoComplete")));
            this.textEditCurrentDirectory.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditCurrentDirectory.Properties.Mask.BeepOnError")));
            this.textEditCurrentDirectory.Properties.Mask.EditMask = resources.GetString("textEditCurrentDirectory.Properties.Mask.EditMask");
            this.textEditCurrentDirectory.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditCurrentDirectory.Properties.Mask.IgnoreMaskBlank")));
            this.textEditCurrentDirectory.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditCurrentDirectory.Properties.Mask.MaskType")));
            this.textEditCurrentDirectory.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditCurrentDirectory.Properties.Mask.PlaceHolder")));
            this.textEditCurrentDirectory.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditCurrentDirectory.Properties.Mask.SaveLiteral")));
            this.textEditCurrentDirectory.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditCurrentDirectory.Properties.Mask.ShowPlaceHolders")));
            this.textEditCurrentDirectory.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditCurrentDirectory.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditCurrentDirectory.Properties.NullValuePrompt = resources.GetString("textEditCurrentDirectory.Properties.NullValuePrompt");
            this.textEditCurrentDirectory.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditCurrentDirectory.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditCurrentDirectory.Properties.ReadOnly = true;
            this.textEditCurrentDirectory.StyleController = this.dataLayoutControl1;
            // 
            // textEditProcessor
            // 
            resources.ApplyResources(this.textEditProcessor, "textEditProcessor");
            this.textEditProcessor.BackgroundImage = null;
            this.textEditProcessor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "Processor", true));
            this.textEditProcessor.EditValue = null;
            this.textEditProcessor.Name = "textEditProcessor";
            this.textEditProcessor.Properties.AccessibleDescription = null;
            this.textEditProcessor.Properties.AccessibleName = null;
            this.textEditProcessor.Properties.AutoHeight = ((bool)(resources.GetObject("textEditProcessor.Properties.AutoHeight")));
            this.textEditProcessor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditProcessor.Properties.Mask.AutoComplete")));
            this.textEditProcessor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditProcessor.Properties.Mask.BeepOnError")));
            this.textEditProcessor.Properties.Mask.EditMask = resources.GetString("textEditProcessor.Properties.Mask.EditMask");
            this.textEditProcessor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditProcessor.Properties.Mask.IgnoreMaskBlank")));
            this.textEditProcessor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditProcessor.Properties.Mask.MaskType")));
            this.textEditProcessor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditProcessor.Properties.Mask.PlaceHolder")));
            this.textEditProcessor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditProcessor.Properties.Mask.SaveLiteral")));
            this.textEditProcessor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditProcessor.Properties.Mask.ShowPlaceHolders")));
            this.textEditProcessor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditProcessor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditProcessor.Properties.NullValuePrompt = resources.GetString("textEditProcessor.Properties.NullValuePrompt");
            this.textEditProcessor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditProcessor.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditProcessor.Properties.ReadOnly = true;
            this.textEditProcessor.StyleController = this.dataLayoutControl1;
            // 
            // textEditUserName
            // 
            resources.ApplyResources(this.textEditUserName, "textEditUserName");
            this.textEditUserName.BackgroundImage = null;
            this.textEditUserName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "MachineUserName", true));
            this.textEditUserName.EditValue = null;
            this.textEditUserName.Name = "textEditUserName";
            this.textEditUserName.Properties.AccessibleDescription = null;
            this.textEditUserName.Properties.AccessibleName = null;
            this.textEditUserName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditUserName.Properties.AutoHeight")));
            this.textEditUserName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditUserName.Properties.Mask.AutoComplete")));
            this.textEditUserName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.BeepOnError")));
            this.textEditUserName.Properties.Mask.EditMask = resources.GetString("textEditUserName.Properties.Mask.EditMask");
            this.textEditUserName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.IgnoreMaskBlank")));
            this.textEditUserName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditUserName.Properties.Mask.MaskType")));
            this.textEditUserName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditUserName.Properties.Mask.PlaceHolder")));
            this.textEditUserName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.SaveLiteral")));
            this.textEditUserName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.ShowPlaceHolders")));
            this.textEditUserName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditUserName.Properties.NullValuePrompt = resources.GetString("textEditUserName.Properties.NullValuePrompt");
            this.textEditUserName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditUserName.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditUserName.Properties.ReadOnly = true;
            this.textEditUserName.StyleController = this.dataLayoutControl1;
            // 
            // spinEdit2
            // 
            resources.ApplyResources(this.spinEdit2, "spinEdit2");
            this.spinEdit2.BackgroundImage = null;
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.AccessibleDescription = null;
            this.spinEdit2.Properties.AccessibleName = null;
            this.spinEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit2.Properties.AutoHeight")));
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit2.Properties.Mask.AutoComplete")));
            this.spinEdit2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit2.Properties.Mask.BeepOnError")));
            this.spinEdit2.Properties.Mask.EditMask = resources.GetString("spinEdit2.Properties.Mask.EditMask");
            this.spinEdit2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit2.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit2.Properties.Mask.MaskType")));
            this.spinEdit2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit2.Properties.Mask.PlaceHolder")));
            this.spinEdit2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit2.Properties.Mask.SaveLiteral")));
            this.spinEdit2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit2.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit2.Properties.NullValuePrompt = resources.GetString("spinEdit2.Properties.NullValuePrompt");
            this.spinEdit2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit2.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit2.StyleController = this.dataLayoutControl1;
            // 
            // textEditName
            // 
            resources.ApplyResources(this.textEditName, "textEditName");
            this.textEditName.BackgroundImage = null;
            this.textEditName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ServerName", true));
            this.textEditName.EditValue = null;
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.AccessibleDescription = null;
            this.textEditName.Properties.AccessibleName = null;
            this.textEditName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditName.Properties.AutoHeight")));
            this.textEditName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditName.Properties.Mask.AutoComplete")));
            this.textEditName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditName.Properties.Mask.BeepOnError")));
            this.textEditName.Properties.Mask.EditMask = resources.GetString("textEditName.Properties.Mask.EditMask");
            this.textEditName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditName.Properties.Mask.IgnoreMaskBlank")));
            this.textEditName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditName.Properties.Mask.MaskType")));
            this.textEditName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditName.Properties.Mask.PlaceHolder")));
            this.textEditName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditName.Properties.Mask.SaveLiteral")));
            this.textEditName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditName.Properties.Mask.ShowPlaceHolders")));
            this.textEditName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditName.Properties.NullValuePrompt = resources.GetString("textEditName.Properties.NullValuePrompt");
            this.textEditName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditName.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditName.Properties.ReadOnly = true;
            this.textEditName.StyleController = this.dataLayoutControl1;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.spinEdit1;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "ItemForEmployeeID";
            this.layoutControlItem6.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.spinEdit2;
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "ItemForReportsTo";
            this.layoutControlItem15.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit1;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(303, 220);
            this.layoutControlItem1.Name = "ItemForThis";
            this.layoutControlItem1.Size = new System.Drawing.Size(304, 244);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup1.ExpandButtonVisible = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem3,
            this.layoutControlItem16,
            this.layoutControlItem9,
            this.ItemForPostalCode,
            this.ItemForCountry,
            this.ItemForRegion,
            this.ItemForCity,
            this.layoutControlItem11,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(499, 204);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEditVersion;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(240, 0);
            this.layoutControlItem8.Name = "ItemForFirstName";
            this.layoutControlItem8.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(116, 14);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditProcessorCount;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(240, 48);
            this.layoutControlItem3.Name = "ItemForBirthDate";
            this.layoutControlItem3.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(116, 14);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEditName;
            resources.ApplyResources(this.layoutControlItem16, "layoutControlItem16");
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "ItemForTitle";
            this.layoutControlItem16.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(116, 14);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEditOSVersion;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem9.Name = "ItemForHireDate";
            this.layoutControlItem9.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(116, 14);
            // 
            // ItemForPostalCode
            // 
            this.ItemForPostalCode.Control = this.textEditProcessor;
            resources.ApplyResources(this.ItemForPostalCode, "ItemForPostalCode");
            this.ItemForPostalCode.Location = new System.Drawing.Point(240, 96);
            this.ItemForPostalCode.Name = "ItemForPostalCode";
            this.ItemForPostalCode.Size = new System.Drawing.Size(239, 24);
            this.ItemForPostalCode.TextSize = new System.Drawing.Size(116, 14);
            // 
            // ItemForCountry
            // 
            this.ItemForCountry.Control = this.textEditMachineName;
            resources.ApplyResources(this.ItemForCountry, "ItemForCountry");
            this.ItemForCountry.Location = new System.Drawing.Point(0, 72);
            this.ItemForCountry.Name = "ItemForCountry";
            this.ItemForCountry.Size = new System.Drawing.Size(240, 24);
            this.ItemForCountry.TextSize = new System.Drawing.Size(116, 14);
            // 
            // ItemForRegion
            // 
            this.ItemForRegion.Control = this.textEditUserName;
            resources.ApplyResources(this.ItemForRegion, "ItemForRegion");
            this.ItemForRegion.Location = new System.Drawing.Point(240, 72);
            this.ItemForRegion.Name = "ItemForRegion";
            this.ItemForRegion.Size = new System.Drawing.Size(239, 24);
            this.ItemForRegion.TextSize = new System.Drawing.Size(116, 14);
            // 
            // ItemForCity
            // 
            this.ItemForCity.Control = this.textEditFrameworkVersion;
            resources.ApplyResources(this.ItemForCity, "ItemForCity");
            this.ItemForCity.Location = new System.Drawing.Point(0, 96);
            this.ItemForCity.Name = "ItemForCity";
            this.ItemForCity.Size = new System.Drawing.Size(240, 24);
            this.ItemForCity.TextSize = new System.Drawing.Size(116, 14);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEditCurrentDirectory;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "ItemForLastName";
            this.layoutControlItem11.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(116, 14);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditWorkingSet;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(240, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(116, 14);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditTotalCameraCount;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(240, 44);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(116, 14);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditTotalVideoServerCount;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(240, 120);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(239, 44);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(116, 14);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.butShowDetailInformation);
            this.panel1.Name = "panel1";
            // 
            // butShowDetailInformation
            // 
            this.butShowDetailInformation.AccessibleDescription = null;
            this.butShowDetailInformation.AccessibleName = null;
            resources.ApplyResources(this.butShowDetailInformation, "butShowDetailInformation");
            this.butShowDetailInformation.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("butShowDetailInformation.Appearance.BackColor")));
            this.butShowDetailInformation.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butShowDetailInformation.Appearance.GradientMode")));
            this.butShowDetailInformation.Appearance.Image = null;
            this.butShowDetailInformation.Appearance.Options.UseBackColor = true;
            this.butShowDetailInformation.BackgroundImage = null;
            this.butShowDetailInformation.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.butShowDetailInformation.ImageIndex = 0;
            this.butShowDetailInformation.ImageList = this.imageCollection1;
            this.butShowDetailInformation.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.butShowDetailInformation.Name = "butShowDetailInformation";
            this.butShowDetailInformation.Click += new System.EventHandler(this.butShowDetailInformation_Click);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = global::Teldalia.SharedResources.SharedResources.Etc_Information;
            resourceImageItem1.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            // 
            // PageServerInformation
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.dataLayoutControl1);
            this.Controls.Add(this.panel1);
            this.Name = "PageServerInformation";
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTotalVideoServerCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTotalCameraCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWorkingSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProcessorCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFrameworkVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMachineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOSVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCurrentDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProcessor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
