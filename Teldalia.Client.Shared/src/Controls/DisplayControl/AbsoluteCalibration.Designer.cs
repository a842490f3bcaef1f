namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    partial class AbsoluteCalibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbsoluteCalibration));
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlBackGround = new DevExpress.XtraEditors.PanelControl();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.teldaliaGroupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.lblPastTime = new DevExpress.XtraEditors.LabelControl();
            this.loadingCircle = new Teldalia.Client.Shared.Controls.LoadingCircle(this.components);
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOneClickTEST = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetPTZPosition = new DevExpress.XtraEditors.SimpleButton();
            this.Zoomlabel = new DevExpress.XtraEditors.LabelControl();
            this.btnInterpolation = new DevExpress.XtraEditors.SimpleButton();
            this.chkPanDirection = new DevExpress.XtraEditors.CheckEdit();
            this.btnMovePosition = new DevExpress.XtraEditors.SimpleButton();
            this.btnCalibration = new DevExpress.XtraEditors.SimpleButton();
            this.Panlabel = new DevExpress.XtraEditors.LabelControl();
            this.chkTiltDirection = new DevExpress.XtraEditors.CheckEdit();
            this.Tiltlabel = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaGroupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.liveView1 = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.teldaliaGroupBoxInterpolation = new DevExpress.XtraEditors.GroupControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PTZSpeedSliderBar = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBackGround)).BeginInit();
            this.panelControlBackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox2)).BeginInit();
            this.teldaliaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPanDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTiltDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).BeginInit();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBoxInterpolation)).BeginInit();
            this.teldaliaGroupBoxInterpolation.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton6
            // 
            resources.ApplyResources(this.simpleButton6, "simpleButton6");
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // simpleButton7
            // 
            resources.ApplyResources(this.simpleButton7, "simpleButton7");
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // panelControlBackGround
            // 
            this.panelControlBackGround.Controls.Add(this.dataLayoutControl1);
            resources.ApplyResources(this.panelControlBackGround, "panelControlBackGround");
            this.panelControlBackGround.Name = "panelControlBackGround";
            // 
            // dataLayoutControl1
            // 
            resources.ApplyResources(this.dataLayoutControl1, "dataLayoutControl1");
            this.dataLayoutControl1.Controls.Add(this.textEdit1);
            this.dataLayoutControl1.Controls.Add(this.spinEdit1);
            this.dataLayoutControl1.Controls.Add(this.spinEdit2);
            this.dataLayoutControl1.Controls.Add(this.pictureBox1);
            this.dataLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem15,
            this.layoutControlItem1});
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.StyleController = this.dataLayoutControl1;
            // 
            // spinEdit1
            // 
            resources.ApplyResources(this.spinEdit1, "spinEdit1");
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.StyleController = this.dataLayoutControl1;
            // 
            // spinEdit2
            // 
            resources.ApplyResources(this.spinEdit2, "spinEdit2");
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit2.StyleController = this.dataLayoutControl1;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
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
            this.layoutControlGroup1.ExpandButtonVisible = true;
            this.layoutControlGroup1.Expanded = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(760, 320);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pictureBox1;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(788, 299);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // teldaliaGroupBox2
            // 
            this.teldaliaGroupBox2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teldaliaGroupBox2.Appearance.ForeColor")));
            this.teldaliaGroupBox2.Appearance.Options.UseForeColor = true;
            this.teldaliaGroupBox2.Controls.Add(this.lblPastTime);
            this.teldaliaGroupBox2.Controls.Add(this.loadingCircle);
            this.teldaliaGroupBox2.Controls.Add(this.label2);
            this.teldaliaGroupBox2.Controls.Add(this.label3);
            this.teldaliaGroupBox2.Controls.Add(this.label1);
            this.teldaliaGroupBox2.Controls.Add(this.btnOneClickTEST);
            this.teldaliaGroupBox2.Controls.Add(this.btnGetPTZPosition);
            this.teldaliaGroupBox2.Controls.Add(this.Zoomlabel);
            this.teldaliaGroupBox2.Controls.Add(this.btnInterpolation);
            this.teldaliaGroupBox2.Controls.Add(this.chkPanDirection);
            this.teldaliaGroupBox2.Controls.Add(this.btnMovePosition);
            this.teldaliaGroupBox2.Controls.Add(this.btnCalibration);
            this.teldaliaGroupBox2.Controls.Add(this.Panlabel);
            this.teldaliaGroupBox2.Controls.Add(this.chkTiltDirection);
            this.teldaliaGroupBox2.Controls.Add(this.Tiltlabel);
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            // 
            // lblPastTime
            // 
            resources.ApplyResources(this.lblPastTime, "lblPastTime");
            this.lblPastTime.Name = "lblPastTime";
            // 
            // loadingCircle
            // 
            this.loadingCircle.Color = System.Drawing.Color.DimGray;
            this.loadingCircle.InnerCircleRadius = 6;
            resources.ApplyResources(this.loadingCircle, "loadingCircle");
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 9;
            this.loadingCircle.OuterCircleRadius = 7;
            this.loadingCircle.RotationSpeed = 100;
            this.loadingCircle.SpokeThickness = 4;
            this.loadingCircle.StylePreset = Teldalia.Client.Shared.Controls.LoadingCircle.StylePresets.Firefox;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnOneClickTEST
            // 
            this.btnOneClickTEST.Appearance.Options.UseTextOptions = true;
            this.btnOneClickTEST.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.btnOneClickTEST, "btnOneClickTEST");
            this.btnOneClickTEST.Name = "btnOneClickTEST";
            this.btnOneClickTEST.Click += new System.EventHandler(this.btnOneClickTEST_Click);
            // 
            // btnGetPTZPosition
            // 
            this.btnGetPTZPosition.Appearance.Options.UseTextOptions = true;
            this.btnGetPTZPosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.btnGetPTZPosition, "btnGetPTZPosition");
            this.btnGetPTZPosition.Name = "btnGetPTZPosition";
            this.btnGetPTZPosition.Click += new System.EventHandler(this.btnGetPTZPosition_Click);
            // 
            // Zoomlabel
            // 
            this.Zoomlabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("Zoomlabel.Appearance.Font")));
            this.Zoomlabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("Zoomlabel.Appearance.ForeColor")));
            resources.ApplyResources(this.Zoomlabel, "Zoomlabel");
            this.Zoomlabel.Name = "Zoomlabel";
            // 
            // btnInterpolation
            // 
            this.btnInterpolation.Appearance.Options.UseTextOptions = true;
            this.btnInterpolation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.btnInterpolation, "btnInterpolation");
            this.btnInterpolation.Name = "btnInterpolation";
            this.btnInterpolation.Click += new System.EventHandler(this.btnInterpolation_Click);
            // 
            // chkPanDirection
            // 
            resources.ApplyResources(this.chkPanDirection, "chkPanDirection");
            this.chkPanDirection.Name = "chkPanDirection";
            this.chkPanDirection.Properties.Caption = resources.GetString("chkPanDirection.Properties.Caption");
            // 
            // btnMovePosition
            // 
            this.btnMovePosition.Appearance.Options.UseTextOptions = true;
            this.btnMovePosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.btnMovePosition, "btnMovePosition");
            this.btnMovePosition.Name = "btnMovePosition";
            this.btnMovePosition.Click += new System.EventHandler(this.btnMovePosition_Click);
            // 
            // btnCalibration
            // 
            this.btnCalibration.Appearance.Options.UseTextOptions = true;
            this.btnCalibration.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.btnCalibration, "btnCalibration");
            this.btnCalibration.Name = "btnCalibration";
            this.btnCalibration.Click += new System.EventHandler(this.btnCalibration_Click);
            // 
            // Panlabel
            // 
            this.Panlabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("Panlabel.Appearance.Font")));
            this.Panlabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("Panlabel.Appearance.ForeColor")));
            resources.ApplyResources(this.Panlabel, "Panlabel");
            this.Panlabel.Name = "Panlabel";
            // 
            // chkTiltDirection
            // 
            resources.ApplyResources(this.chkTiltDirection, "chkTiltDirection");
            this.chkTiltDirection.Name = "chkTiltDirection";
            this.chkTiltDirection.Properties.Caption = resources.GetString("chkTiltDirection.Properties.Caption");
            // 
            // Tiltlabel
            // 
            this.Tiltlabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("Tiltlabel.Appearance.Font")));
            this.Tiltlabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("Tiltlabel.Appearance.ForeColor")));
            resources.ApplyResources(this.Tiltlabel, "Tiltlabel");
            this.Tiltlabel.Name = "Tiltlabel";
            // 
            // teldaliaGroupBox1
            // 
            this.teldaliaGroupBox1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teldaliaGroupBox1.Appearance.ForeColor")));
            this.teldaliaGroupBox1.Appearance.Options.UseForeColor = true;
            this.teldaliaGroupBox1.Controls.Add(this.liveView1);
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = false;
            this.liveView1.AllowStretching = true;
            this.liveView1.BaseSize = 1;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645;
            this.liveView1.CurrentPage = 1;
            this.liveView1.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.LayoutString = "1;";
            resources.ApplyResources(this.liveView1, "liveView1");
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.NoSignal;
            this.liveView1.PopupHandler = null;
            this.liveView1.PTZKeyMapEnabled = true;
            this.liveView1.TileKeyMapEnabled = true;
            // 
            // teldaliaGroupBoxInterpolation
            // 
            this.teldaliaGroupBoxInterpolation.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("teldaliaGroupBoxInterpolation.Appearance.ForeColor")));
            this.teldaliaGroupBoxInterpolation.Appearance.Options.UseForeColor = true;
            this.teldaliaGroupBoxInterpolation.Controls.Add(this.panel1);
            resources.ApplyResources(this.teldaliaGroupBoxInterpolation, "teldaliaGroupBoxInterpolation");
            this.teldaliaGroupBoxInterpolation.Name = "teldaliaGroupBoxInterpolation";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // PTZSpeedSliderBar
            // 
            this.PTZSpeedSliderBar.BackColor = System.Drawing.Color.Transparent;
            this.PTZSpeedSliderBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.PTZSpeedSliderBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.PTZSpeedSliderBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.PTZSpeedSliderBar.ElapseBaseValue = 0;
            this.PTZSpeedSliderBar.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.PTZSpeedSliderBar.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.PTZSpeedSliderBar.LargeChange = ((uint)(50u));
            resources.ApplyResources(this.PTZSpeedSliderBar, "PTZSpeedSliderBar");
            this.PTZSpeedSliderBar.Maximum = 2000;
            this.PTZSpeedSliderBar.Name = "PTZSpeedSliderBar";
            this.PTZSpeedSliderBar.SmallChange = ((uint)(1u));
            this.PTZSpeedSliderBar.ThumbInnerColor = System.Drawing.Color.Gainsboro;
            this.PTZSpeedSliderBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.PTZSpeedSliderBar.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.PTZSpeedSliderBar.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.PTZSpeedSliderBar.ThumbSize = 10;
            this.PTZSpeedSliderBar.Value = 1000;
            // 
            // AbsoluteCalibration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.teldaliaGroupBox2);
            this.Controls.Add(this.teldaliaGroupBox1);
            this.Controls.Add(this.teldaliaGroupBoxInterpolation);
            this.Controls.Add(this.panelControlBackGround);
            this.Controls.Add(this.PTZSpeedSliderBar);
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.simpleButton6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AbsoluteCalibration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AbsoluteCalibration_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AbsoluteCalibration_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBackGround)).EndInit();
            this.panelControlBackGround.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox2)).EndInit();
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPanDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTiltDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).EndInit();
            this.teldaliaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBoxInterpolation)).EndInit();
            this.teldaliaGroupBoxInterpolation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LiveView liveView1;
        private DevExpress.XtraEditors.SimpleButton btnGetPTZPosition;
        private DevExpress.XtraEditors.SimpleButton btnMovePosition;
        private DevExpress.XtraEditors.SimpleButton btnCalibration;
        private DevExpress.XtraEditors.SimpleButton btnInterpolation;
        private DevExpress.XtraEditors.SimpleButton btnOneClickTEST;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl Panlabel;
        private DevExpress.XtraEditors.LabelControl Tiltlabel;
        private DevExpress.XtraEditors.LabelControl Zoomlabel;
        private DevExpress.XtraEditors.CheckEdit chkPanDirection;
        private DevExpress.XtraEditors.CheckEdit chkTiltDirection;
        private Controls.TeldaliaSliderControl.TeldaliaSliderControl PTZSpeedSliderBar;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.PanelControl panelControlBackGround;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBoxInterpolation;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox1;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox2;
        private LoadingCircle loadingCircle;
        private DevExpress.XtraEditors.LabelControl lblPastTime;
    }
}
