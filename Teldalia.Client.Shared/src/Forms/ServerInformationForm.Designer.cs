using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Forms
{
    partial class ServerInformationForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 사용되고 있는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerInformationForm));
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelControlBackGround = new DevExpress.XtraEditors.PanelControl();
            this.lstDSIInfo = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.columnFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnVersion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnEventTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnPriodTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.textEditTotalVideoServerCount = new DevExpress.XtraEditors.TextEdit();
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
            this.layoutControlGroupTitle = new DevExpress.XtraLayout.LayoutControlGroup();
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
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBackGround)).BeginInit();
            this.panelControlBackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDSIInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTotalVideoServerCount.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTitle)).BeginInit();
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
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Teldalia.Common.Generic.ServerLocalInformation);
            // 
            // panelControlBackGround
            // 
            this.panelControlBackGround.Controls.Add(this.lstDSIInfo);
            this.panelControlBackGround.Controls.Add(this.splitterControl1);
            this.panelControlBackGround.Controls.Add(this.dataLayoutControl1);
            resources.ApplyResources(this.panelControlBackGround, "panelControlBackGround");
            this.panelControlBackGround.Name = "panelControlBackGround";
            // 
            // lstDSIInfo
            // 
            this.lstDSIInfo.AllowCopyByDragDrop = false;
            this.lstDSIInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstDSIInfo.CheckboxColumn = null;
            this.lstDSIInfo.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnFileName,
            this.columnVersion,
            this.columnEventTime,
            this.columnPriodTime});
            this.lstDSIInfo.CustomizationFormBounds = new System.Drawing.Rectangle(1072, 576, 208, 170);
            resources.ApplyResources(this.lstDSIInfo, "lstDSIInfo");
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = "Camera";
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
            styleFormatCondition2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = "Server";
            this.lstDSIInfo.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.lstDSIInfo.HorzScrollStep = 2;
            this.lstDSIInfo.Name = "lstDSIInfo";
            this.lstDSIInfo.OptionsBehavior.PopulateServiceColumns = true;
            this.lstDSIInfo.OptionsBehavior.ResizeNodes = false;
            this.lstDSIInfo.OptionsMenu.EnableColumnMenu = false;
            this.lstDSIInfo.OptionsMenu.EnableFooterMenu = false;
            this.lstDSIInfo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstDSIInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.lstDSIInfo.OptionsView.EnableAppearanceOddRow = true;
            this.lstDSIInfo.OptionsView.ShowIndicator = false;
            this.lstDSIInfo.OptionsView.ShowRoot = false;
            this.lstDSIInfo.PopupHandler = null;
            this.lstDSIInfo.ReadOnly = true;
            this.lstDSIInfo.UseCustomCellDrawing = false;
            this.lstDSIInfo.UseDefaultImage = false;
            this.lstDSIInfo.UsePreFocus = false;
            // 
            // columnFileName
            // 
            this.columnFileName.AppearanceCell.Options.UseFont = true;
            this.columnFileName.AppearanceHeader.Options.UseFont = true;
            this.columnFileName.AppearanceHeader.Options.UseTextOptions = true;
            this.columnFileName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnFileName, "columnFileName");
            this.columnFileName.FieldName = "Name";
            this.columnFileName.Name = "columnFileName";
            this.columnFileName.OptionsColumn.AllowEdit = false;
            this.columnFileName.OptionsColumn.AllowMove = false;
            this.columnFileName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnFileName.OptionsColumn.AllowSort = false;
            this.columnFileName.OptionsColumn.ReadOnly = true;
            // 
            // columnVersion
            // 
            this.columnVersion.AppearanceCell.Options.UseFont = true;
            this.columnVersion.AppearanceCell.Options.UseTextOptions = true;
            this.columnVersion.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnVersion.AppearanceHeader.Options.UseFont = true;
            this.columnVersion.AppearanceHeader.Options.UseTextOptions = true;
            this.columnVersion.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnVersion, "columnVersion");
            this.columnVersion.FieldName = "Version";
            this.columnVersion.Name = "columnVersion";
            this.columnVersion.OptionsColumn.AllowEdit = false;
            this.columnVersion.OptionsColumn.AllowMove = false;
            this.columnVersion.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnVersion.OptionsColumn.AllowSort = false;
            this.columnVersion.OptionsColumn.ReadOnly = true;
            // 
            // columnEventTime
            // 
            this.columnEventTime.AppearanceCell.Options.UseFont = true;
            this.columnEventTime.AppearanceCell.Options.UseTextOptions = true;
            this.columnEventTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnEventTime.AppearanceHeader.Options.UseFont = true;
            this.columnEventTime.AppearanceHeader.Options.UseTextOptions = true;
            this.columnEventTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnEventTime, "columnEventTime");
            this.columnEventTime.FieldName = "FileSize";
            this.columnEventTime.Name = "columnEventTime";
            this.columnEventTime.OptionsColumn.AllowEdit = false;
            this.columnEventTime.OptionsColumn.AllowMove = false;
            this.columnEventTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnEventTime.OptionsColumn.AllowSort = false;
            this.columnEventTime.OptionsColumn.ReadOnly = true;
            // 
            // columnPriodTime
            // 
            this.columnPriodTime.AppearanceCell.Options.UseFont = true;
            this.columnPriodTime.AppearanceCell.Options.UseTextOptions = true;
            this.columnPriodTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnPriodTime.AppearanceHeader.Options.UseFont = true;
            this.columnPriodTime.AppearanceHeader.Options.UseTextOptions = true;
            this.columnPriodTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnPriodTime, "columnPriodTime");
            this.columnPriodTime.FieldName = "Created";
            this.columnPriodTime.Name = "columnPriodTime";
            this.columnPriodTime.OptionsColumn.AllowEdit = false;
            this.columnPriodTime.OptionsColumn.AllowMove = false;
            this.columnPriodTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnPriodTime.OptionsColumn.AllowSort = false;
            this.columnPriodTime.OptionsColumn.ReadOnly = true;
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // dataLayoutControl1
            // 
            resources.ApplyResources(this.dataLayoutControl1, "dataLayoutControl1");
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
            this.dataLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem15,
            this.layoutControlItem1});
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layoutControlGroupTitle;
            this.dataLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.dataLayoutControl1_GroupExpandChanged);
            // 
            // textEditTotalVideoServerCount
            // 
            this.textEditTotalVideoServerCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "VideoServerTotalCount", true));
            resources.ApplyResources(this.textEditTotalVideoServerCount, "textEditTotalVideoServerCount");
            this.textEditTotalVideoServerCount.Name = "textEditTotalVideoServerCount";
            this.textEditTotalVideoServerCount.Properties.ReadOnly = true;
            this.textEditTotalVideoServerCount.StyleController = this.dataLayoutControl1;
            // 
            // textEditTotalCameraCount
            // 
            this.textEditTotalCameraCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "CameraTotalCount", true));
            resources.ApplyResources(this.textEditTotalCameraCount, "textEditTotalCameraCount");
            this.textEditTotalCameraCount.Name = "textEditTotalCameraCount";
            this.textEditTotalCameraCount.Properties.ReadOnly = true;
            this.textEditTotalCameraCount.StyleController = this.dataLayoutControl1;
            // 
            // textEditWorkingSet
            // 
            this.textEditWorkingSet.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "WorkingSet", true));
            resources.ApplyResources(this.textEditWorkingSet, "textEditWorkingSet");
            this.textEditWorkingSet.Name = "textEditWorkingSet";
            this.textEditWorkingSet.Properties.ReadOnly = true;
            this.textEditWorkingSet.StyleController = this.dataLayoutControl1;
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.StyleController = this.dataLayoutControl1;
            // 
            // textEditProcessorCount
            // 
            this.textEditProcessorCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ProcessorCount", true));
            resources.ApplyResources(this.textEditProcessorCount, "textEditProcessorCount");
            this.textEditProcessorCount.Name = "textEditProcessorCount";
            this.textEditProcessorCount.Properties.ReadOnly = true;
            this.textEditProcessorCount.StyleController = this.dataLayoutControl1;
            // 
            // textEditFrameworkVersion
            // 
            this.textEditFrameworkVersion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "FrameworkVersion", true));
            resources.ApplyResources(this.textEditFrameworkVersion, "textEditFrameworkVersion");
            this.textEditFrameworkVersion.Name = "textEditFrameworkVersion";
            this.textEditFrameworkVersion.Properties.ReadOnly = true;
            this.textEditFrameworkVersion.StyleController = this.dataLayoutControl1;
            // 
            // textEditMachineName
            // 
            this.textEditMachineName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "MachineName", true));
            resources.ApplyResources(this.textEditMachineName, "textEditMachineName");
            this.textEditMachineName.Name = "textEditMachineName";
            this.textEditMachineName.Properties.ReadOnly = true;
            this.textEditMachineName.StyleController = this.dataLayoutControl1;
            // 
            // spinEdit1
            // 
            resources.ApplyResources(this.spinEdit1, "spinEdit1");
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.StyleController = this.dataLayoutControl1;
            // 
            // textEditVersion
            // 
            this.textEditVersion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ServerVision", true));
            resources.ApplyResources(this.textEditVersion, "textEditVersion");
            this.textEditVersion.Name = "textEditVersion";
            this.textEditVersion.Properties.ReadOnly = true;
            this.textEditVersion.StyleController = this.dataLayoutControl1;
            // 
            // textEditOSVersion
            // 
            this.textEditOSVersion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "OSVersion", true));
            resources.ApplyResources(this.textEditOSVersion, "textEditOSVersion");
            this.textEditOSVersion.Name = "textEditOSVersion";
            this.textEditOSVersion.Properties.ReadOnly = true;
            this.textEditOSVersion.StyleController = this.dataLayoutControl1;
            // 
            // textEditCurrentDirectory
            // 
            this.textEditCurrentDirectory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "CurrentDirectory", true));
            resources.ApplyResources(this.textEditCurrentDirectory, "textEditCurrentDirectory");
            this.textEditCurrentDirectory.Name = "textEditCurrentDirectory";
            this.textEditCurrentDirectory.Properties.ReadOnly = true;
            this.textEditCurrentDirectory.StyleController = this.dataLayoutControl1;
            // 
            // textEditProcessor
            // 
            this.textEditProcessor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "Processor", true));
            resources.ApplyResources(this.textEditProcessor, "textEditProcessor");
            this.textEditProcessor.Name = "textEditProcessor";
            this.textEditProcessor.Properties.ReadOnly = true;
            this.textEditProcessor.StyleController = this.dataLayoutControl1;
            // 
            // textEditUserName
            // 
            this.textEditUserName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "MachineUserName", true));
            resources.ApplyResources(this.textEditUserName, "textEditUserName");
            this.textEditUserName.Name = "textEditUserName";
            this.textEditUserName.Properties.ReadOnly = true;
            this.textEditUserName.StyleController = this.dataLayoutControl1;
            // 
            // spinEdit2
            // 
            resources.ApplyResources(this.spinEdit2, "spinEdit2");
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit2.StyleController = this.dataLayoutControl1;
            // 
            // textEditName
            // 
            this.textEditName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ServerName", true));
            resources.ApplyResources(this.textEditName, "textEditName");
            this.textEditName.Name = "textEditName";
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
            // layoutControlGroupTitle
            // 
            resources.ApplyResources(this.layoutControlGroupTitle, "layoutControlGroupTitle");
            this.layoutControlGroupTitle.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroupTitle.ExpandButtonVisible = true;
            this.layoutControlGroupTitle.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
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
            this.layoutControlGroupTitle.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTitle.Name = "layoutControlGroupTitle";
            this.layoutControlGroupTitle.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupTitle.Size = new System.Drawing.Size(809, 208);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEditVersion;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(395, 0);
            this.layoutControlItem8.Name = "ItemForFirstName";
            this.layoutControlItem8.Size = new System.Drawing.Size(394, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(107, 14);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditProcessorCount;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(395, 48);
            this.layoutControlItem3.Name = "ItemForBirthDate";
            this.layoutControlItem3.Size = new System.Drawing.Size(394, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(107, 14);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEditName;
            resources.ApplyResources(this.layoutControlItem16, "layoutControlItem16");
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "ItemForTile";
            this.layoutControlItem16.Size = new System.Drawing.Size(395, 24);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(107, 14);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEditOSVersion;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem9.Name = "ItemForHireDate";
            this.layoutControlItem9.Size = new System.Drawing.Size(395, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(107, 14);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // ItemForPostalCode
            // 
            this.ItemForPostalCode.Control = this.textEditProcessor;
            resources.ApplyResources(this.ItemForPostalCode, "ItemForPostalCode");
            this.ItemForPostalCode.Location = new System.Drawing.Point(395, 96);
            this.ItemForPostalCode.Name = "ItemForPostalCode";
            this.ItemForPostalCode.Size = new System.Drawing.Size(394, 24);
            this.ItemForPostalCode.TextSize = new System.Drawing.Size(107, 14);
            this.ItemForPostalCode.TextToControlDistance = 5;
            // 
            // ItemForCountry
            // 
            this.ItemForCountry.Control = this.textEditMachineName;
            resources.ApplyResources(this.ItemForCountry, "ItemForCountry");
            this.ItemForCountry.Location = new System.Drawing.Point(0, 72);
            this.ItemForCountry.Name = "ItemForCountry";
            this.ItemForCountry.Size = new System.Drawing.Size(395, 24);
            this.ItemForCountry.TextSize = new System.Drawing.Size(107, 14);
            this.ItemForCountry.TextToControlDistance = 5;
            // 
            // ItemForRegion
            // 
            this.ItemForRegion.Control = this.textEditUserName;
            resources.ApplyResources(this.ItemForRegion, "ItemForRegion");
            this.ItemForRegion.Location = new System.Drawing.Point(395, 72);
            this.ItemForRegion.Name = "ItemForRegion";
            this.ItemForRegion.Size = new System.Drawing.Size(394, 24);
            this.ItemForRegion.TextSize = new System.Drawing.Size(107, 14);
            this.ItemForRegion.TextToControlDistance = 5;
            // 
            // ItemForCity
            // 
            this.ItemForCity.Control = this.textEditFrameworkVersion;
            resources.ApplyResources(this.ItemForCity, "ItemForCity");
            this.ItemForCity.Location = new System.Drawing.Point(0, 96);
            this.ItemForCity.Name = "ItemForCity";
            this.ItemForCity.Size = new System.Drawing.Size(395, 24);
            this.ItemForCity.TextSize = new System.Drawing.Size(107, 14);
            this.ItemForCity.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEditCurrentDirectory;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "ItemForLastName";
            this.layoutControlItem11.Size = new System.Drawing.Size(395, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(107, 14);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditWorkingSet;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(395, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(394, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(107, 14);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditTotalCameraCount;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(395, 48);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(107, 14);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditTotalVideoServerCount;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(395, 120);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(394, 48);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(107, 14);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // ServerInformationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControlBackGround);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerInformationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBackGround)).EndInit();
            this.panelControlBackGround.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstDSIInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTotalVideoServerCount.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTitle)).EndInit();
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
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlBackGround;
        private TeldaliaTreeList lstDSIInfo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnFileName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnVersion;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnEventTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnPriodTime;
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
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTitle;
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
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.TextEdit textEditTotalVideoServerCount;
        private DevExpress.XtraEditors.TextEdit textEditTotalCameraCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
