namespace Teldalia.Client.Search.Pages
{
    partial class PageMediaController
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMediaController));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.sliderVolume = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.pageTreeView1 = new Teldalia.Client.Shared.Pages.PageTreeView();
            this.chkAudio = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.panel3 = new Teldalia.Client.Shared.Controls.TeldaliaPanel();
            this.lblAudio = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaButton1 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.popupControlContainer2 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.teldaliaSliderControl1 = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.layoutResize = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblResize = new DevExpress.XtraEditors.LabelControl();
            this.sliderResize = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.butResetResize = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.layoutSearchTime = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblCalendarSearch = new DevExpress.XtraEditors.LabelControl();
            this.butDateTime = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.dateEdit1 = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.sliderPlaySpeed = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.panel1 = new Teldalia.Client.Shared.Controls.TeldaliaPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panResize = new Teldalia.Client.Shared.Controls.TeldaliaPanel();
            this.panAudio = new Teldalia.Client.Shared.Controls.TeldaliaPanel();
            this.buttonStepForward = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.panCenter = new Teldalia.Client.Shared.Controls.TeldaliaPanel();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.buttonStepBack = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.buttonStop = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.buttonPlay = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.buttonBack = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.panel2 = new Teldalia.Client.Shared.Controls.TeldaliaPanel();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.drawShapeAlarm = new Teldalia.Client.Shared.Controls.DrawShapeControl();
            this.drawShapeContinuous = new Teldalia.Client.Shared.Controls.DrawShapeControl();
            this.drawShapeMotion = new Teldalia.Client.Shared.Controls.DrawShapeControl();
            this.drawShapeEvent = new Teldalia.Client.Shared.Controls.DrawShapeControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.drawShapeUnknown = new Teldalia.Client.Shared.Controls.DrawShapeControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer2)).BeginInit();
            this.popupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.layoutResize.SuspendLayout();
            this.layoutSearchTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panResize)).BeginInit();
            this.panResize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panAudio)).BeginInit();
            this.panAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panCenter)).BeginInit();
            this.panCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.teldaliaLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.sliderVolume, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.popupContainerEdit1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkAudio, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // sliderVolume
            // 
            resources.ApplyResources(this.sliderVolume, "sliderVolume");
            this.sliderVolume.AutoFocus = true;
            this.sliderVolume.BackColor = System.Drawing.Color.Transparent;
            this.sliderVolume.BarInnerColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderVolume.BarOuterColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderVolume.BarPenColor = System.Drawing.Color.Black;
            this.sliderVolume.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.sliderVolume.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.pmodBindingSource, "Volume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.sliderVolume.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsEnabledAudioPlay", true));
            this.sliderVolume.ElapseBaseValue = 0;
            this.sliderVolume.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderVolume.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderVolume.LargeChange = 5u;
            this.sliderVolume.MouseEffects = false;
            this.sliderVolume.Name = "sliderVolume";
            this.sliderVolume.SmallChange = 1u;
            this.sliderVolume.ThumbInnerColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.sliderVolume.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.sliderVolume.ThumbPenColor = System.Drawing.Color.Black;
            this.sliderVolume.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.AllowNew = false;
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.Search.PmodMediaController);
            this.pmodBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.pmodBindingSource_ListChanged);
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pmodBindingSource, "SelectedAudioName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.popupContainerEdit1.EditValue = global::Teldalia.Client.Search.Properties.Resources.TipBackwardPlay;
            resources.ApplyResources(this.popupContainerEdit1, "popupContainerEdit1");
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEdit1.Properties.Appearance.BackColor")));
            this.popupContainerEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerEdit1.Properties.Appearance.Font")));
            this.popupContainerEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEdit1.Properties.Appearance.ForeColor")));
            this.popupContainerEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.popupContainerEdit1.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.popupContainerEdit1.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerEdit1.Properties.AppearanceDisabled.Font")));
            this.popupContainerEdit1.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerEdit1.Properties.AppearanceDropDown.Font")));
            this.popupContainerEdit1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerEdit1.Properties.AppearanceFocused.Font")));
            this.popupContainerEdit1.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceReadOnly.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerEdit1.Properties.AppearanceReadOnly.Font")));
            this.popupContainerEdit1.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseBackColor = true;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEdit1.Properties.Buttons"))), global::Teldalia.Client.Search.Properties.Resources.TipBackwardPlay, ((int)(resources.GetObject("popupContainerEdit1.Properties.Buttons1"))), ((bool)(resources.GetObject("popupContainerEdit1.Properties.Buttons2"))), ((bool)(resources.GetObject("popupContainerEdit1.Properties.Buttons3"))), ((bool)(resources.GetObject("popupContainerEdit1.Properties.Buttons4"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupContainerEdit1.Properties.Buttons5"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, global::Teldalia.Client.Search.Properties.Resources.TipBackwardPlay, null, null, ((bool)(resources.GetObject("popupContainerEdit1.Properties.Buttons6")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEdit1.Properties.Buttons7"))), global::Teldalia.Client.Search.Properties.Resources.TipBackwardPlay, ((int)(resources.GetObject("popupContainerEdit1.Properties.Buttons8"))), ((bool)(resources.GetObject("popupContainerEdit1.Properties.Buttons9"))), ((bool)(resources.GetObject("popupContainerEdit1.Properties.Buttons10"))), ((bool)(resources.GetObject("popupContainerEdit1.Properties.Buttons11"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupContainerEdit1.Properties.Buttons12"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, global::Teldalia.Client.Search.Properties.Resources.TipBackwardPlay, null, null, ((bool)(resources.GetObject("popupContainerEdit1.Properties.Buttons13"))))});
            this.popupContainerEdit1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEdit1_ButtonClick);
            this.popupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEdit1_QueryResultValue);
            this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.pageTreeView1);
            resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // pageTreeView1
            // 
            this.pageTreeView1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageTreeView1.Appearance.Font")));
            this.pageTreeView1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageTreeView1, "pageTreeView1");
            this.pageTreeView1.Name = "pageTreeView1";
            this.pageTreeView1.UseDefaultSettings = true;
            // 
            // chkAudio
            // 
            resources.ApplyResources(this.chkAudio, "chkAudio");
            this.chkAudio.AutoSizeToImage = false;
            this.chkAudio.ButtonImage = null;
            this.chkAudio.ButtonImage_Click = null;
            this.chkAudio.ButtonImage_Disabled = null;
            this.chkAudio.ButtonImage_Over = null;
            this.chkAudio.ButtonImage_Region = null;
            this.chkAudio.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.chkAudio.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.pmodBindingSource, "UseAudioPlay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkAudio.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsEnabledAudioPlay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkAudio.Name = "chkAudio";
            this.chkAudio.Click += new System.EventHandler(this.chkAudio_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblAudio);
            this.panel3.Controls.Add(this.teldaliaButton1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.panel3.ShapeImage = null;
            // 
            // lblAudio
            // 
            resources.ApplyResources(this.lblAudio, "lblAudio");
            this.lblAudio.Name = "lblAudio";
            // 
            // teldaliaButton1
            // 
            resources.ApplyResources(this.teldaliaButton1, "teldaliaButton1");
            this.teldaliaButton1.AutoSizeToImage = false;
            this.teldaliaButton1.ButtonImage = global::Teldalia.SharedResources.SharedResources.Volume_Normal_icon;
            this.teldaliaButton1.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.Volume_Normal_Red_icon;
            this.teldaliaButton1.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.Volume_Disabled_icon;
            this.teldaliaButton1.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.Volume_Pressed_icon;
            this.teldaliaButton1.ButtonImage_Region = null;
            this.teldaliaButton1.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.DropDown;
            this.teldaliaButton1.DropDownControl = this.popupControlContainer2;
            this.teldaliaButton1.Name = "teldaliaButton1";
            this.teldaliaButton1.Click += new System.EventHandler(this.chkAudio_Click);
            // 
            // popupControlContainer2
            // 
            this.popupControlContainer2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupControlContainer2.Appearance.BackColor")));
            this.popupControlContainer2.Appearance.Options.UseBackColor = true;
            this.popupControlContainer2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer2.Controls.Add(this.teldaliaSliderControl1);
            resources.ApplyResources(this.popupControlContainer2, "popupControlContainer2");
            this.popupControlContainer2.LookAndFeel.UseWindowsXPTheme = true;
            this.popupControlContainer2.Manager = this.barManager1;
            this.popupControlContainer2.Name = "popupControlContainer2";
            // 
            // teldaliaSliderControl1
            // 
            this.teldaliaSliderControl1.AutoFocus = true;
            this.teldaliaSliderControl1.BackColor = System.Drawing.Color.Transparent;
            this.teldaliaSliderControl1.BarInnerColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.teldaliaSliderControl1.BarOuterColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.teldaliaSliderControl1.BarPenColor = System.Drawing.Color.Black;
            this.teldaliaSliderControl1.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.teldaliaSliderControl1.ElapseBaseValue = 0;
            this.teldaliaSliderControl1.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.teldaliaSliderControl1.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.teldaliaSliderControl1.LargeChange = 5u;
            resources.ApplyResources(this.teldaliaSliderControl1, "teldaliaSliderControl1");
            this.teldaliaSliderControl1.MouseEffects = false;
            this.teldaliaSliderControl1.Name = "teldaliaSliderControl1";
            this.teldaliaSliderControl1.SmallChange = 1u;
            this.teldaliaSliderControl1.ThumbInnerColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.teldaliaSliderControl1.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.teldaliaSliderControl1.ThumbPenColor = System.Drawing.Color.Black;
            this.teldaliaSliderControl1.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // layoutResize
            // 
            resources.ApplyResources(this.layoutResize, "layoutResize");
            this.layoutResize.BackColor = System.Drawing.Color.Transparent;
            this.layoutResize.Controls.Add(this.lblResize, 0, 0);
            this.layoutResize.Controls.Add(this.sliderResize, 1, 0);
            this.layoutResize.Controls.Add(this.butResetResize, 2, 0);
            this.layoutResize.Name = "layoutResize";
            // 
            // lblResize
            // 
            resources.ApplyResources(this.lblResize, "lblResize");
            this.lblResize.Name = "lblResize";
            // 
            // sliderResize
            // 
            resources.ApplyResources(this.sliderResize, "sliderResize");
            this.sliderResize.AutoFocus = true;
            this.sliderResize.BackColor = System.Drawing.Color.Transparent;
            this.sliderResize.BarInnerColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderResize.BarOuterColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderResize.BarPenColor = System.Drawing.Color.Black;
            this.sliderResize.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.sliderResize.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableResizeControls", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.sliderResize.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.pmodBindingSource, "ResizePercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.sliderResize.ElapseBaseValue = 0;
            this.sliderResize.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderResize.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderResize.LargeChange = 5u;
            this.sliderResize.Minimum = 10;
            this.sliderResize.MouseEffects = false;
            this.sliderResize.Name = "sliderResize";
            this.sliderResize.SmallChange = 1u;
            this.sliderResize.ThumbInnerColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.sliderResize.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.sliderResize.ThumbPenColor = System.Drawing.Color.Black;
            this.sliderResize.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.sliderResize.ValueChanged += new System.EventHandler(this.sliderResize_ValueChanged);
            // 
            // butResetResize
            // 
            resources.ApplyResources(this.butResetResize, "butResetResize");
            this.butResetResize.ButtonImage = global::Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Normal;
            this.butResetResize.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Click;
            this.butResetResize.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Disabled;
            this.butResetResize.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Over;
            this.butResetResize.ButtonImage_Region = null;
            this.butResetResize.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableResizeControls", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.butResetResize.Name = "butResetResize";
            this.butResetResize.Click += new System.EventHandler(this.butResetResize_Click);
            // 
            // layoutSearchTime
            // 
            resources.ApplyResources(this.layoutSearchTime, "layoutSearchTime");
            this.layoutSearchTime.BackColor = System.Drawing.Color.Transparent;
            this.layoutSearchTime.Controls.Add(this.lblCalendarSearch, 2, 0);
            this.layoutSearchTime.Controls.Add(this.butDateTime, 1, 0);
            this.layoutSearchTime.Controls.Add(this.buttonEdit1, 0, 0);
            this.layoutSearchTime.Controls.Add(this.dateEdit1, 3, 0);
            this.layoutSearchTime.Name = "layoutSearchTime";
            // 
            // lblCalendarSearch
            // 
            resources.ApplyResources(this.lblCalendarSearch, "lblCalendarSearch");
            this.lblCalendarSearch.Name = "lblCalendarSearch";
            // 
            // butDateTime
            // 
            resources.ApplyResources(this.butDateTime, "butDateTime");
            this.butDateTime.ButtonImage = global::Teldalia.SharedResources.SharedResources.Etc_Calendar_Normal;
            this.butDateTime.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.Etc_Calendar_Down;
            this.butDateTime.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.Etc_Calendar_Disabled;
            this.butDateTime.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.Etc_Calendar_Over;
            this.butDateTime.ButtonImage_Region = null;
            this.butDateTime.Checked = false;
            this.butDateTime.Name = "butDateTime";
            this.butDateTime.TextPosition = new System.Drawing.Point(0, 0);
            this.butDateTime.UseVisualStyleBackColor = true;
            this.butDateTime.Click += new System.EventHandler(this.butDateTime_Click);
            // 
            // buttonEdit1
            // 
            resources.ApplyResources(this.buttonEdit1, "buttonEdit1");
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonEdit1.Properties.Appearance.BackColor")));
            this.buttonEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.buttonEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit1.Properties.AutoHeight")));
            this.buttonEdit1.Properties.ReadOnly = true;
            // 
            // dateEdit1
            // 
            resources.ApplyResources(this.dateEdit1, "dateEdit1");
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("dateEdit1.Properties.AutoHeight")));
            this.dateEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit1.Properties.Buttons"))))});
            this.dateEdit1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dateEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateEdit1.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit1.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.TabStop = false;
            this.dateEdit1.DrawItem += new DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler(this.dateEdit1_DrawItem);
            this.dateEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.dateEdit1_Closed);
            this.dateEdit1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.dateEdit1_CloseUp);
            // 
            // sliderPlaySpeed
            // 
            this.sliderPlaySpeed.AutoFocus = true;
            this.sliderPlaySpeed.BackColor = System.Drawing.Color.Transparent;
            this.sliderPlaySpeed.BarInnerColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderPlaySpeed.BarOuterColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderPlaySpeed.BarPenColor = System.Drawing.Color.Black;
            this.sliderPlaySpeed.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.sliderPlaySpeed.CalcElapsedValueFromBase = true;
            this.sliderPlaySpeed.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.pmodBindingSource, "PlaySpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.sliderPlaySpeed.ElapseBaseValue = 50;
            this.sliderPlaySpeed.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderPlaySpeed.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderPlaySpeed.LargeChange = 5u;
            resources.ApplyResources(this.sliderPlaySpeed, "sliderPlaySpeed");
            this.sliderPlaySpeed.Minimum = 1;
            this.sliderPlaySpeed.MouseEffects = false;
            this.sliderPlaySpeed.Name = "sliderPlaySpeed";
            this.sliderPlaySpeed.SmallChange = 1u;
            this.sliderPlaySpeed.ThumbInnerColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.sliderPlaySpeed.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.sliderPlaySpeed.ThumbPenColor = System.Drawing.Color.Black;
            this.sliderPlaySpeed.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.sliderPlaySpeed.ValueChanged += new System.EventHandler(this.sliderPlaySpeed_ValueChanged);
            // 
            // panel1
            // 
            this.teldaliaLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.ShapeImage = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.layoutSearchTime);
            this.flowLayoutPanel1.Controls.Add(this.panResize);
            this.flowLayoutPanel1.Controls.Add(this.panAudio);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panResize
            // 
            resources.ApplyResources(this.panResize, "panResize");
            this.panResize.Controls.Add(this.layoutResize);
            this.panResize.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.pmodBindingSource, "EnableResizeControls", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.panResize.Name = "panResize";
            this.panResize.ShapeImage = null;
            // 
            // panAudio
            // 
            resources.ApplyResources(this.panAudio, "panAudio");
            this.panAudio.Controls.Add(this.tableLayoutPanel1);
            this.panAudio.Name = "panAudio";
            this.panAudio.ShapeImage = null;
            // 
            // buttonStepForward
            // 
            this.buttonStepForward.ButtonImage = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_forward;
            this.buttonStepForward.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_forward_click;
            this.buttonStepForward.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_forward_disabled;
            this.buttonStepForward.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_forward_over;
            this.buttonStepForward.ButtonImage_Region = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_forward_alpha;
            this.buttonStepForward.Checked = false;
            resources.ApplyResources(this.buttonStepForward, "buttonStepForward");
            this.buttonStepForward.Name = "buttonStepForward";
            this.buttonStepForward.TextPosition = new System.Drawing.Point(0, 0);
            this.buttonStepForward.UseVisualStyleBackColor = true;
            this.buttonStepForward.Click += new System.EventHandler(this.buttonStepForward_Click);
            // 
            // panCenter
            // 
            this.panCenter.Controls.Add(this.pictureEdit2);
            this.panCenter.Controls.Add(this.pictureEdit1);
            this.panCenter.Controls.Add(this.sliderPlaySpeed);
            this.panCenter.Controls.Add(this.buttonStepForward);
            this.panCenter.Controls.Add(this.buttonStepBack);
            this.panCenter.Controls.Add(this.buttonStop);
            this.panCenter.Controls.Add(this.buttonPlay);
            this.panCenter.Controls.Add(this.buttonBack);
            resources.ApplyResources(this.panCenter, "panCenter");
            this.panCenter.Name = "panCenter";
            this.panCenter.ShapeImage = null;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::Teldalia.SharedResources.SharedResources.Bar_forward;
            resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.AllowFocused = false;
            this.pictureEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit2.Properties.Appearance.BackColor")));
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::Teldalia.SharedResources.SharedResources.Bar_back;
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.MenuManager = this.barManager1;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // buttonStepBack
            // 
            this.buttonStepBack.ButtonImage = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_back;
            this.buttonStepBack.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_back_click;
            this.buttonStepBack.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_back_disabled;
            this.buttonStepBack.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_back_over;
            this.buttonStepBack.ButtonImage_Region = global::Teldalia.SharedResources.SharedResources.SearchPlayback_step_back_alpha;
            this.buttonStepBack.Checked = false;
            resources.ApplyResources(this.buttonStepBack, "buttonStepBack");
            this.buttonStepBack.Name = "buttonStepBack";
            this.buttonStepBack.TextPosition = new System.Drawing.Point(0, 0);
            this.buttonStepBack.UseVisualStyleBackColor = true;
            this.buttonStepBack.Click += new System.EventHandler(this.buttonStepBack_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.ButtonImage = global::Teldalia.SharedResources.SharedResources.SearchPlayback_stop;
            this.buttonStop.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.SearchPlayback_stop_click;
            this.buttonStop.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.SearchPlayback_stop_disabled;
            this.buttonStop.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.SearchPlayback_stop_over;
            this.buttonStop.ButtonImage_Region = global::Teldalia.SharedResources.SharedResources.SearchPlayback_stop_alpha;
            this.buttonStop.Checked = false;
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.TextPosition = new System.Drawing.Point(0, 0);
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.buttonPlay.ButtonImage = global::Teldalia.SharedResources.SharedResources.SearchPlayback_play;
            this.buttonPlay.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.SearchPlayback_play_click;
            this.buttonPlay.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.SearchPlayback_play_disabled;
            this.buttonPlay.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.SearchPlayback_play_over;
            this.buttonPlay.ButtonImage_Region = global::Teldalia.SharedResources.SharedResources.SearchPlayback_play_alpha;
            this.buttonPlay.Checked = false;
            resources.ApplyResources(this.buttonPlay, "buttonPlay");
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.TextPosition = new System.Drawing.Point(0, 0);
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.MouseLeave += new System.EventHandler(this.buttonPlay_MouseLeave);
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            this.buttonBack.ButtonImage = global::Teldalia.SharedResources.SharedResources.SearchPlayback_back;
            this.buttonBack.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.SearchPlayback_back_click;
            this.buttonBack.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.SearchPlayback_back_disabled;
            this.buttonBack.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.SearchPlayback_back_over;
            this.buttonBack.ButtonImage_Region = null;
            this.buttonBack.Checked = false;
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.TextPosition = new System.Drawing.Point(0, 0);
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.MouseLeave += new System.EventHandler(this.buttonBack_MouseLeave);
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.popupControlContainer2);
            this.panel2.Controls.Add(this.popupContainerControl1);
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.MinimumSize = new System.Drawing.Size(304, 0);
            this.panel2.Name = "panel2";
            this.panel2.ShapeImage = null;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.Controls.Add(this.drawShapeAlarm, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.drawShapeContinuous, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.drawShapeMotion, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.drawShapeEvent, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.drawShapeUnknown, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 5, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // drawShapeAlarm
            // 
            resources.ApplyResources(this.drawShapeAlarm, "drawShapeAlarm");
            this.drawShapeAlarm.DrawShapeType = Teldalia.Client.Shared.Controls.DrawShapeTypeEnum.Rectangle;
            this.drawShapeAlarm.Name = "drawShapeAlarm";
            this.drawShapeAlarm.ShapeInnerColor = System.Drawing.Color.FromArgb(155, 32, 36);
            this.drawShapeAlarm.ShapeOuterColor = System.Drawing.Color.FromArgb(155, 32, 36);
            // 
            // drawShapeContinuous
            // 
            resources.ApplyResources(this.drawShapeContinuous, "drawShapeContinuous");
            this.drawShapeContinuous.DrawShapeType = Teldalia.Client.Shared.Controls.DrawShapeTypeEnum.Rectangle;
            this.drawShapeContinuous.Name = "drawShapeContinuous";
            this.drawShapeContinuous.ShapeInnerColor = System.Drawing.Color.FromArgb(189, 134, 20);
            this.drawShapeContinuous.ShapeOuterColor = System.Drawing.Color.FromArgb(189, 134, 20);
            // 
            // drawShapeMotion
            // 
            resources.ApplyResources(this.drawShapeMotion, "drawShapeMotion");
            this.drawShapeMotion.DrawShapeType = Teldalia.Client.Shared.Controls.DrawShapeTypeEnum.Rectangle;
            this.drawShapeMotion.Name = "drawShapeMotion";
            this.drawShapeMotion.ShapeInnerColor = System.Drawing.Color.FromArgb(80, 174, 82);
            this.drawShapeMotion.ShapeOuterColor = System.Drawing.Color.FromArgb(80, 174, 82);
            // 
            // drawShapeEvent
            // 
            resources.ApplyResources(this.drawShapeEvent, "drawShapeEvent");
            this.drawShapeEvent.DrawShapeType = Teldalia.Client.Shared.Controls.DrawShapeTypeEnum.Rectangle;
            this.drawShapeEvent.Name = "drawShapeEvent";
            this.drawShapeEvent.ShapeInnerColor = System.Drawing.Color.FromArgb(142, 74, 181);
            this.drawShapeEvent.ShapeOuterColor = System.Drawing.Color.FromArgb(142, 74, 181);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Name = "labelControl4";
            // 
            // drawShapeUnknown
            // 
            resources.ApplyResources(this.drawShapeUnknown, "drawShapeUnknown");
            this.drawShapeUnknown.DrawShapeType = Teldalia.Client.Shared.Controls.DrawShapeTypeEnum.Rectangle;
            this.drawShapeUnknown.Name = "drawShapeUnknown";
            this.drawShapeUnknown.ShapeInnerColor = System.Drawing.Color.FromArgb(17, 109, 189);
            this.drawShapeUnknown.ShapeOuterColor = System.Drawing.Color.FromArgb(17, 109, 189);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Name = "labelControl5";
            // 
            // teldaliaLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaLayoutPanel1, "teldaliaLayoutPanel1");
            this.teldaliaLayoutPanel1.Controls.Add(this.panel2, 3, 0);
            this.teldaliaLayoutPanel1.Controls.Add(this.panCenter, 2, 0);
            this.teldaliaLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.teldaliaLayoutPanel1.Name = "teldaliaLayoutPanel1";
            // 
            // PageMediaController
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.teldaliaLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "PageMediaController";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer2)).EndInit();
            this.popupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.layoutResize.ResumeLayout(false);
            this.layoutResize.PerformLayout();
            this.layoutSearchTime.ResumeLayout(false);
            this.layoutSearchTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panResize)).EndInit();
            this.panResize.ResumeLayout(false);
            this.panResize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panAudio)).EndInit();
            this.panAudio.ResumeLayout(false);
            this.panAudio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panCenter)).EndInit();
            this.panCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.teldaliaLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblAudio;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl sliderVolume;
        private Teldalia.Client.Shared.Controls.TeldaliaButton chkAudio;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutResize;
        private DevExpress.XtraEditors.LabelControl lblResize;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl sliderResize;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butResetResize;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutSearchTime;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl sliderPlaySpeed;
        private System.Windows.Forms.BindingSource pmodBindingSource;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaPanel panCenter;
        private Teldalia.Client.Shared.Controls.TeldaliaButton buttonStepForward;
        private Teldalia.Client.Shared.Controls.TeldaliaButton buttonStepBack;
        private Teldalia.Client.Shared.Controls.TeldaliaButton buttonStop;
        private Teldalia.Client.Shared.Controls.TeldaliaButton buttonPlay;
        private Teldalia.Client.Shared.Controls.TeldaliaButton buttonBack;
        private Teldalia.Client.Shared.Controls.TeldaliaPanel panel1;
        private Teldalia.Client.Shared.Controls.TeldaliaPanel panel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.DrawShapeControl drawShapeAlarm;
        private Teldalia.Client.Shared.Controls.DrawShapeControl drawShapeContinuous;
        private Teldalia.Client.Shared.Controls.DrawShapeControl drawShapeMotion;
        private Teldalia.Client.Shared.Controls.DrawShapeControl drawShapeEvent;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private Teldalia.Client.Shared.Pages.PageTreeView pageTreeView1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaPanel panResize;
        private Teldalia.Client.Shared.Controls.TeldaliaPanel panAudio;
        private Teldalia.Client.Shared.Controls.TeldaliaPanel panel3;
        private Teldalia.Client.Shared.Controls.TeldaliaButton teldaliaButton1;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl teldaliaSliderControl1;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer2;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dateEdit1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Teldalia.Client.Shared.Controls.DrawShapeControl drawShapeUnknown;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butDateTime;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl lblCalendarSearch;
    }
}
