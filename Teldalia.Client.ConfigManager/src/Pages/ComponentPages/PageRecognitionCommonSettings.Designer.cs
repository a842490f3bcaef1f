using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageRecognitionCommonSettings
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            this.BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRecognitionCommonSettings));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat teldaliaGroupBoxStringFormat2 = new System.Drawing.StringFormat();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.teldaliaGroupBox6 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.checkFuncDigitablBoardGroup = new DevExpress.XtraEditors.CheckEdit();
            this.checkFuncFirstStep = new DevExpress.XtraEditors.CheckEdit();
            this.checkFuncTvBoard = new DevExpress.XtraEditors.CheckEdit();
            this.checkFuncOSDFontSize = new DevExpress.XtraEditors.CheckEdit();
            this.checkFuncArrear = new DevExpress.XtraEditors.CheckEdit();
            this.teldaliaGroupBox5 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.spinImageQualityEdit = new DevExpress.XtraEditors.SpinEdit();
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.teldaliaGroupBox1 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.spinEditSUVVehicle = new DevExpress.XtraEditors.SpinEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.spinEditTruckVehicle = new DevExpress.XtraEditors.SpinEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.spinRecognitionInterval = new DevExpress.XtraEditors.SpinEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.spinEditTourInterval = new DevExpress.XtraEditors.SpinEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.spinEditTimeInterval1 = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditImageCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.panelAdditionZoomRate = new System.Windows.Forms.Panel();
            this.spinEditZoomRate4 = new DevExpress.XtraEditors.SpinEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.spinEditZoomRate5 = new DevExpress.XtraEditors.SpinEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.spinEditZoomRate3 = new DevExpress.XtraEditors.SpinEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.spinEditZoomRate2 = new DevExpress.XtraEditors.SpinEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.spinEditZoomRate1 = new DevExpress.XtraEditors.SpinEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.panelAdditionTimeInterval = new System.Windows.Forms.Panel();
            this.spinEditTimeInterval4 = new DevExpress.XtraEditors.SpinEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.spinEditTimeInterval5 = new DevExpress.XtraEditors.SpinEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.spinEditTimeInterval3 = new DevExpress.XtraEditors.SpinEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.spinEditTimeInterval2 = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTimeInterval = new System.Windows.Forms.Label();
            this.teldaliaGroupBox2 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.comboBoxEditTourAllStartAndStop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBoxEditRecognition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxEditFocusOut = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxEditFocusIn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxEditZoomOut = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxEditZoomIn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label27 = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpSoundFiles = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSoundRemove = new DevExpress.XtraEditors.SimpleButton();
            this.teldaliaGroupBox3 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.teldaliaGroupBox4 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.mruSiteCode = new DevExpress.XtraEditors.MRUEdit();
            this.lblSiteCode = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.teldaliaGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncDigitablBoardGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncFirstStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncTvBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncOSDFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncArrear.Properties)).BeginInit();
            this.teldaliaGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageQualityEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).BeginInit();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSUVVehicle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTruckVehicle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRecognitionInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTourInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImageCount.Properties)).BeginInit();
            this.panelAdditionZoomRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate1.Properties)).BeginInit();
            this.panelAdditionTimeInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval2.Properties)).BeginInit();
            this.teldaliaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTourAllStartAndStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRecognition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFocusOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFocusIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditZoomOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditZoomIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpSoundFiles.Properties)).BeginInit();
            this.teldaliaGroupBox3.SuspendLayout();
            this.teldaliaGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mruSiteCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "wav";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // teldaliaGroupBox6
            // 
            resources.ApplyResources(this.teldaliaGroupBox6, "teldaliaGroupBox6");
            this.teldaliaGroupBox6.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox6.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox6.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.teldaliaGroupBox6.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox6.BorderThickness = 1F;
            this.teldaliaGroupBox6.Controls.Add(this.checkFuncDigitablBoardGroup);
            this.teldaliaGroupBox6.Controls.Add(this.checkFuncFirstStep);
            this.teldaliaGroupBox6.Controls.Add(this.checkFuncTvBoard);
            this.teldaliaGroupBox6.Controls.Add(this.checkFuncOSDFontSize);
            this.teldaliaGroupBox6.Controls.Add(this.checkFuncArrear);
            this.teldaliaGroupBox6.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox6.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox6.FixTopPositionOfBody = true;
            this.teldaliaGroupBox6.GroupImage = null;
            this.teldaliaGroupBox6.Name = "teldaliaGroupBox6";
            this.teldaliaGroupBox6.PaintGroupBox = false;
            this.teldaliaGroupBox6.RoundCorners = 5;
            this.teldaliaGroupBox6.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox6.ShadowControl = false;
            this.teldaliaGroupBox6.ShadowThickness = 3;
            this.teldaliaGroupBox6.ShowTitleGroupBox = true;
            this.teldaliaGroupBox6.ShowTitleGroupBoxBackground = true;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox6.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox6.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // checkFuncDigitablBoardGroup
            // 
            resources.ApplyResources(this.checkFuncDigitablBoardGroup, "checkFuncDigitablBoardGroup");
            this.checkFuncDigitablBoardGroup.Name = "checkFuncDigitablBoardGroup";
            this.checkFuncDigitablBoardGroup.Properties.Caption = resources.GetString("checkFuncDigitablBoardGroup.Properties.Caption");
            this.checkFuncDigitablBoardGroup.CheckedChanged += new System.EventHandler(this.checkFuncDigitablBoardGroup_CheckedChanged);
            this.checkFuncDigitablBoardGroup.MouseHover += new System.EventHandler(this.checkFuncDigitablBoardGroup_MouseHover);
            // 
            // checkFuncFirstStep
            // 
            resources.ApplyResources(this.checkFuncFirstStep, "checkFuncFirstStep");
            this.checkFuncFirstStep.Name = "checkFuncFirstStep";
            this.checkFuncFirstStep.Properties.Caption = resources.GetString("checkFuncFirstStep.Properties.Caption");
            this.checkFuncFirstStep.CheckedChanged += new System.EventHandler(this.checkFuncFirstStep_CheckedChanged);
            this.checkFuncFirstStep.MouseHover += new System.EventHandler(this.checkFuncFirstStep_MouseHover);
            // 
            // checkFuncTvBoard
            // 
            resources.ApplyResources(this.checkFuncTvBoard, "checkFuncTvBoard");
            this.checkFuncTvBoard.Name = "checkFuncTvBoard";
            this.checkFuncTvBoard.Properties.Caption = resources.GetString("checkFuncTvBoard.Properties.Caption");
            this.checkFuncTvBoard.CheckedChanged += new System.EventHandler(this.checkFuncTvBoard_CheckedChanged);
            this.checkFuncTvBoard.MouseHover += new System.EventHandler(this.checkFuncTvBoard_MouseHover);
            // 
            // checkFuncOSDFontSize
            // 
            resources.ApplyResources(this.checkFuncOSDFontSize, "checkFuncOSDFontSize");
            this.checkFuncOSDFontSize.Name = "checkFuncOSDFontSize";
            this.checkFuncOSDFontSize.Properties.Caption = resources.GetString("checkFuncOSDFontSize.Properties.Caption");
            this.checkFuncOSDFontSize.CheckedChanged += new System.EventHandler(this.checkFuncOSDFontSize_CheckedChanged);
            this.checkFuncOSDFontSize.MouseHover += new System.EventHandler(this.checkFuncOSDFontSize_MouseHover);
            // 
            // checkFuncArrear
            // 
            resources.ApplyResources(this.checkFuncArrear, "checkFuncArrear");
            this.checkFuncArrear.Name = "checkFuncArrear";
            this.checkFuncArrear.Properties.Caption = resources.GetString("checkFuncArrear.Properties.Caption");
            this.checkFuncArrear.CheckedChanged += new System.EventHandler(this.checkFuncArrear_CheckedChanged);
            this.checkFuncArrear.MouseHover += new System.EventHandler(this.checkFuncArrear_MouseHover);
            // 
            // teldaliaGroupBox5
            // 
            resources.ApplyResources(this.teldaliaGroupBox5, "teldaliaGroupBox5");
            this.teldaliaGroupBox5.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox5.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox5.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.teldaliaGroupBox5.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox5.BorderThickness = 1F;
            this.teldaliaGroupBox5.Controls.Add(this.spinImageQualityEdit);
            this.teldaliaGroupBox5.Controls.Add(this.labelControl2);
            this.teldaliaGroupBox5.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox5.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox5.FixTopPositionOfBody = true;
            this.teldaliaGroupBox5.GroupImage = null;
            this.teldaliaGroupBox5.Name = "teldaliaGroupBox5";
            this.teldaliaGroupBox5.PaintGroupBox = false;
            this.teldaliaGroupBox5.RoundCorners = 5;
            this.teldaliaGroupBox5.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox5.ShadowControl = false;
            this.teldaliaGroupBox5.ShadowThickness = 3;
            this.teldaliaGroupBox5.ShowTitleGroupBox = true;
            this.teldaliaGroupBox5.ShowTitleGroupBoxBackground = true;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox5.TitleStringFormat = stringFormat2;
            this.teldaliaGroupBox5.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // spinImageQualityEdit
            // 
            this.spinImageQualityEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "RecognitionImageQuality", true));
            resources.ApplyResources(this.spinImageQualityEdit, "spinImageQualityEdit");
            this.spinImageQualityEdit.Name = "spinImageQualityEdit";
            this.spinImageQualityEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageQualityEdit.Properties.Mask.EditMask = resources.GetString("spinImageQualityEdit.Properties.Mask.EditMask");
            this.spinImageQualityEdit.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinImageQualityEdit.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinImageQualityEdit.Properties.NullValuePrompt = null;
            this.spinImageQualityEdit.EditValueChanged += new System.EventHandler(this.spinImageQualityEdit_EditValueChanged);
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataSource = typeof(Teldalia.Client.Shared.HelperClass.Entities.RecognitionCommonSetting);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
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
            // teldaliaGroupBox1
            // 
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox1.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.teldaliaGroupBox1.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox1.BorderThickness = 1F;
            this.teldaliaGroupBox1.Controls.Add(this.spinEditSUVVehicle);
            this.teldaliaGroupBox1.Controls.Add(this.label23);
            this.teldaliaGroupBox1.Controls.Add(this.spinEditTruckVehicle);
            this.teldaliaGroupBox1.Controls.Add(this.label22);
            this.teldaliaGroupBox1.Controls.Add(this.spinRecognitionInterval);
            this.teldaliaGroupBox1.Controls.Add(this.label21);
            this.teldaliaGroupBox1.Controls.Add(this.label19);
            this.teldaliaGroupBox1.Controls.Add(this.label18);
            this.teldaliaGroupBox1.Controls.Add(this.spinEditTourInterval);
            this.teldaliaGroupBox1.Controls.Add(this.label13);
            this.teldaliaGroupBox1.Controls.Add(this.spinEditTimeInterval1);
            this.teldaliaGroupBox1.Controls.Add(this.comboBoxEditImageCount);
            this.teldaliaGroupBox1.Controls.Add(this.label12);
            this.teldaliaGroupBox1.Controls.Add(this.panelAdditionZoomRate);
            this.teldaliaGroupBox1.Controls.Add(this.label8);
            this.teldaliaGroupBox1.Controls.Add(this.spinEditZoomRate3);
            this.teldaliaGroupBox1.Controls.Add(this.label9);
            this.teldaliaGroupBox1.Controls.Add(this.spinEditZoomRate2);
            this.teldaliaGroupBox1.Controls.Add(this.label10);
            this.teldaliaGroupBox1.Controls.Add(this.spinEditZoomRate1);
            this.teldaliaGroupBox1.Controls.Add(this.label11);
            this.teldaliaGroupBox1.Controls.Add(this.panelAdditionTimeInterval);
            this.teldaliaGroupBox1.Controls.Add(this.label3);
            this.teldaliaGroupBox1.Controls.Add(this.spinEditTimeInterval3);
            this.teldaliaGroupBox1.Controls.Add(this.label2);
            this.teldaliaGroupBox1.Controls.Add(this.spinEditTimeInterval2);
            this.teldaliaGroupBox1.Controls.Add(this.label1);
            this.teldaliaGroupBox1.Controls.Add(this.labelTimeInterval);
            this.teldaliaGroupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox1.FixTopPositionOfBody = true;
            this.teldaliaGroupBox1.GroupImage = null;
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            this.teldaliaGroupBox1.PaintGroupBox = false;
            this.teldaliaGroupBox1.RoundCorners = 5;
            this.teldaliaGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.ShadowControl = false;
            this.teldaliaGroupBox1.ShadowThickness = 3;
            this.teldaliaGroupBox1.ShowTitleGroupBox = true;
            this.teldaliaGroupBox1.ShowTitleGroupBoxBackground = true;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox1.TitleStringFormat = stringFormat3;
            this.teldaliaGroupBox1.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // spinEditSUVVehicle
            // 
            this.spinEditSUVVehicle.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "RecognitionSUVVehicleInterval", true));
            resources.ApplyResources(this.spinEditSUVVehicle, "spinEditSUVVehicle");
            this.spinEditSUVVehicle.Name = "spinEditSUVVehicle";
            this.spinEditSUVVehicle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditSUVVehicle.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinEditSUVVehicle.Properties.NullValuePrompt = null;
            this.spinEditSUVVehicle.EditValueChanged += new System.EventHandler(this.spinEditSUVVehicle_EditValueChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // spinEditTruckVehicle
            // 
            this.spinEditTruckVehicle.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "RecognitionTruckVehicleInterval", true));
            resources.ApplyResources(this.spinEditTruckVehicle, "spinEditTruckVehicle");
            this.spinEditTruckVehicle.Name = "spinEditTruckVehicle";
            this.spinEditTruckVehicle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTruckVehicle.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinEditTruckVehicle.Properties.NullValuePrompt = null;
            this.spinEditTruckVehicle.EditValueChanged += new System.EventHandler(this.spinEditTruckVehicle_EditValueChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // spinRecognitionInterval
            // 
            this.spinRecognitionInterval.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "RecognitionInterval", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinRecognitionInterval, "spinRecognitionInterval");
            this.spinRecognitionInterval.Name = "spinRecognitionInterval";
            this.spinRecognitionInterval.Properties.AutoHeight = ((bool)(resources.GetObject("spinRecognitionInterval.Properties.AutoHeight")));
            this.spinRecognitionInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRecognitionInterval.Properties.Mask.EditMask = null;
            this.spinRecognitionInterval.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinRecognitionInterval.Properties.Mask.IgnoreMaskBlank")));
            this.spinRecognitionInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinRecognitionInterval.Properties.Mask.MaskType")));
            this.spinRecognitionInterval.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinRecognitionInterval.Properties.Mask.SaveLiteral")));
            this.spinRecognitionInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinRecognitionInterval.Properties.Mask.ShowPlaceHolders")));
            this.spinRecognitionInterval.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinRecognitionInterval.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinRecognitionInterval.Properties.NullValuePrompt = null;
            this.spinRecognitionInterval.EditValueChanged += new System.EventHandler(this.spinRecognitionInterval_EditValueChanged);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // spinEditTourInterval
            // 
            this.spinEditTourInterval.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "TourInterval", true));
            resources.ApplyResources(this.spinEditTourInterval, "spinEditTourInterval");
            this.spinEditTourInterval.Name = "spinEditTourInterval";
            this.spinEditTourInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTourInterval.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinEditTourInterval.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinEditTourInterval.Properties.NullValuePrompt = null;
            this.spinEditTourInterval.EditValueChanged += new System.EventHandler(this.spinEditTourInterval_EditValueChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // spinEditTimeInterval1
            // 
            this.spinEditTimeInterval1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "TimeInterval1", true));
            resources.ApplyResources(this.spinEditTimeInterval1, "spinEditTimeInterval1");
            this.spinEditTimeInterval1.Name = "spinEditTimeInterval1";
            this.spinEditTimeInterval1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeInterval1.Properties.Mask.EditMask = resources.GetString("spinEditTimeInterval1.Properties.Mask.EditMask");
            this.spinEditTimeInterval1.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinEditTimeInterval1.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinEditTimeInterval1.Properties.NullValuePrompt = null;
            this.spinEditTimeInterval1.EditValueChanged += new System.EventHandler(this.spinEditTimeInterval1_EditValueChanged);
            // 
            // comboBoxEditImageCount
            // 
            this.comboBoxEditImageCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ImageCount", true));
            resources.ApplyResources(this.comboBoxEditImageCount, "comboBoxEditImageCount");
            this.comboBoxEditImageCount.Name = "comboBoxEditImageCount";
            this.comboBoxEditImageCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditImageCount.Properties.Buttons"))))});
            this.comboBoxEditImageCount.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditImageCount.Properties.Items"),
            resources.GetString("comboBoxEditImageCount.Properties.Items1")});
            this.comboBoxEditImageCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditImageCount.EditValueChanged += new System.EventHandler(this.comboBoxEditImageCount_EditValueChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panelAdditionZoomRate
            // 
            this.panelAdditionZoomRate.Controls.Add(this.spinEditZoomRate4);
            this.panelAdditionZoomRate.Controls.Add(this.label4);
            this.panelAdditionZoomRate.Controls.Add(this.label7);
            this.panelAdditionZoomRate.Controls.Add(this.spinEditZoomRate5);
            resources.ApplyResources(this.panelAdditionZoomRate, "panelAdditionZoomRate");
            this.panelAdditionZoomRate.Name = "panelAdditionZoomRate";
            // 
            // spinEditZoomRate4
            // 
            this.spinEditZoomRate4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ZoomRate4", true));
            resources.ApplyResources(this.spinEditZoomRate4, "spinEditZoomRate4");
            this.spinEditZoomRate4.Name = "spinEditZoomRate4";
            this.spinEditZoomRate4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditZoomRate4.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditZoomRate4.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditZoomRate4.Properties.NullValuePrompt = null;
            this.spinEditZoomRate4.EditValueChanged += new System.EventHandler(this.spinEditZoomRate4_EditValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // spinEditZoomRate5
            // 
            this.spinEditZoomRate5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ZoomRate5", true));
            resources.ApplyResources(this.spinEditZoomRate5, "spinEditZoomRate5");
            this.spinEditZoomRate5.Name = "spinEditZoomRate5";
            this.spinEditZoomRate5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditZoomRate5.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditZoomRate5.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditZoomRate5.Properties.NullValuePrompt = null;
            this.spinEditZoomRate5.EditValueChanged += new System.EventHandler(this.spinEditZoomRate5_EditValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // spinEditZoomRate3
            // 
            this.spinEditZoomRate3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ZoomRate3", true));
            resources.ApplyResources(this.spinEditZoomRate3, "spinEditZoomRate3");
            this.spinEditZoomRate3.Name = "spinEditZoomRate3";
            this.spinEditZoomRate3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditZoomRate3.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditZoomRate3.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditZoomRate3.Properties.NullValuePrompt = null;
            this.spinEditZoomRate3.EditValueChanged += new System.EventHandler(this.spinEditZoomRate3_EditValueChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // spinEditZoomRate2
            // 
            this.spinEditZoomRate2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ZoomRate2", true));
            resources.ApplyResources(this.spinEditZoomRate2, "spinEditZoomRate2");
            this.spinEditZoomRate2.Name = "spinEditZoomRate2";
            this.spinEditZoomRate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditZoomRate2.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditZoomRate2.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditZoomRate2.Properties.NullValuePrompt = null;
            this.spinEditZoomRate2.EditValueChanged += new System.EventHandler(this.spinEditZoomRate2_EditValueChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // spinEditZoomRate1
            // 
            this.spinEditZoomRate1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ZoomRate1", true));
            resources.ApplyResources(this.spinEditZoomRate1, "spinEditZoomRate1");
            this.spinEditZoomRate1.Name = "spinEditZoomRate1";
            this.spinEditZoomRate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditZoomRate1.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditZoomRate1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditZoomRate1.Properties.NullValuePrompt = null;
            this.spinEditZoomRate1.EditValueChanged += new System.EventHandler(this.spinEditZoomRate1_EditValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panelAdditionTimeInterval
            // 
            this.panelAdditionTimeInterval.Controls.Add(this.spinEditTimeInterval4);
            this.panelAdditionTimeInterval.Controls.Add(this.label6);
            this.panelAdditionTimeInterval.Controls.Add(this.label5);
            this.panelAdditionTimeInterval.Controls.Add(this.spinEditTimeInterval5);
            resources.ApplyResources(this.panelAdditionTimeInterval, "panelAdditionTimeInterval");
            this.panelAdditionTimeInterval.Name = "panelAdditionTimeInterval";
            // 
            // spinEditTimeInterval4
            // 
            this.spinEditTimeInterval4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "TimeInterval4", true));
            resources.ApplyResources(this.spinEditTimeInterval4, "spinEditTimeInterval4");
            this.spinEditTimeInterval4.Name = "spinEditTimeInterval4";
            this.spinEditTimeInterval4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeInterval4.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinEditTimeInterval4.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinEditTimeInterval4.Properties.NullValuePrompt = null;
            this.spinEditTimeInterval4.EditValueChanged += new System.EventHandler(this.spinEditTimeInterval4_EditValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // spinEditTimeInterval5
            // 
            this.spinEditTimeInterval5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "TimeInterval5", true));
            resources.ApplyResources(this.spinEditTimeInterval5, "spinEditTimeInterval5");
            this.spinEditTimeInterval5.Name = "spinEditTimeInterval5";
            this.spinEditTimeInterval5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeInterval5.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinEditTimeInterval5.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinEditTimeInterval5.Properties.NullValuePrompt = null;
            this.spinEditTimeInterval5.EditValueChanged += new System.EventHandler(this.spinEditTimeInterval5_EditValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // spinEditTimeInterval3
            // 
            this.spinEditTimeInterval3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "TimeInterval3", true));
            resources.ApplyResources(this.spinEditTimeInterval3, "spinEditTimeInterval3");
            this.spinEditTimeInterval3.Name = "spinEditTimeInterval3";
            this.spinEditTimeInterval3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeInterval3.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinEditTimeInterval3.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinEditTimeInterval3.Properties.NullValuePrompt = null;
            this.spinEditTimeInterval3.EditValueChanged += new System.EventHandler(this.spinEditTimeInterval3_EditValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // spinEditTimeInterval2
            // 
            this.spinEditTimeInterval2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "TimeInterval2", true));
            resources.ApplyResources(this.spinEditTimeInterval2, "spinEditTimeInterval2");
            this.spinEditTimeInterval2.Name = "spinEditTimeInterval2";
            this.spinEditTimeInterval2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeInterval2.Properties.MaxValue = new decimal(new int[] {
            4800,
            0,
            0,
            0});
            this.spinEditTimeInterval2.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinEditTimeInterval2.Properties.NullValuePrompt = null;
            this.spinEditTimeInterval2.EditValueChanged += new System.EventHandler(this.spinEditTimeInterval2_EditValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelTimeInterval
            // 
            resources.ApplyResources(this.labelTimeInterval, "labelTimeInterval");
            this.labelTimeInterval.Name = "labelTimeInterval";
            // 
            // teldaliaGroupBox2
            // 
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox2.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.teldaliaGroupBox2.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox2.BorderThickness = 1F;
            this.teldaliaGroupBox2.Controls.Add(this.comboBoxEditTourAllStartAndStop);
            this.teldaliaGroupBox2.Controls.Add(this.label20);
            this.teldaliaGroupBox2.Controls.Add(this.comboBoxEditRecognition);
            this.teldaliaGroupBox2.Controls.Add(this.label17);
            this.teldaliaGroupBox2.Controls.Add(this.comboBoxEditFocusOut);
            this.teldaliaGroupBox2.Controls.Add(this.label14);
            this.teldaliaGroupBox2.Controls.Add(this.comboBoxEditFocusIn);
            this.teldaliaGroupBox2.Controls.Add(this.label15);
            this.teldaliaGroupBox2.Controls.Add(this.comboBoxEditZoomOut);
            this.teldaliaGroupBox2.Controls.Add(this.label16);
            this.teldaliaGroupBox2.Controls.Add(this.comboBoxEditZoomIn);
            this.teldaliaGroupBox2.Controls.Add(this.label27);
            this.teldaliaGroupBox2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox2.FixTopPositionOfBody = true;
            this.teldaliaGroupBox2.GroupImage = null;
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            this.teldaliaGroupBox2.PaintGroupBox = false;
            this.teldaliaGroupBox2.RoundCorners = 5;
            this.teldaliaGroupBox2.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox2.ShadowControl = false;
            this.teldaliaGroupBox2.ShadowThickness = 3;
            this.teldaliaGroupBox2.ShowTitleGroupBox = true;
            this.teldaliaGroupBox2.ShowTitleGroupBoxBackground = true;
            teldaliaGroupBoxStringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            teldaliaGroupBoxStringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            teldaliaGroupBoxStringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            teldaliaGroupBoxStringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = teldaliaGroupBoxStringFormat2;
            this.teldaliaGroupBox2.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // comboBoxEditTourAllStartAndStop
            // 
            this.comboBoxEditTourAllStartAndStop.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "TourAllStartAndStop", true));
            resources.ApplyResources(this.comboBoxEditTourAllStartAndStop, "comboBoxEditTourAllStartAndStop");
            this.comboBoxEditTourAllStartAndStop.Name = "comboBoxEditTourAllStartAndStop";
            this.comboBoxEditTourAllStartAndStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditTourAllStartAndStop.Properties.Buttons"))))});
            this.comboBoxEditTourAllStartAndStop.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditTourAllStartAndStop.Properties.Items"),
            resources.GetString("comboBoxEditTourAllStartAndStop.Properties.Items1"),
            resources.GetString("comboBoxEditTourAllStartAndStop.Properties.Items2"),
            resources.GetString("comboBoxEditTourAllStartAndStop.Properties.Items3"),
            resources.GetString("comboBoxEditTourAllStartAndStop.Properties.Items4"),
            resources.GetString("comboBoxEditTourAllStartAndStop.Properties.Items5"),
            resources.GetString("comboBoxEditTourAllStartAndStop.Properties.Items6"),
            resources.GetString("comboBoxEditTourAllStartAndStop.Properties.Items7")});
            this.comboBoxEditTourAllStartAndStop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTourAllStartAndStop.ShowToolTips = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // comboBoxEditRecognition
            // 
            this.comboBoxEditRecognition.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "Recognition", true));
            resources.ApplyResources(this.comboBoxEditRecognition, "comboBoxEditRecognition");
            this.comboBoxEditRecognition.Name = "comboBoxEditRecognition";
            this.comboBoxEditRecognition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditRecognition.Properties.Buttons"))))});
            this.comboBoxEditRecognition.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditRecognition.Properties.Items"),
            resources.GetString("comboBoxEditRecognition.Properties.Items1"),
            resources.GetString("comboBoxEditRecognition.Properties.Items2"),
            resources.GetString("comboBoxEditRecognition.Properties.Items3"),
            resources.GetString("comboBoxEditRecognition.Properties.Items4"),
            resources.GetString("comboBoxEditRecognition.Properties.Items5"),
            resources.GetString("comboBoxEditRecognition.Properties.Items6"),
            resources.GetString("comboBoxEditRecognition.Properties.Items7"),
            resources.GetString("comboBoxEditRecognition.Properties.Items8"),
            resources.GetString("comboBoxEditRecognition.Properties.Items9"),
            resources.GetString("comboBoxEditRecognition.Properties.Items10"),
            resources.GetString("comboBoxEditRecognition.Properties.Items11"),
            resources.GetString("comboBoxEditRecognition.Properties.Items12"),
            resources.GetString("comboBoxEditRecognition.Properties.Items13"),
            resources.GetString("comboBoxEditRecognition.Properties.Items14"),
            resources.GetString("comboBoxEditRecognition.Properties.Items15"),
            resources.GetString("comboBoxEditRecognition.Properties.Items16"),
            resources.GetString("comboBoxEditRecognition.Properties.Items17"),
            resources.GetString("comboBoxEditRecognition.Properties.Items18"),
            resources.GetString("comboBoxEditRecognition.Properties.Items19"),
            resources.GetString("comboBoxEditRecognition.Properties.Items20"),
            resources.GetString("comboBoxEditRecognition.Properties.Items21"),
            resources.GetString("comboBoxEditRecognition.Properties.Items22"),
            resources.GetString("comboBoxEditRecognition.Properties.Items23"),
            resources.GetString("comboBoxEditRecognition.Properties.Items24"),
            resources.GetString("comboBoxEditRecognition.Properties.Items25"),
            resources.GetString("comboBoxEditRecognition.Properties.Items26"),
            resources.GetString("comboBoxEditRecognition.Properties.Items27"),
            resources.GetString("comboBoxEditRecognition.Properties.Items28"),
            resources.GetString("comboBoxEditRecognition.Properties.Items29"),
            resources.GetString("comboBoxEditRecognition.Properties.Items30"),
            resources.GetString("comboBoxEditRecognition.Properties.Items31"),
            resources.GetString("comboBoxEditRecognition.Properties.Items32"),
            resources.GetString("comboBoxEditRecognition.Properties.Items33")});
            this.comboBoxEditRecognition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRecognition.ShowToolTips = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // comboBoxEditFocusOut
            // 
            this.comboBoxEditFocusOut.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "FocusOut", true));
            resources.ApplyResources(this.comboBoxEditFocusOut, "comboBoxEditFocusOut");
            this.comboBoxEditFocusOut.Name = "comboBoxEditFocusOut";
            this.comboBoxEditFocusOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditFocusOut.Properties.Buttons"))))});
            this.comboBoxEditFocusOut.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditFocusOut.Properties.Items"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items1"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items2"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items3"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items4"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items5"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items6"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items7"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items8"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items9"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items10"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items11"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items12"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items13"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items14"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items15"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items16"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items17"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items18"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items19"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items20"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items21"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items22"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items23"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items24"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items25"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items26"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items27"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items28"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items29"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items30"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items31"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items32"),
            resources.GetString("comboBoxEditFocusOut.Properties.Items33")});
            this.comboBoxEditFocusOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboBoxEditFocusIn
            // 
            this.comboBoxEditFocusIn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "FocusIn", true));
            resources.ApplyResources(this.comboBoxEditFocusIn, "comboBoxEditFocusIn");
            this.comboBoxEditFocusIn.Name = "comboBoxEditFocusIn";
            this.comboBoxEditFocusIn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditFocusIn.Properties.Buttons"))))});
            this.comboBoxEditFocusIn.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditFocusIn.Properties.Items"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items1"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items2"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items3"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items4"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items5"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items6"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items7"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items8"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items9"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items10"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items11"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items12"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items13"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items14"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items15"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items16"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items17"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items18"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items19"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items20"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items21"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items22"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items23"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items24"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items25"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items26"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items27"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items28"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items29"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items30"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items31"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items32"),
            resources.GetString("comboBoxEditFocusIn.Properties.Items33")});
            this.comboBoxEditFocusIn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // comboBoxEditZoomOut
            // 
            this.comboBoxEditZoomOut.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ZoomOut", true));
            resources.ApplyResources(this.comboBoxEditZoomOut, "comboBoxEditZoomOut");
            this.comboBoxEditZoomOut.Name = "comboBoxEditZoomOut";
            this.comboBoxEditZoomOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditZoomOut.Properties.Buttons"))))});
            this.comboBoxEditZoomOut.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditZoomOut.Properties.Items"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items1"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items2"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items3"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items4"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items5"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items6"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items7"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items8"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items9"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items10"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items11"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items12"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items13"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items14"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items15"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items16"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items17"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items18"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items19"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items20"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items21"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items22"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items23"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items24"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items25"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items26"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items27"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items28"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items29"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items30"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items31"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items32"),
            resources.GetString("comboBoxEditZoomOut.Properties.Items33")});
            this.comboBoxEditZoomOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // comboBoxEditZoomIn
            // 
            this.comboBoxEditZoomIn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "ZoomIn", true));
            resources.ApplyResources(this.comboBoxEditZoomIn, "comboBoxEditZoomIn");
            this.comboBoxEditZoomIn.Name = "comboBoxEditZoomIn";
            this.comboBoxEditZoomIn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditZoomIn.Properties.Buttons"))))});
            this.comboBoxEditZoomIn.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditZoomIn.Properties.Items"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items1"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items2"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items3"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items4"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items5"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items6"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items7"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items8"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items9"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items10"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items11"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items12"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items13"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items14"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items15"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items16"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items17"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items18"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items19"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items20"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items21"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items22"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items23"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items24"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items25"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items26"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items27"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items28"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items29"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items30"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items31"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items32"),
            resources.GetString("comboBoxEditZoomIn.Properties.Items33")});
            this.comboBoxEditZoomIn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lookUpSoundFiles
            // 
            resources.ApplyResources(this.lookUpSoundFiles, "lookUpSoundFiles");
            this.lookUpSoundFiles.Name = "lookUpSoundFiles";
            this.lookUpSoundFiles.Properties.Appearance.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            serializableAppearanceObject2.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpSoundFiles.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpSoundFiles.Properties.Buttons1"))), resources.GetString("lookUpSoundFiles.Properties.Buttons2"), ((int)(resources.GetObject("lookUpSoundFiles.Properties.Buttons3"))), ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Buttons4"))), ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Buttons5"))), ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lookUpSoundFiles.Properties.Buttons7"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("lookUpSoundFiles.Properties.Buttons8"), null, null, ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Buttons9"))))});
            this.lookUpSoundFiles.Properties.DisplayMember = "FileName";
            this.lookUpSoundFiles.Properties.NullText = resources.GetString("lookUpSoundFiles.Properties.NullText");
            this.lookUpSoundFiles.Properties.NullValuePrompt = null;
            this.lookUpSoundFiles.Properties.ShowHeader = false;
            this.lookUpSoundFiles.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpSoundFiles_ButtonClick);
            this.lookUpSoundFiles.EditValueChanged += new System.EventHandler(this.lookUpSoundFiles_EditValueChanged);
            // 
            // btnSoundRemove
            // 
            resources.ApplyResources(this.btnSoundRemove, "btnSoundRemove");
            this.btnSoundRemove.Name = "btnSoundRemove";
            this.btnSoundRemove.Click += new System.EventHandler(this.btnSoundRemove_Click);
            // 
            // teldaliaGroupBox3
            // 
            resources.ApplyResources(this.teldaliaGroupBox3, "teldaliaGroupBox3");
            this.teldaliaGroupBox3.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox3.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox3.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.teldaliaGroupBox3.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox3.BorderThickness = 1F;
            this.teldaliaGroupBox3.Controls.Add(this.labelControl1);
            this.teldaliaGroupBox3.Controls.Add(this.btnSoundRemove);
            this.teldaliaGroupBox3.Controls.Add(this.lookUpSoundFiles);
            this.teldaliaGroupBox3.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox3.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox3.FixTopPositionOfBody = true;
            this.teldaliaGroupBox3.GroupImage = null;
            this.teldaliaGroupBox3.Name = "teldaliaGroupBox3";
            this.teldaliaGroupBox3.PaintGroupBox = false;
            this.teldaliaGroupBox3.RoundCorners = 5;
            this.teldaliaGroupBox3.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox3.ShadowControl = false;
            this.teldaliaGroupBox3.ShadowThickness = 3;
            this.teldaliaGroupBox3.ShowTitleGroupBox = true;
            this.teldaliaGroupBox3.ShowTitleGroupBoxBackground = true;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox3.TitleStringFormat = stringFormat4;
            this.teldaliaGroupBox3.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // teldaliaGroupBox4
            // 
            resources.ApplyResources(this.teldaliaGroupBox4, "teldaliaGroupBox4");
            this.teldaliaGroupBox4.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox4.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox4.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.teldaliaGroupBox4.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox4.BorderThickness = 1F;
            this.teldaliaGroupBox4.Controls.Add(this.mruSiteCode);
            this.teldaliaGroupBox4.Controls.Add(this.lblSiteCode);
            this.teldaliaGroupBox4.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox4.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox4.FixTopPositionOfBody = true;
            this.teldaliaGroupBox4.GroupImage = null;
            this.teldaliaGroupBox4.Name = "teldaliaGroupBox4";
            this.teldaliaGroupBox4.PaintGroupBox = false;
            this.teldaliaGroupBox4.RoundCorners = 5;
            this.teldaliaGroupBox4.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox4.ShadowControl = false;
            this.teldaliaGroupBox4.ShadowThickness = 3;
            this.teldaliaGroupBox4.ShowTitleGroupBox = true;
            this.teldaliaGroupBox4.ShowTitleGroupBoxBackground = true;
            stringFormat5.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox4.TitleStringFormat = stringFormat5;
            this.teldaliaGroupBox4.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // mruSiteCode
            // 
            resources.ApplyResources(this.mruSiteCode, "mruSiteCode");
            this.mruSiteCode.Name = "mruSiteCode";
            this.mruSiteCode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.mruSiteCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mruSiteCode.Properties.Buttons"))))});
            this.mruSiteCode.Properties.HotTrackItems = false;
            this.mruSiteCode.Properties.PopupSizeable = true;
            this.mruSiteCode.Validated += new System.EventHandler(this.mruSiteCode_Validated);
            // 
            // lblSiteCode
            // 
            this.lblSiteCode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSiteCode.Appearance.Font")));
            resources.ApplyResources(this.lblSiteCode, "lblSiteCode");
            this.lblSiteCode.Name = "lblSiteCode";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 1500;
            // 
            // PageRecognitionCommonSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.teldaliaGroupBox6);
            this.Controls.Add(this.teldaliaGroupBox5);
            this.Controls.Add(this.teldaliaGroupBox4);
            this.Controls.Add(this.teldaliaGroupBox3);
            this.Controls.Add(this.teldaliaGroupBox2);
            this.Controls.Add(this.teldaliaGroupBox1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageRecognitionCommonSettings";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageRecognitionCommonSettings_Validating);
            this.teldaliaGroupBox6.ResumeLayout(false);
            this.teldaliaGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncDigitablBoardGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncFirstStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncTvBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncOSDFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFuncArrear.Properties)).EndInit();
            this.teldaliaGroupBox5.ResumeLayout(false);
            this.teldaliaGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageQualityEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).EndInit();
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSUVVehicle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTruckVehicle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRecognitionInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTourInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImageCount.Properties)).EndInit();
            this.panelAdditionZoomRate.ResumeLayout(false);
            this.panelAdditionZoomRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomRate1.Properties)).EndInit();
            this.panelAdditionTimeInterval.ResumeLayout(false);
            this.panelAdditionTimeInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval2.Properties)).EndInit();
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTourAllStartAndStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRecognition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFocusOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFocusIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditZoomOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditZoomIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpSoundFiles.Properties)).EndInit();
            this.teldaliaGroupBox3.ResumeLayout(false);
            this.teldaliaGroupBox3.PerformLayout();
            this.teldaliaGroupBox4.ResumeLayout(false);
            this.teldaliaGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mruSiteCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.PresentationModel.ConfigManager.PmodRecognitionCommonSettings pmodRecognitionCommonSettings;
        private Shared.Controls.TeldaliaGroupBox teldaliaGroupBox1;
        private Label labelTimeInterval;
        private Panel panelAdditionTimeInterval;
        private Label label6;
        private DevExpress.XtraEditors.SpinEdit spinEditTimeInterval5;
        private Label label5;
        private DevExpress.XtraEditors.SpinEdit spinEditTimeInterval4;
        private Label label3;
        private DevExpress.XtraEditors.SpinEdit spinEditTimeInterval3;
        private Label label2;
        private DevExpress.XtraEditors.SpinEdit spinEditTimeInterval2;
        private Label label1;
        private DevExpress.XtraEditors.SpinEdit spinEditTimeInterval1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImageCount;
        private Label label12;
        private Panel panelAdditionZoomRate;
        private DevExpress.XtraEditors.SpinEdit spinEditZoomRate4;
        private Label label4;
        private Label label7;
        private DevExpress.XtraEditors.SpinEdit spinEditZoomRate5;
        private Label label8;
        private DevExpress.XtraEditors.SpinEdit spinEditZoomRate3;
        private Label label9;
        private DevExpress.XtraEditors.SpinEdit spinEditZoomRate2;
        private Label label10;
        private DevExpress.XtraEditors.SpinEdit spinEditZoomRate1;
        private Label label11;
        private DevExpress.XtraEditors.SpinEdit spinEditTourInterval;
        private Label label13;
        private BindingSource settingsBindingSource;
        private Shared.Controls.TeldaliaGroupBox teldaliaGroupBox2;
        private Label label27;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFocusOut;
        private Label label14;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFocusIn;
        private Label label15;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditZoomOut;
        private Label label16;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditZoomIn;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRecognition;
        private Label label17;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpSoundFiles;
        private OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.SimpleButton btnSoundRemove;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox3;
        private Label label18;
        private Label label19;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTourAllStartAndStop;
        private Label label20;
        private DevExpress.XtraEditors.SpinEdit spinRecognitionInterval;
        private Label label21;
        private Shared.Controls.TeldaliaGroupBox teldaliaGroupBox4;
        private DevExpress.XtraEditors.LabelControl lblSiteCode;
        private DevExpress.XtraEditors.MRUEdit mruSiteCode;
        private Shared.Controls.TeldaliaGroupBox teldaliaGroupBox5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinImageQualityEdit;
        private DevExpress.XtraEditors.SpinEdit spinEditTruckVehicle;
        private Label label22;
        private DevExpress.XtraEditors.SpinEdit spinEditSUVVehicle;
        private Label label23;
        private Shared.Controls.TeldaliaGroupBox teldaliaGroupBox6;
        private DevExpress.XtraEditors.CheckEdit checkFuncFirstStep;
        private DevExpress.XtraEditors.CheckEdit checkFuncTvBoard;
        private DevExpress.XtraEditors.CheckEdit checkFuncOSDFontSize;
        private DevExpress.XtraEditors.CheckEdit checkFuncArrear;
        private DevExpress.XtraEditors.CheckEdit checkFuncDigitablBoardGroup;
        private DevExpress.Utils.ToolTipController toolTipController;
    }
}
