using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.KeyMaps;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    partial class FormGISPopup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGISPopup));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            this.tableLayoutPanelVTalk = new System.Windows.Forms.TableLayoutPanel();
            this.teldaliaGroupBoxIPPhone = new TeldaliaGroupBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnIPPhone = new DevExpress.XtraEditors.SimpleButton();
            this.teldaliaGroupBoxVTalk = new TeldaliaGroupBox();
            this.btnVTalk = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVTalk = new DevExpress.XtraEditors.ComboBoxEdit();
            this.liveView1 = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.audioControl1 = new AudioControl();
            this.ptzKeyController1 = new Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController(this.components);
            this.teldaliaTabControlVTalk = new TeldaliaTabControl();
            this.xtraTabPageNewSol = new DevExpress.XtraTab.XtraTabPage();
            this.teldaliaGroupBox1 = new TeldaliaGroupBox();
            this.labelFailMessage = new System.Windows.Forms.Label();
            this.btnNewSolVTalk = new TeldaliaButton();
            this.xtraTabPageIDM = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageNewKorea = new DevExpress.XtraTab.XtraTabPage();
            this.teldaliaGroupBox2 = new TeldaliaGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnNewKoreaVTalk = new TeldaliaButton();
            this.tableLayoutPanelVTalk.SuspendLayout();
            this.teldaliaGroupBoxIPPhone.SuspendLayout();
            this.teldaliaGroupBoxVTalk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVTalk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTabControlVTalk)).BeginInit();
            this.teldaliaTabControlVTalk.SuspendLayout();
            this.xtraTabPageNewSol.SuspendLayout();
            this.teldaliaGroupBox1.SuspendLayout();
            this.xtraTabPageIDM.SuspendLayout();
            this.xtraTabPageNewKorea.SuspendLayout();
            this.teldaliaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelVTalk
            // 
            this.tableLayoutPanelVTalk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.tableLayoutPanelVTalk, "tableLayoutPanelVTalk");
            this.tableLayoutPanelVTalk.Controls.Add(this.teldaliaGroupBoxIPPhone, 1, 0);
            this.tableLayoutPanelVTalk.Controls.Add(this.teldaliaGroupBoxVTalk, 0, 0);
            this.tableLayoutPanelVTalk.Name = "tableLayoutPanelVTalk";
            // 
            // teldaliaGroupBoxIPPhone
            // 
            this.teldaliaGroupBoxIPPhone.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.teldaliaGroupBoxIPPhone.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBoxIPPhone.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBoxIPPhone.BorderColor = System.Drawing.SystemColors.Highlight;
            this.teldaliaGroupBoxIPPhone.BorderThickness = 1F;
            this.teldaliaGroupBoxIPPhone.Controls.Add(this.labelControl1);
            this.teldaliaGroupBoxIPPhone.Controls.Add(this.btnIPPhone);
            this.teldaliaGroupBoxIPPhone.CustomGroupBoxColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBoxIPPhone.DisabledForeColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.teldaliaGroupBoxIPPhone, "teldaliaGroupBoxIPPhone");
            this.teldaliaGroupBoxIPPhone.FixTopPositionOfBody = false;
            this.teldaliaGroupBoxIPPhone.ForeColor = System.Drawing.Color.White;
            this.teldaliaGroupBoxIPPhone.GroupImage = null;
            this.teldaliaGroupBoxIPPhone.Name = "teldaliaGroupBoxIPPhone";
            this.teldaliaGroupBoxIPPhone.PaintGroupBox = false;
            this.teldaliaGroupBoxIPPhone.RoundCorners = 5;
            this.teldaliaGroupBoxIPPhone.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBoxIPPhone.ShadowControl = false;
            this.teldaliaGroupBoxIPPhone.ShadowThickness = 3;
            this.teldaliaGroupBoxIPPhone.ShowTitleGroupBox = true;
            this.teldaliaGroupBoxIPPhone.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBoxIPPhone.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBoxIPPhone.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnIPPhone
            // 
            resources.ApplyResources(this.btnIPPhone, "btnIPPhone");
            this.btnIPPhone.Name = "btnIPPhone";
            this.btnIPPhone.Click += new System.EventHandler(this.btnIPPhone_Click);
            // 
            // teldaliaGroupBoxVTalk
            // 
            this.teldaliaGroupBoxVTalk.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.teldaliaGroupBoxVTalk.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBoxVTalk.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBoxVTalk.BorderColor = System.Drawing.SystemColors.Highlight;
            this.teldaliaGroupBoxVTalk.BorderThickness = 1F;
            this.teldaliaGroupBoxVTalk.Controls.Add(this.btnVTalk);
            this.teldaliaGroupBoxVTalk.Controls.Add(this.comboBoxEditVTalk);
            this.teldaliaGroupBoxVTalk.CustomGroupBoxColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBoxVTalk.DisabledForeColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.teldaliaGroupBoxVTalk, "teldaliaGroupBoxVTalk");
            this.teldaliaGroupBoxVTalk.FixTopPositionOfBody = false;
            this.teldaliaGroupBoxVTalk.ForeColor = System.Drawing.Color.White;
            this.teldaliaGroupBoxVTalk.GroupImage = null;
            this.teldaliaGroupBoxVTalk.Name = "teldaliaGroupBoxVTalk";
            this.teldaliaGroupBoxVTalk.PaintGroupBox = false;
            this.teldaliaGroupBoxVTalk.RoundCorners = 5;
            this.teldaliaGroupBoxVTalk.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBoxVTalk.ShadowControl = false;
            this.teldaliaGroupBoxVTalk.ShadowThickness = 3;
            this.teldaliaGroupBoxVTalk.ShowTitleGroupBox = true;
            this.teldaliaGroupBoxVTalk.ShowTitleGroupBoxBackground = false;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBoxVTalk.TitleStringFormat = stringFormat2;
            this.teldaliaGroupBoxVTalk.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // btnVTalk
            // 
            resources.ApplyResources(this.btnVTalk, "btnVTalk");
            this.btnVTalk.Name = "btnVTalk";
            this.btnVTalk.Click += new System.EventHandler(this.btnVTalk_Click);
            // 
            // comboBoxEditVTalk
            // 
            resources.ApplyResources(this.comboBoxEditVTalk, "comboBoxEditVTalk");
            this.comboBoxEditVTalk.Name = "comboBoxEditVTalk";
            this.comboBoxEditVTalk.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditVTalk.Properties.Buttons"))))});
            this.comboBoxEditVTalk.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditVTalk.Properties.Items"),
            resources.GetString("comboBoxEditVTalk.Properties.Items1"),
            resources.GetString("comboBoxEditVTalk.Properties.Items2"),
            resources.GetString("comboBoxEditVTalk.Properties.Items3")});
            this.comboBoxEditVTalk.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = true;
            this.liveView1.AllowStretching = true;
            this.liveView1.BackColor = System.Drawing.Color.Black;
            this.liveView1.BaseSize = 1;
            this.liveView1.CameraMenuTranslucentOpacity = 0.40000000596046448D;
            this.liveView1.CurrentPage = 1;
            resources.ApplyResources(this.liveView1, "liveView1");
            this.liveView1.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView1.LayoutString = "1;";
            this.liveView1.LoadingBackgroundImage = VideoManagerBackgroundImage.Loading;
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView1.NoSignalBackgroundImage = VideoManagerBackgroundImage.NoSignal;
            this.liveView1.PopupHandler = null;
            this.liveView1.PTZKeyMapEnabled = true;
            this.liveView1.TileKeyMapEnabled = true;
            this.liveView1.TileDoubleClick += new Teldalia.Client.Shared.Controls.DisplayControl.TileEventHandler(this.liveView1_TileDoubleClick);
            // 
            // audioControl1
            // 
            this.audioControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            resources.ApplyResources(this.audioControl1, "audioControl1");
            this.audioControl1.Name = "audioControl1";
            // 
            // ptzKeyController1
            // 
            this.ptzKeyController1.Enabled = true;
            this.ptzKeyController1.EnableKey = Teldalia.Client.Shared.Controls.KeyMaps.EnableKeys.None;
            this.ptzKeyController1.TargetControl = null;
            // 
            // teldaliaTabControlVTalk
            // 
            resources.ApplyResources(this.teldaliaTabControlVTalk, "teldaliaTabControlVTalk");
            this.teldaliaTabControlVTalk.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.teldaliaTabControlVTalk.LookAndFeel.UseDefaultLookAndFeel = false;
            this.teldaliaTabControlVTalk.Name = "teldaliaTabControlVTalk";
            this.teldaliaTabControlVTalk.SelectedTabPage = this.xtraTabPageNewKorea;
            this.teldaliaTabControlVTalk.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageIDM,
            this.xtraTabPageNewSol,
            this.xtraTabPageNewKorea});
            // 
            // xtraTabPageNewSol
            // 
            this.xtraTabPageNewSol.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.xtraTabPageNewSol.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPageNewSol.Controls.Add(this.teldaliaGroupBox1);
            this.xtraTabPageNewSol.Name = "xtraTabPageNewSol";
            resources.ApplyResources(this.xtraTabPageNewSol, "xtraTabPageNewSol");
            // 
            // teldaliaGroupBox1
            // 
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.teldaliaGroupBox1.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox1.BorderColor = System.Drawing.SystemColors.Highlight;
            this.teldaliaGroupBox1.BorderThickness = 1F;
            this.teldaliaGroupBox1.Controls.Add(this.labelFailMessage);
            this.teldaliaGroupBox1.Controls.Add(this.btnNewSolVTalk);
            this.teldaliaGroupBox1.CustomGroupBoxColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.DisabledForeColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.FixTopPositionOfBody = false;
            this.teldaliaGroupBox1.ForeColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.GroupImage = null;
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            this.teldaliaGroupBox1.PaintGroupBox = false;
            this.teldaliaGroupBox1.RoundCorners = 5;
            this.teldaliaGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.ShadowControl = false;
            this.teldaliaGroupBox1.ShadowThickness = 3;
            this.teldaliaGroupBox1.ShowTitleGroupBox = true;
            this.teldaliaGroupBox1.ShowTitleGroupBoxBackground = false;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox1.TitleStringFormat = stringFormat3;
            this.teldaliaGroupBox1.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // labelFailMessage
            // 
            resources.ApplyResources(this.labelFailMessage, "labelFailMessage");
            this.labelFailMessage.ForeColor = System.Drawing.Color.Red;
            this.labelFailMessage.Name = "labelFailMessage";
            // 
            // btnNewSolVTalk
            // 
            this.btnNewSolVTalk.ButtonImage = Teldalia.SharedResources.SharedResources.Microphone_Hot_icon;
            this.btnNewSolVTalk.ButtonImage_Click = Teldalia.SharedResources.SharedResources.Microphone_Normal_Red_icon;
            this.btnNewSolVTalk.ButtonImage_Disabled = null;
            this.btnNewSolVTalk.ButtonImage_Over = null;
            this.btnNewSolVTalk.ButtonImage_Region = null;
            resources.ApplyResources(this.btnNewSolVTalk, "btnNewSolVTalk");
            this.btnNewSolVTalk.Name = "btnNewSolVTalk";
            this.btnNewSolVTalk.Click += new System.EventHandler(this.btnNewSolVTalk_Click);
            // 
            // xtraTabPageIDM
            // 
            this.xtraTabPageIDM.Controls.Add(this.tableLayoutPanelVTalk);
            resources.ApplyResources(this.xtraTabPageIDM, "xtraTabPageIDM");
            this.xtraTabPageIDM.Name = "xtraTabPageIDM";
            // 
            // xtraTabPageNewKorea
            // 
            this.xtraTabPageNewKorea.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.xtraTabPageNewKorea.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPageNewKorea.Controls.Add(this.teldaliaGroupBox2);
            this.xtraTabPageNewKorea.Name = "xtraTabPageNewKorea";
            resources.ApplyResources(this.xtraTabPageNewKorea, "xtraTabPageNewKorea");
            // 
            // teldaliaGroupBox2
            // 
            this.teldaliaGroupBox2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.teldaliaGroupBox2.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox2.BorderColor = System.Drawing.SystemColors.Highlight;
            this.teldaliaGroupBox2.BorderThickness = 1F;
            this.teldaliaGroupBox2.Controls.Add(this.label1);
            this.teldaliaGroupBox2.Controls.Add(this.btnNewKoreaVTalk);
            this.teldaliaGroupBox2.CustomGroupBoxColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox2.DisabledForeColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.FixTopPositionOfBody = false;
            this.teldaliaGroupBox2.ForeColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.GroupImage = null;
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            this.teldaliaGroupBox2.PaintGroupBox = false;
            this.teldaliaGroupBox2.RoundCorners = 5;
            this.teldaliaGroupBox2.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox2.ShadowControl = false;
            this.teldaliaGroupBox2.ShadowThickness = 3;
            this.teldaliaGroupBox2.ShowTitleGroupBox = true;
            this.teldaliaGroupBox2.ShowTitleGroupBoxBackground = false;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = stringFormat4;
            this.teldaliaGroupBox2.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // btnNewKoreaVTalk
            // 
            this.btnNewKoreaVTalk.ButtonImage = Teldalia.SharedResources.SharedResources.Microphone_Hot_icon;
            this.btnNewKoreaVTalk.ButtonImage_Click = Teldalia.SharedResources.SharedResources.Microphone_Normal_Red_icon;
            this.btnNewKoreaVTalk.ButtonImage_Disabled = null;
            this.btnNewKoreaVTalk.ButtonImage_Over = null;
            this.btnNewKoreaVTalk.ButtonImage_Region = null;
            resources.ApplyResources(this.btnNewKoreaVTalk, "btnNewKoreaVTalk");
            this.btnNewKoreaVTalk.Name = "btnNewKoreaVTalk";
            this.btnNewKoreaVTalk.Click += new System.EventHandler(this.btnNewKoreaVTalk_Click);
            // 
            // FormGISPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.liveView1);
            this.Controls.Add(this.audioControl1);
            this.Controls.Add(this.teldaliaTabControlVTalk);
            this.MinimizeBox = false;
            this.Name = "FormGISPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGISPopup_FormClosing);
            this.SizeChanged += new System.EventHandler(this.FormGISPopup_SizeChanged);
            this.tableLayoutPanelVTalk.ResumeLayout(false);
            this.teldaliaGroupBoxIPPhone.ResumeLayout(false);
            this.teldaliaGroupBoxIPPhone.PerformLayout();
            this.teldaliaGroupBoxVTalk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVTalk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTabControlVTalk)).EndInit();
            this.teldaliaTabControlVTalk.ResumeLayout(false);
            this.xtraTabPageNewSol.ResumeLayout(false);
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox1.PerformLayout();
            this.xtraTabPageIDM.ResumeLayout(false);
            this.xtraTabPageNewKorea.ResumeLayout(false);
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveView1;
        private Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController ptzKeyController1;
        private AudioControl audioControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVTalk;
        private TeldaliaGroupBox teldaliaGroupBoxVTalk;
        private TeldaliaGroupBox teldaliaGroupBoxIPPhone;
        private DevExpress.XtraEditors.SimpleButton btnIPPhone;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVTalk;
        private DevExpress.XtraEditors.SimpleButton btnVTalk;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private TeldaliaTabControl teldaliaTabControlVTalk;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageIDM;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNewSol;
        private TeldaliaButton btnNewSolVTalk;
        private TeldaliaGroupBox teldaliaGroupBox1;
        private System.Windows.Forms.Label labelFailMessage;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNewKorea;
        private TeldaliaGroupBox teldaliaGroupBox2;
        private System.Windows.Forms.Label label1;
        private TeldaliaButton btnNewKoreaVTalk;
    }
}
