namespace Teldalia.Client.Shared.Controls.PTZControl
{
    public partial class PTZControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTZControl));
            this.ptzControlDial1 = new Teldalia.Client.Shared.Controls.PTZControl.PTZControlDial();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPreset = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGoToPreset = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnTour3 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnTour2 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnTour1 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset0 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset9 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset8 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset7 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset6 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset5 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset4 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset3 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset2 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPreset1 = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnFocusOut = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnIrisOut = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnZoomOut = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnFocusIn = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnIrisIn = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnZoomIn = new Teldalia.Client.Shared.Controls.TeldaliaButton();

            ((System.ComponentModel.ISupportInitialize)(this.txtPreset.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BackgroundImage = ((System.Drawing.Image)(Teldalia.SharedResources.SharedResources.PTZ_Lower));
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtPreset);
            this.panel1.Controls.Add(this.btnGoToPreset);
            this.panel1.Controls.Add(this.btnTour3);
            this.panel1.Controls.Add(this.btnTour2);
            this.panel1.Controls.Add(this.btnTour1);
            this.panel1.Controls.Add(this.btnPreset0);
            this.panel1.Controls.Add(this.btnPreset9);
            this.panel1.Controls.Add(this.btnPreset8);
            this.panel1.Controls.Add(this.btnPreset7);
            this.panel1.Controls.Add(this.btnPreset6);
            this.panel1.Controls.Add(this.btnPreset5);
            this.panel1.Controls.Add(this.btnPreset4);
            this.panel1.Controls.Add(this.btnPreset3);
            this.panel1.Controls.Add(this.btnPreset2);
            this.panel1.Controls.Add(this.btnPreset1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnFocusOut);
            this.panel1.Controls.Add(this.btnIrisOut);
            this.panel1.Controls.Add(this.btnZoomOut);
            this.panel1.Controls.Add(this.btnFocusIn);
            this.panel1.Controls.Add(this.btnIrisIn);
            this.panel1.Controls.Add(this.btnZoomIn);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // txtPreset
            // 
            resources.ApplyResources(this.txtPreset, "txtPreset");
            this.txtPreset.Name = "txtPreset";
            this.txtPreset.Properties.Mask.EditMask = resources.GetString("txtPreset.Properties.Mask.EditMask");
            this.txtPreset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPreset.Properties.Mask.MaskType")));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // btnGoToPreset
            // 
            this.btnGoToPreset.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoToPreset.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnGoToPreset.Appearance.Options.UseFont = true;
            this.btnGoToPreset.Appearance.Options.UseForeColor = true;
            this.btnGoToPreset.AutoSizeToImage = false;
            this.btnGoToPreset.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnGoToPreset.ButtonImage")));
            this.btnGoToPreset.ButtonImage_Click = null;
            this.btnGoToPreset.ButtonImage_Disabled = null;
            this.btnGoToPreset.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnGoToPreset.ButtonImage_Over")));
            this.btnGoToPreset.ButtonImage_Region = null;
            resources.ApplyResources(this.btnGoToPreset, "btnGoToPreset");
            this.btnGoToPreset.Name = "btnGoToPreset";
            this.btnGoToPreset.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnGoToPreset.Click += new System.EventHandler(this.btnGoToPreset_Click);
            // 
            // btnTour3
            // 
            this.btnTour3.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTour3.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnTour3.Appearance.Options.UseFont = true;
            this.btnTour3.Appearance.Options.UseForeColor = true;
            this.btnTour3.AutoSizeToImage = false;
            this.btnTour3.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnTour3.ButtonImage")));
            this.btnTour3.ButtonImage_Click = null;
            this.btnTour3.ButtonImage_Disabled = null;
            this.btnTour3.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnTour3.ButtonImage_Over")));
            this.btnTour3.ButtonImage_Region = null;
            resources.ApplyResources(this.btnTour3, "btnTour3");
            this.btnTour3.Name = "btnTour3";
            this.btnTour3.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnTour3.Click += new System.EventHandler(this.btnTour3_Click);
            // 
            // btnTour2
            // 
            this.btnTour2.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTour2.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnTour2.Appearance.Options.UseFont = true;
            this.btnTour2.Appearance.Options.UseForeColor = true;
            this.btnTour2.AutoSizeToImage = false;
            this.btnTour2.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnTour2.ButtonImage")));
            this.btnTour2.ButtonImage_Click = null;
            this.btnTour2.ButtonImage_Disabled = null;
            this.btnTour2.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnTour2.ButtonImage_Over")));
            this.btnTour2.ButtonImage_Region = null;
            resources.ApplyResources(this.btnTour2, "btnTour2");
            this.btnTour2.Name = "btnTour2";
            this.btnTour2.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnTour2.Click += new System.EventHandler(this.btnTour2_Click);
            // 
            // btnTour1
            // 
            this.btnTour1.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTour1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnTour1.Appearance.Options.UseFont = true;
            this.btnTour1.Appearance.Options.UseForeColor = true;
            this.btnTour1.AutoSizeToImage = false;
            this.btnTour1.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnTour1.ButtonImage")));
            this.btnTour1.ButtonImage_Click = null;
            this.btnTour1.ButtonImage_Disabled = null;
            this.btnTour1.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnTour1.ButtonImage_Over")));
            this.btnTour1.ButtonImage_Region = null;
            resources.ApplyResources(this.btnTour1, "btnTour1");
            this.btnTour1.Name = "btnTour1";
            this.btnTour1.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnTour1.Click += new System.EventHandler(this.btnTour1_Click);
            // 
            // btnPreset0
            // 
            this.btnPreset0.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset0.Appearance.Options.UseForeColor = true;
            this.btnPreset0.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset0.ButtonImage_Click = null;
            this.btnPreset0.ButtonImage_Disabled = null;
            this.btnPreset0.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset0.ButtonImage_Over")));
            this.btnPreset0.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset0, "btnPreset0");
            this.btnPreset0.Name = "btnPreset0";
            this.btnPreset0.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset0.Click += new System.EventHandler(this.btnPreset0_Click);
            // 
            // btnPreset9
            // 
            this.btnPreset9.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset9.Appearance.Options.UseForeColor = true;
            this.btnPreset9.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset9.ButtonImage_Click = null;
            this.btnPreset9.ButtonImage_Disabled = null;
            this.btnPreset9.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset9.ButtonImage_Over")));
            this.btnPreset9.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset9, "btnPreset9");
            this.btnPreset9.Name = "btnPreset9";
            this.btnPreset9.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset9.Click += new System.EventHandler(this.btnPreset9_Click);
            // 
            // btnPreset8
            // 
            this.btnPreset8.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset8.Appearance.Options.UseForeColor = true;
            this.btnPreset8.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset8.ButtonImage_Click = null;
            this.btnPreset8.ButtonImage_Disabled = null;
            this.btnPreset8.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset8.ButtonImage_Over")));
            this.btnPreset8.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset8, "btnPreset8");
            this.btnPreset8.Name = "btnPreset8";
            this.btnPreset8.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset8.Click += new System.EventHandler(this.btnPreset8_Click);
            // 
            // btnPreset7
            // 
            this.btnPreset7.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset7.Appearance.Options.UseForeColor = true;
            this.btnPreset7.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset7.ButtonImage_Click = null;
            this.btnPreset7.ButtonImage_Disabled = null;
            this.btnPreset7.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset7.ButtonImage_Over")));
            this.btnPreset7.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset7, "btnPreset7");
            this.btnPreset7.Name = "btnPreset7";
            this.btnPreset7.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset7.Click += new System.EventHandler(this.btnPreset7_Click);
            // 
            // btnPreset6
            // 
            this.btnPreset6.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset6.Appearance.Options.UseForeColor = true;
            this.btnPreset6.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset6.ButtonImage_Click = null;
            this.btnPreset6.ButtonImage_Disabled = null;
            this.btnPreset6.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset6.ButtonImage_Over")));
            this.btnPreset6.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset6, "btnPreset6");
            this.btnPreset6.Name = "btnPreset6";
            this.btnPreset6.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset6.Click += new System.EventHandler(this.btnPreset6_Click);
            // 
            // btnPreset5
            // 
            this.btnPreset5.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset5.Appearance.Options.UseForeColor = true;
            this.btnPreset5.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset5.ButtonImage_Click = null;
            this.btnPreset5.ButtonImage_Disabled = null;
            this.btnPreset5.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset5.ButtonImage_Over")));
            this.btnPreset5.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset5, "btnPreset5");
            this.btnPreset5.Name = "btnPreset5";
            this.btnPreset5.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset5.Click += new System.EventHandler(this.btnPreset5_Click);
            // 
            // btnPreset4
            // 
            this.btnPreset4.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset4.Appearance.Options.UseForeColor = true;
            this.btnPreset4.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset4.ButtonImage_Click = null;
            this.btnPreset4.ButtonImage_Disabled = null;
            this.btnPreset4.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset4.ButtonImage_Over")));
            this.btnPreset4.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset4, "btnPreset4");
            this.btnPreset4.Name = "btnPreset4";
            this.btnPreset4.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset4.Click += new System.EventHandler(this.btnPreset4_Click);
            // 
            // btnPreset3
            // 
            this.btnPreset3.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset3.Appearance.Options.UseForeColor = true;
            this.btnPreset3.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset3.ButtonImage_Click = null;
            this.btnPreset3.ButtonImage_Disabled = null;
            this.btnPreset3.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset3.ButtonImage_Over")));
            this.btnPreset3.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset3, "btnPreset3");
            this.btnPreset3.Name = "btnPreset3";
            this.btnPreset3.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset3.Click += new System.EventHandler(this.btnPreset3_Click);
            // 
            // btnPreset2
            // 
            this.btnPreset2.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset2.Appearance.Options.UseForeColor = true;
            this.btnPreset2.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset2.ButtonImage_Click = null;
            this.btnPreset2.ButtonImage_Disabled = null;
            this.btnPreset2.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset2.ButtonImage_Over")));
            this.btnPreset2.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset2, "btnPreset2");
            this.btnPreset2.Name = "btnPreset2";
            this.btnPreset2.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset2.Click += new System.EventHandler(this.btnPreset2_Click);
            // 
            // btnPreset1
            // 
            this.btnPreset1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPreset1.Appearance.Options.UseForeColor = true;
            this.btnPreset1.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Small_Button;
            this.btnPreset1.ButtonImage_Click = null;
            this.btnPreset1.ButtonImage_Disabled = null;
            this.btnPreset1.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPreset1.ButtonImage_Over")));
            this.btnPreset1.ButtonImage_Region = null;
            resources.ApplyResources(this.btnPreset1, "btnPreset1");
            this.btnPreset1.Name = "btnPreset1";
            this.btnPreset1.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnPreset1.Click += new System.EventHandler(this.btnPreset1_Click);
            // 
            // btnFocusOut
            // 
            this.btnFocusOut.ButtonImage = Teldalia.SharedResources.SharedResources.PTZ_Zoom_Out;
            this.btnFocusOut.ButtonImage_Click = null;
            this.btnFocusOut.ButtonImage_Disabled = null;
            this.btnFocusOut.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnFocusOut.ButtonImage_Over")));
            this.btnFocusOut.ButtonImage_Region = null;
            resources.ApplyResources(this.btnFocusOut, "btnFocusOut");
            this.btnFocusOut.Name = "btnFocusOut";
            // 
            // btnIrisOut
            // 
            this.btnIrisOut.ButtonImage = Teldalia.SharedResources.SharedResources.PTZ_Zoom_Out;
            this.btnIrisOut.ButtonImage_Click = null;
            this.btnIrisOut.ButtonImage_Disabled = null;
            this.btnIrisOut.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnIrisOut.ButtonImage_Over")));
            this.btnIrisOut.ButtonImage_Region = null;
            resources.ApplyResources(this.btnIrisOut, "btnIrisOut");
            this.btnIrisOut.Name = "btnIrisOut";
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.ButtonImage = Teldalia.SharedResources.SharedResources.PTZ_Zoom_Out;
            this.btnZoomOut.ButtonImage_Click = null;
            this.btnZoomOut.ButtonImage_Disabled = null;
            this.btnZoomOut.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.ButtonImage_Over")));
            this.btnZoomOut.ButtonImage_Region = null;
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            // 
            // btnFocusIn
            // 
            this.btnFocusIn.ButtonImage = Teldalia.SharedResources.SharedResources.PTZ_Zoom_In;
            this.btnFocusIn.ButtonImage_Click = null;
            this.btnFocusIn.ButtonImage_Disabled = null;
            this.btnFocusIn.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnFocusIn.ButtonImage_Over")));
            this.btnFocusIn.ButtonImage_Region = null;
            resources.ApplyResources(this.btnFocusIn, "btnFocusIn");
            this.btnFocusIn.Name = "btnFocusIn";
            // 
            // btnIrisIn
            // 
            this.btnIrisIn.ButtonImage = Teldalia.SharedResources.SharedResources.PTZ_Zoom_In;
            this.btnIrisIn.ButtonImage_Click = null;
            this.btnIrisIn.ButtonImage_Disabled = null;
            this.btnIrisIn.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnIrisIn.ButtonImage_Over")));
            this.btnIrisIn.ButtonImage_Region = null;
            resources.ApplyResources(this.btnIrisIn, "btnIrisIn");
            this.btnIrisIn.Name = "btnIrisIn";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.ButtonImage = Teldalia.SharedResources.SharedResources.PTZ_Zoom_In;
            this.btnZoomIn.ButtonImage_Click = null;
            this.btnZoomIn.ButtonImage_Disabled = null;
            this.btnZoomIn.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.ButtonImage_Over")));
            this.btnZoomIn.ButtonImage_Region = null;
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            // 
            // ptzControlDial1
            // 
            this.ptzControlDial1.BackColor = System.Drawing.Color.Transparent;
            this.ptzControlDial1.BackgroundImage = Teldalia.SharedResources.SharedResources.PTZ_Dial;
            resources.ApplyResources(this.ptzControlDial1, "ptzControlDial1");
            this.ptzControlDial1.Name = "ptzControlDial1";
            // 
            // PTZControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(188)))), ((int)(((byte)(190)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ptzControlDial1);
            this.Name = "PTZControl";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreset.Properties)).EndInit();
            this.ResumeLayout(false);
        }



        private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Controls.PTZControl.PTZControlDial ptzControlDial1;
        private System.Windows.Forms.Panel panel1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnFocusOut;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnIrisOut;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnZoomOut;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnFocusIn;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnIrisIn;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnZoomIn;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset0;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset9;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset8;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset7;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset6;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset5;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset4;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset3;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPreset2;
        private DevExpress.XtraEditors.TextEdit txtPreset;
        private TeldaliaButton btnGoToPreset;
        private TeldaliaButton btnTour3;
        private TeldaliaButton btnTour2;
        private TeldaliaButton btnTour1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;

    }
}
