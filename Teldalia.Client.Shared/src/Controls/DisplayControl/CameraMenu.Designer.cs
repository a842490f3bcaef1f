namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    partial class CameraMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraMenu));
            this.btnPushToListen = new TeldaliaButton();
            this.pushToListenSliderControl = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelAudio = new System.Windows.Forms.Panel();
            this.btnPushToTalk = new TeldaliaButton();
            this.btnRecord = new TeldaliaButton();
            this.btnPrintImage = new TeldaliaButton();
            this.btnExportImage = new TeldaliaButton();
            this.btnUnAssigned = new TeldaliaButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelAudio.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPushToListen
            // 
            this.btnPushToListen.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPushToListen.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPushToListen.Appearance.Options.UseFont = true;
            this.btnPushToListen.Appearance.Options.UseForeColor = true;
            this.btnPushToListen.ButtonImage = Teldalia.SharedResources.SharedResources.Volume_Normal_icon;
            this.btnPushToListen.ButtonImage_Click = Teldalia.SharedResources.SharedResources.Volume_Normal_Red_icon;
            this.btnPushToListen.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.Volume_Disabled_icon;
            this.btnPushToListen.ButtonImage_Over = Teldalia.SharedResources.SharedResources.Volume_Pressed_icon;
            this.btnPushToListen.ButtonImage_Region = null;
            this.btnPushToListen.ButtonType = TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.btnPushToListen, "btnPushToListen");
            this.btnPushToListen.Name = "btnPushToListen";
            this.btnPushToListen.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPushToListen.MouseLeave += new System.EventHandler(this.btnPushToListen_MouseLeave);
            this.btnPushToListen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPushToListen_MouseMove);
            this.btnPushToListen.CheckedChanged += new System.EventHandler(this.btnPushToListen_CheckedChanged);
            // 
            // pushToListenSliderControl
            // 
            resources.ApplyResources(this.pushToListenSliderControl, "pushToListenSliderControl");
            this.pushToListenSliderControl.AutoFocus = true;
            this.pushToListenSliderControl.BackColor = System.Drawing.Color.Transparent;
            this.pushToListenSliderControl.BarInnerColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.pushToListenSliderControl.BarOuterColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.pushToListenSliderControl.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.pushToListenSliderControl.ElapseBaseValue = 0;
            this.pushToListenSliderControl.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.pushToListenSliderControl.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.pushToListenSliderControl.LargeChange = 5U;
            this.pushToListenSliderControl.Name = "pushToListenSliderControl";
            this.pushToListenSliderControl.SmallChange = 1U;
            this.pushToListenSliderControl.ThumbInnerColor = System.Drawing.Color.Gainsboro;
            this.pushToListenSliderControl.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.pushToListenSliderControl.ThumbPenColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.pushToListenSliderControl.ThumbRoundRectSize = new System.Drawing.Size(3, 3);
            this.pushToListenSliderControl.ThumbSize = 5;
            this.pushToListenSliderControl.MouseLeave += new System.EventHandler(this.pushToListenSliderControl_MouseLeave);
            this.pushToListenSliderControl.ValueChanged += new System.EventHandler(this.pushToListenSliderControl_ValueChanged);
            this.pushToListenSliderControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pushToListenSliderControl_MouseMove);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panelAudio, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPushToTalk, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRecord, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPrintImage, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExportImage, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnUnAssigned, 6, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.MouseLeave += new System.EventHandler(this.tableLayoutPanel1_MouseLeave);
            this.tableLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseMove);
            // 
            // panelAudio
            // 
            this.panelAudio.Controls.Add(this.pushToListenSliderControl);
            this.panelAudio.Controls.Add(this.btnPushToListen);
            resources.ApplyResources(this.panelAudio, "panelAudio");
            this.panelAudio.Name = "panelAudio";
            this.panelAudio.MouseLeave += new System.EventHandler(this.panelAudio_MouseLeave);
            this.panelAudio.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelAudio_MouseMove);
            // 
            // btnPushToTalk
            // 
            this.btnPushToTalk.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPushToTalk.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPushToTalk.Appearance.Options.UseFont = true;
            this.btnPushToTalk.Appearance.Options.UseForeColor = true;
            this.btnPushToTalk.ButtonImage = Teldalia.SharedResources.SharedResources.Microphone_Hot_icon;
            this.btnPushToTalk.ButtonImage_Click = Teldalia.SharedResources.SharedResources.Microphone_Normal_Red_icon;
            this.btnPushToTalk.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.Microphone_Disabled_icon;
            this.btnPushToTalk.ButtonImage_Over = Teldalia.SharedResources.SharedResources.Microphone_Pressed_icon;
            this.btnPushToTalk.ButtonImage_Region = null;
            this.btnPushToTalk.ButtonType = TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.btnPushToTalk, "btnPushToTalk");
            this.btnPushToTalk.Name = "btnPushToTalk";
            this.btnPushToTalk.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPushToTalk.MouseLeave += new System.EventHandler(this.btnPushToTalk_MouseLeave);
            this.btnPushToTalk.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPushToTalk_MouseMove);
            this.btnPushToTalk.CheckedChanged += new System.EventHandler(this.btnPushToTalk_CheckedChanged);
            // 
            // btnRecord
            // 
            this.btnRecord.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecord.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnRecord.Appearance.Options.UseFont = true;
            this.btnRecord.Appearance.Options.UseForeColor = true;
            this.btnRecord.AutoSizeToImage = false;
            this.btnRecord.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnRecord.ButtonImage")));
            this.btnRecord.ButtonImage_Click = ((System.Drawing.Image)(resources.GetObject("btnRecord.ButtonImage_Click")));
            this.btnRecord.ButtonImage_Disabled = null;
            this.btnRecord.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnRecord.ButtonImage_Over")));
            this.btnRecord.ButtonImage_Region = null;
            this.btnRecord.ButtonType = TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.btnRecord, "btnRecord");
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnRecord.MouseLeave += new System.EventHandler(this.btnRecord_MouseLeave);
            this.btnRecord.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRecord_MouseMove);
            this.btnRecord.CheckedChanged += new System.EventHandler(this.btnRecord_CheckedChanged);
            // 
            // btnPrintImage
            // 
            this.btnPrintImage.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintImage.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPrintImage.Appearance.Options.UseFont = true;
            this.btnPrintImage.Appearance.Options.UseForeColor = true;
            this.btnPrintImage.AutoSizeToImage = false;
            this.btnPrintImage.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPrintImage.ButtonImage")));
            this.btnPrintImage.ButtonImage_Click = null;
            this.btnPrintImage.ButtonImage_Disabled = null;
            this.btnPrintImage.ButtonImage_Over = null;
            this.btnPrintImage.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPrintImage, "btnPrintImage");
            this.btnPrintImage.Name = "btnPrintImage";
            this.btnPrintImage.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPrintImage.MouseLeave += new System.EventHandler(this.btnPrintImage_MouseLeave);
            this.btnPrintImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPrintImage_MouseMove);
            this.btnPrintImage.Click += new System.EventHandler(this.btnPrintImage_Click);
            // 
            // btnExportImage
            // 
            this.btnExportImage.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportImage.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnExportImage.Appearance.Options.UseFont = true;
            this.btnExportImage.Appearance.Options.UseForeColor = true;
            this.btnExportImage.AutoSizeToImage = false;
            this.btnExportImage.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnExportImage.ButtonImage")));
            this.btnExportImage.ButtonImage_Click = null;
            this.btnExportImage.ButtonImage_Disabled = null;
            this.btnExportImage.ButtonImage_Over = null;
            this.btnExportImage.ButtonImage_Region = null;
            resources.ApplyResources(this.btnExportImage, "btnExportImage");
            this.btnExportImage.Name = "btnExportImage";
            this.btnExportImage.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnExportImage.MouseLeave += new System.EventHandler(this.btnExportImage_MouseLeave);
            this.btnExportImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnExportImage_MouseMove);
            this.btnExportImage.Click += new System.EventHandler(this.btnExportImage_Click);
            // 
            // btnUnAssigned
            // 
            this.btnUnAssigned.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnAssigned.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnUnAssigned.Appearance.Options.UseFont = true;
            this.btnUnAssigned.Appearance.Options.UseForeColor = true;
            this.btnUnAssigned.AutoSizeToImage = false;
            this.btnUnAssigned.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnUnAssigned.ButtonImage")));
            this.btnUnAssigned.ButtonImage_Click = null;
            this.btnUnAssigned.ButtonImage_Disabled = null;
            this.btnUnAssigned.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnUnAssigned.ButtonImage_Over")));
            this.btnUnAssigned.ButtonImage_Region = null;
            resources.ApplyResources(this.btnUnAssigned, "btnUnAssigned");
            this.btnUnAssigned.Name = "btnUnAssigned";
            this.btnUnAssigned.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnUnAssigned.MouseLeave += new System.EventHandler(this.btnUnAssigned_MouseLeave);
            this.btnUnAssigned.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnUnAssigned_MouseMove);
            this.btnUnAssigned.Click += new System.EventHandler(this.btnUnAssigned_Click);
            // 
            // CameraMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CameraMenu";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelAudio.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TeldaliaButton btnPushToListen;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl pushToListenSliderControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TeldaliaButton btnUnAssigned;
        private System.Windows.Forms.Panel panelAudio;
        private TeldaliaButton btnRecord;
        private TeldaliaButton btnPushToTalk;
        private TeldaliaButton btnExportImage;
        private TeldaliaButton btnPrintImage;
    }
}
