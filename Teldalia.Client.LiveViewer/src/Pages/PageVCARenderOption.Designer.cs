namespace Teldalia.Client.LiveViewer.Pages
{
    partial class PageVCARenderOption
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageVCARenderOption));
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkObjectArea = new DevExpress.XtraEditors.CheckEdit();
            this.chkObjectClassification = new DevExpress.XtraEditors.CheckEdit();
            this.chkObjectHeight = new DevExpress.XtraEditors.CheckEdit();
            this.chkObjectSpeed = new DevExpress.XtraEditors.CheckEdit();
            this.chkObjectMasking = new DevExpress.XtraEditors.CheckEdit();
            this.chkObjectColorSignature = new DevExpress.XtraEditors.CheckEdit();
            this.chkCounters = new DevExpress.XtraEditors.CheckEdit();
            this.chkZones = new DevExpress.XtraEditors.CheckEdit();
            this.chkNonAlarmedObject = new DevExpress.XtraEditors.CheckEdit();
            this.chkObjectMultipleColor = new DevExpress.XtraEditors.CheckEdit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectClassification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectMasking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectColorSignature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCounters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZones.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNonAlarmedObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectMultipleColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageButtons1.Appearance.GradientMode")));
            this.pageButtons1.Appearance.Image = null;
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkObjectArea, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkObjectClassification, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkObjectHeight, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkObjectSpeed, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkObjectMasking, 0, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkObjectColorSignature, 0, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkCounters, 1, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkZones, 1, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkNonAlarmedObject, 1, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkObjectMultipleColor, 1, 4);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // chkObjectArea
            // 
            resources.ApplyResources(this.chkObjectArea, "chkObjectArea");
            this.chkObjectArea.BackgroundImage = null;
            this.chkObjectArea.Name = "chkObjectArea";
            this.chkObjectArea.Properties.AccessibleDescription = null;
            this.chkObjectArea.Properties.AccessibleName = null;
            this.chkObjectArea.Properties.AutoHeight = ((bool)(resources.GetObject("chkObjectArea.Properties.AutoHeight")));
            this.chkObjectArea.Properties.Caption = resources.GetString("chkObjectArea.Properties.Caption");
            this.chkObjectArea.Properties.DisplayValueChecked = resources.GetString("chkObjectArea.Properties.DisplayValueChecked");
            this.chkObjectArea.Properties.DisplayValueGrayed = resources.GetString("chkObjectArea.Properties.DisplayValueGrayed");
            this.chkObjectArea.Properties.DisplayValueUnchecked = resources.GetString("chkObjectArea.Properties.DisplayValueUnchecked");
            // 
            // chkObjectClassification
            // 
            resources.ApplyResources(this.chkObjectClassification, "chkObjectClassification");
            this.chkObjectClassification.BackgroundImage = null;
            this.chkObjectClassification.Name = "chkObjectClassification";
            this.chkObjectClassification.Properties.AccessibleDescription = null;
            this.chkObjectClassification.Properties.AccessibleName = null;
            this.chkObjectClassification.Properties.AutoHeight = ((bool)(resources.GetObject("chkObjectClassification.Properties.AutoHeight")));
            this.chkObjectClassification.Properties.Caption = resources.GetString("chkObjectClassification.Properties.Caption");
            this.chkObjectClassification.Properties.DisplayValueChecked = resources.GetString("chkObjectClassification.Properties.DisplayValueChecked");
            this.chkObjectClassification.Properties.DisplayValueGrayed = resources.GetString("chkObjectClassification.Properties.DisplayValueGrayed");
            this.chkObjectClassification.Properties.DisplayValueUnchecked = resources.GetString("chkObjectClassification.Properties.DisplayValueUnchecked");
            // 
            // chkObjectHeight
            // 
            resources.ApplyResources(this.chkObjectHeight, "chkObjectHeight");
            this.chkObjectHeight.BackgroundImage = null;
            this.chkObjectHeight.Name = "chkObjectHeight";
            this.chkObjectHeight.Properties.AccessibleDescription = null;
            this.chkObjectHeight.Properties.AccessibleName = null;
            this.chkObjectHeight.Properties.AutoHeight = ((bool)(resources.GetObject("chkObjectHeight.Properties.AutoHeight")));
            this.chkObjectHeight.Properties.Caption = resources.GetString("chkObjectHeight.Properties.Caption");
            this.chkObjectHeight.Properties.DisplayValueChecked = resources.GetString("chkObjectHeight.Properties.DisplayValueChecked");
            this.chkObjectHeight.Properties.DisplayValueGrayed = resources.GetString("chkObjectHeight.Properties.DisplayValueGrayed");
            this.chkObjectHeight.Properties.DisplayValueUnchecked = resources.GetString("chkObjectHeight.Properties.DisplayValueUnchecked");
            // 
            // chkObjectSpeed
            // 
            resources.ApplyResources(this.chkObjectSpeed, "chkObjectSpeed");
            this.chkObjectSpeed.BackgroundImage = null;
            this.chkObjectSpeed.Name = "chkObjectSpeed";
            this.chkObjectSpeed.Properties.AccessibleDescription = null;
            this.chkObjectSpeed.Properties.AccessibleName = null;
            this.chkObjectSpeed.Properties.AutoHeight = ((bool)(resources.GetObject("chkObjectSpeed.Properties.AutoHeight")));
            this.chkObjectSpeed.Properties.Caption = resources.GetString("chkObjectSpeed.Properties.Caption");
            this.chkObjectSpeed.Properties.DisplayValueChecked = resources.GetString("chkObjectSpeed.Properties.DisplayValueChecked");
            this.chkObjectSpeed.Properties.DisplayValueGrayed = resources.GetString("chkObjectSpeed.Properties.DisplayValueGrayed");
            this.chkObjectSpeed.Properties.DisplayValueUnchecked = resources.GetString("chkObjectSpeed.Properties.DisplayValueUnchecked");
            // 
            // chkObjectMasking
            // 
            resources.ApplyResources(this.chkObjectMasking, "chkObjectMasking");
            this.chkObjectMasking.BackgroundImage = null;
            this.chkObjectMasking.Name = "chkObjectMasking";
            this.chkObjectMasking.Properties.AccessibleDescription = null;
            this.chkObjectMasking.Properties.AccessibleName = null;
            this.chkObjectMasking.Properties.AutoHeight = ((bool)(resources.GetObject("chkObjectMasking.Properties.AutoHeight")));
            this.chkObjectMasking.Properties.Caption = resources.GetString("chkObjectMasking.Properties.Caption");
            this.chkObjectMasking.Properties.DisplayValueChecked = resources.GetString("chkObjectMasking.Properties.DisplayValueChecked");
            this.chkObjectMasking.Properties.DisplayValueGrayed = resources.GetString("chkObjectMasking.Properties.DisplayValueGrayed");
            this.chkObjectMasking.Properties.DisplayValueUnchecked = resources.GetString("chkObjectMasking.Properties.DisplayValueUnchecked");
            // 
            // chkObjectColorSignature
            // 
            resources.ApplyResources(this.chkObjectColorSignature, "chkObjectColorSignature");
            this.chkObjectColorSignature.BackgroundImage = null;
            this.chkObjectColorSignature.Name = "chkObjectColorSignature";
            this.chkObjectColorSignature.Properties.AccessibleDescription = null;
            this.chkObjectColorSignature.Properties.AccessibleName = null;
            this.chkObjectColorSignature.Properties.AutoHeight = ((bool)(resources.GetObject("chkObjectColorSignature.Properties.AutoHeight")));
            this.chkObjectColorSignature.Properties.Caption = resources.GetString("chkObjectColorSignature.Properties.Caption");
            this.chkObjectColorSignature.Properties.DisplayValueChecked = resources.GetString("chkObjectColorSignature.Properties.DisplayValueChecked");
            this.chkObjectColorSignature.Properties.DisplayValueGrayed = resources.GetString("chkObjectColorSignature.Properties.DisplayValueGrayed");
            this.chkObjectColorSignature.Properties.DisplayValueUnchecked = resources.GetString("chkObjectColorSignature.Properties.DisplayValueUnchecked");
            // 
            // chkCounters
            // 
            resources.ApplyResources(this.chkCounters, "chkCounters");
            this.chkCounters.BackgroundImage = null;
            this.chkCounters.Name = "chkCounters";
            this.chkCounters.Properties.AccessibleDescription = null;
            this.chkCounters.Properties.AccessibleName = null;
            this.chkCounters.Properties.AutoHeight = ((bool)(resources.GetObject("chkCounters.Properties.AutoHeight")));
            this.chkCounters.Properties.Caption = resources.GetString("chkCounters.Properties.Caption");
            this.chkCounters.Properties.DisplayValueChecked = resources.GetString("chkCounters.Properties.DisplayValueChecked");
            this.chkCounters.Properties.DisplayValueGrayed = resources.GetString("chkCounters.Properties.DisplayValueGrayed");
            this.chkCounters.Properties.DisplayValueUnchecked = resources.GetString("chkCounters.Properties.DisplayValueUnchecked");
            // 
            // chkZones
            // 
            resources.ApplyResources(this.chkZones, "chkZones");
            this.chkZones.BackgroundImage = null;
            this.chkZones.Name = "chkZones";
            this.chkZones.Properties.AccessibleDescription = null;
            this.chkZones.Properties.AccessibleName = null;
            this.chkZones.Properties.AutoHeight = ((bool)(resources.GetObject("chkZones.Properties.AutoHeight")));
            this.chkZones.Properties.Caption = resources.GetString("chkZones.Properties.Caption");
            this.chkZones.Properties.DisplayValueChecked = resources.GetString("chkZones.Properties.DisplayValueChecked");
            this.chkZones.Properties.DisplayValueGrayed = resources.GetString("chkZones.Properties.DisplayValueGrayed");
            this.chkZones.Properties.DisplayValueUnchecked = resources.GetString("chkZones.Properties.DisplayValueUnchecked");
            // 
            // chkNonAlarmedObject
            // 
            resources.ApplyResources(this.chkNonAlarmedObject, "chkNonAlarmedObject");
            this.chkNonAlarmedObject.BackgroundImage = null;
            this.chkNonAlarmedObject.Name = "chkNonAlarmedObject";
            this.chkNonAlarmedObject.Properties.AccessibleDescription = null;
            this.chkNonAlarmedObject.Properties.AccessibleName = null;
            this.chkNonAlarmedObject.Properties.AutoHeight = ((bool)(resources.GetObject("chkNonAlarmedObject.Properties.AutoHeight")));
            this.chkNonAlarmedObject.Properties.Caption = resources.GetString("chkNonAlarmedObject.Properties.Caption");
            this.chkNonAlarmedObject.Properties.DisplayValueChecked = resources.GetString("chkNonAlarmedObject.Properties.DisplayValueChecked");
            this.chkNonAlarmedObject.Properties.DisplayValueGrayed = resources.GetString("chkNonAlarmedObject.Properties.DisplayValueGrayed");
            this.chkNonAlarmedObject.Properties.DisplayValueUnchecked = resources.GetString("chkNonAlarmedObject.Properties.DisplayValueUnchecked");
            // 
            // chkObjectMultipleColor
            // 
            resources.ApplyResources(this.chkObjectMultipleColor, "chkObjectMultipleColor");
            this.chkObjectMultipleColor.BackgroundImage = null;
            this.chkObjectMultipleColor.Name = "chkObjectMultipleColor";
            this.chkObjectMultipleColor.Properties.AccessibleDescription = null;
            this.chkObjectMultipleColor.Properties.AccessibleName = null;
            this.chkObjectMultipleColor.Properties.AutoHeight = ((bool)(resources.GetObject("chkObjectMultipleColor.Properties.AutoHeight")));
            this.chkObjectMultipleColor.Properties.Caption = resources.GetString("chkObjectMultipleColor.Properties.Caption");
            this.chkObjectMultipleColor.Properties.DisplayValueChecked = resources.GetString("chkObjectMultipleColor.Properties.DisplayValueChecked");
            this.chkObjectMultipleColor.Properties.DisplayValueGrayed = resources.GetString("chkObjectMultipleColor.Properties.DisplayValueGrayed");
            this.chkObjectMultipleColor.Properties.DisplayValueUnchecked = resources.GetString("chkObjectMultipleColor.Properties.DisplayValueUnchecked");
            // 
            // PageVCARenderOption
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.DoubleBuffered = true;
            this.Name = "PageVCARenderOption";
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectClassification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectMasking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectColorSignature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCounters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNonAlarmedObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkObjectMultipleColor.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkObjectArea;
        private DevExpress.XtraEditors.CheckEdit chkObjectClassification;
        private DevExpress.XtraEditors.CheckEdit chkObjectHeight;
        private DevExpress.XtraEditors.CheckEdit chkObjectSpeed;
        private DevExpress.XtraEditors.CheckEdit chkObjectMasking;
        private DevExpress.XtraEditors.CheckEdit chkObjectColorSignature;
        private DevExpress.XtraEditors.CheckEdit chkCounters;
        private DevExpress.XtraEditors.CheckEdit chkZones;
        private DevExpress.XtraEditors.CheckEdit chkNonAlarmedObject;
        private DevExpress.XtraEditors.CheckEdit chkObjectMultipleColor;
    }
}
