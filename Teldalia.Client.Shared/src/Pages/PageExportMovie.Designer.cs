using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Export;

namespace Teldalia.Client.Shared.Pages
{
    partial class PageExportMovie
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panTop = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.tmeEnd = new DevExpress.XtraEditors.TimeEdit();
            this.tmeStart = new DevExpress.XtraEditors.TimeEdit();
            this.dteEnd = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.dteStart = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.cboCodecs = new DevExpress.XtraEditors.LookUpEdit();
            this.chkOpenFolder = new System.Windows.Forms.CheckBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.butEditFilePath = new DevExpress.XtraEditors.ButtonEdit();
            this.panDetail = new DevExpress.XtraEditors.PanelControl();
            this.subTitleBar1 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblQuality = new DevExpress.XtraEditors.LabelControl();
            this.trkQuality = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.lblWatermarkKey = new DevExpress.XtraEditors.LabelControl();
            this.txtWatermarkKey = new DevExpress.XtraEditors.TextEdit();
            this.chkWatermark = new DevExpress.XtraEditors.CheckEdit();
            this.sfdMovieFile = new System.Windows.Forms.SaveFileDialog();
            this.pageButtons1 = new PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.panTop)).BeginInit();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmeEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmeStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCodecs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butEditFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDetail)).BeginInit();
            this.panDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWatermarkKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWatermark.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panTop.Appearance.Options.UseFont = true;
            this.panTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panTop.Controls.Add(this.tipLabelControl1);
            this.panTop.Controls.Add(this.tmeEnd);
            this.panTop.Controls.Add(this.tmeStart);
            this.panTop.Controls.Add(this.dteEnd);
            this.panTop.Controls.Add(this.dteStart);
            this.panTop.Controls.Add(this.cboCodecs);
            this.panTop.Controls.Add(this.chkOpenFolder);
            this.panTop.Controls.Add(this.labelControl5);
            this.panTop.Controls.Add(this.labelControl4);
            this.panTop.Controls.Add(this.labelControl2);
            this.panTop.Controls.Add(this.labelControl1);
            this.panTop.Controls.Add(this.butEditFilePath);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(489, 190);
            this.panTop.TabIndex = 0;
            // 
            // tipLabelControl1
            // 
            this.tipLabelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.AutoMultiLine = true;
            this.tipLabelControl1.ForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.LabelText = "The more period is long, the more need long time for export.";
            this.tipLabelControl1.Location = new System.Drawing.Point(119, 119);
            this.tipLabelControl1.Name = "tipLabelControl1";
            this.tipLabelControl1.Size = new System.Drawing.Size(312, 29);
            this.tipLabelControl1.TabIndex = 11;
            // 
            // tmeEnd
            // 
            this.tmeEnd.EditValue = new System.DateTime(2008, 10, 16, 0, 0, 0, 0);
            this.tmeEnd.Location = new System.Drawing.Point(276, 92);
            this.tmeEnd.Name = "tmeEnd";
            this.tmeEnd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tmeEnd.Properties.Appearance.Options.UseFont = true;
            this.tmeEnd.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tmeEnd.Properties.AppearanceDisabled.Options.UseFont = true;
            this.tmeEnd.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tmeEnd.Properties.AppearanceFocused.Options.UseFont = true;
            this.tmeEnd.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tmeEnd.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.tmeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tmeEnd.Size = new System.Drawing.Size(137, 21);
            this.tmeEnd.TabIndex = 6;
            // 
            // tmeStart
            // 
            this.tmeStart.EditValue = new System.DateTime(2008, 10, 16, 0, 0, 0, 0);
            this.tmeStart.Location = new System.Drawing.Point(276, 65);
            this.tmeStart.Name = "tmeStart";
            this.tmeStart.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tmeStart.Properties.Appearance.Options.UseFont = true;
            this.tmeStart.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tmeStart.Properties.AppearanceDisabled.Options.UseFont = true;
            this.tmeStart.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tmeStart.Properties.AppearanceFocused.Options.UseFont = true;
            this.tmeStart.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tmeStart.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.tmeStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tmeStart.Size = new System.Drawing.Size(137, 21);
            this.tmeStart.TabIndex = 4;
            // 
            // dteEnd
            // 
            this.dteEnd.EditValue = null;
            this.dteEnd.Location = new System.Drawing.Point(119, 92);
            this.dteEnd.Name = "dteEnd";
            this.dteEnd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteEnd.Properties.Appearance.Options.UseFont = true;
            this.dteEnd.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteEnd.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteEnd.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteEnd.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteEnd.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteEnd.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteEnd.Properties.AppearanceDropDownHeaderHighlight.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteEnd.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteEnd.Properties.AppearanceDropDownHighlight.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteEnd.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteEnd.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteEnd.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteEnd.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteEnd.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEnd.Size = new System.Drawing.Size(151, 21);
            this.dteEnd.TabIndex = 5;
            // 
            // dteStart
            // 
            this.dteStart.EditValue = null;
            this.dteStart.Location = new System.Drawing.Point(119, 65);
            this.dteStart.Name = "dteStart";
            this.dteStart.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteStart.Properties.Appearance.Options.UseFont = true;
            this.dteStart.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteStart.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteStart.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteStart.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteStart.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteStart.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteStart.Properties.AppearanceDropDownHeaderHighlight.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteStart.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteStart.Properties.AppearanceDropDownHighlight.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteStart.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteStart.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteStart.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteStart.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dteStart.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteStart.Size = new System.Drawing.Size(151, 21);
            this.dteStart.TabIndex = 3;
            // 
            // cboCodecs
            // 
            this.cboCodecs.Location = new System.Drawing.Point(119, 31);
            this.cboCodecs.Name = "cboCodecs";
            this.cboCodecs.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboCodecs.Properties.Appearance.Options.UseFont = true;
            this.cboCodecs.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboCodecs.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboCodecs.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboCodecs.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboCodecs.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboCodecs.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboCodecs.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboCodecs.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboCodecs.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboCodecs.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboCodecs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCodecs.Properties.NullText = "";
            this.cboCodecs.Properties.ShowHeader = false;
            this.cboCodecs.Size = new System.Drawing.Size(294, 21);
            this.cboCodecs.TabIndex = 2;
            // 
            // chkOpenFolder
            // 
            this.chkOpenFolder.AutoSize = true;
            this.chkOpenFolder.Location = new System.Drawing.Point(118, 154);
            this.chkOpenFolder.Name = "chkOpenFolder";
            this.chkOpenFolder.Size = new System.Drawing.Size(154, 19);
            this.chkOpenFolder.TabIndex = 7;
            this.chkOpenFolder.Text = "After export, open folder";
            this.chkOpenFolder.UseVisualStyleBackColor = true;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(3, 95);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(110, 15);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "End Time : ";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(3, 68);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(110, 15);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Start Time : ";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(3, 34);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(110, 15);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Codec : ";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(110, 15);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "File Path : ";
            // 
            // butEditFilePath
            // 
            this.butEditFilePath.Location = new System.Drawing.Point(119, 3);
            this.butEditFilePath.Name = "butEditFilePath";
            this.butEditFilePath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditFilePath.Properties.Appearance.Options.UseFont = true;
            this.butEditFilePath.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditFilePath.Properties.AppearanceDisabled.Options.UseFont = true;
            this.butEditFilePath.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditFilePath.Properties.AppearanceFocused.Options.UseFont = true;
            this.butEditFilePath.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butEditFilePath.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject1.Options.UseFont = true;
            this.butEditFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "&Browse...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)), serializableAppearanceObject1, "Select export path")});
            this.butEditFilePath.Properties.ReadOnly = true;
            this.butEditFilePath.Size = new System.Drawing.Size(294, 22);
            this.butEditFilePath.TabIndex = 1;
            this.butEditFilePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.butEditFilePath_ButtonClick);
            // 
            // panDetail
            // 
            this.panDetail.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panDetail.Appearance.Options.UseFont = true;
            this.panDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panDetail.Controls.Add(this.subTitleBar1);
            this.panDetail.Controls.Add(this.labelControl3);
            this.panDetail.Controls.Add(this.lblQuality);
            this.panDetail.Controls.Add(this.trkQuality);
            this.panDetail.Controls.Add(this.lblWatermarkKey);
            this.panDetail.Controls.Add(this.txtWatermarkKey);
            this.panDetail.Controls.Add(this.chkWatermark);
            this.panDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDetail.Location = new System.Drawing.Point(0, 190);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(489, 162);
            this.panDetail.TabIndex = 1;
            // 
            // subTitleBar1
            // 
            this.subTitleBar1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.subTitleBar1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.subTitleBar1.Appearance.Options.UseBackColor = true;
            this.subTitleBar1.Appearance.Options.UseFont = true;
            this.subTitleBar1.Location = new System.Drawing.Point(3, 6);
            this.subTitleBar1.Name = "subTitleBar1";
            this.subTitleBar1.Size = new System.Drawing.Size(483, 32);
            this.subTitleBar1.TabIndex = 6;
            this.subTitleBar1.TabStop = false;
            this.subTitleBar1.Title = "[ Detail ]";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(3, 55);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(110, 15);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Use Watermark : ";
            // 
            // lblQuality
            // 
            this.lblQuality.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblQuality.Appearance.Options.UseFont = true;
            this.lblQuality.Appearance.Options.UseTextOptions = true;
            this.lblQuality.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuality.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQuality.Location = new System.Drawing.Point(3, 107);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(110, 15);
            this.lblQuality.TabIndex = 0;
            this.lblQuality.Text = "Quality : ";
            // 
            // trkQuality
            // 
            this.trkQuality.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.trkQuality.Appearance.Options.UseFont = true;
            this.trkQuality.CustomRangeText = "";
            this.trkQuality.Location = new System.Drawing.Point(119, 80);
            this.trkQuality.Maximum = 100;
            this.trkQuality.Minimum = 0;
            this.trkQuality.Name = "trkQuality";
            this.trkQuality.NameText = "labelControl1";
            this.trkQuality.Size = new System.Drawing.Size(294, 47);
            this.trkQuality.TabIndex = 2;
            this.trkQuality.UnitText = "";
            this.trkQuality.VisibleNameLabel = false;
            this.trkQuality.VisibleRangeLabel = true;
            this.trkQuality.VisibleUnitLabel = false;
            // 
            // lblWatermarkKey
            // 
            this.lblWatermarkKey.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWatermarkKey.Appearance.Options.UseFont = true;
            this.lblWatermarkKey.Appearance.Options.UseTextOptions = true;
            this.lblWatermarkKey.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWatermarkKey.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWatermarkKey.Enabled = false;
            this.lblWatermarkKey.Location = new System.Drawing.Point(142, 55);
            this.lblWatermarkKey.Name = "lblWatermarkKey";
            this.lblWatermarkKey.Size = new System.Drawing.Size(71, 15);
            this.lblWatermarkKey.TabIndex = 0;
            this.lblWatermarkKey.Text = "Key : ";
            // 
            // txtWatermarkKey
            // 
            this.txtWatermarkKey.Enabled = false;
            this.txtWatermarkKey.Location = new System.Drawing.Point(219, 52);
            this.txtWatermarkKey.Name = "txtWatermarkKey";
            this.txtWatermarkKey.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtWatermarkKey.Properties.Appearance.Options.UseFont = true;
            this.txtWatermarkKey.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtWatermarkKey.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtWatermarkKey.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtWatermarkKey.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtWatermarkKey.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtWatermarkKey.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtWatermarkKey.Properties.MaxLength = 10;
            this.txtWatermarkKey.Size = new System.Drawing.Size(194, 21);
            this.txtWatermarkKey.TabIndex = 1;
            this.txtWatermarkKey.ToolTip = "Enter key for watermark";
            // 
            // chkWatermark
            // 
            this.chkWatermark.EditValue = true;
            this.chkWatermark.Location = new System.Drawing.Point(116, 54);
            this.chkWatermark.Name = "chkWatermark";
            this.chkWatermark.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWatermark.Properties.Appearance.Options.UseFont = true;
            this.chkWatermark.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWatermark.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkWatermark.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWatermark.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkWatermark.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWatermark.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkWatermark.Properties.Caption = "";
            this.chkWatermark.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.chkWatermark.Size = new System.Drawing.Size(20, 20);
            this.chkWatermark.TabIndex = 0;
            this.chkWatermark.CheckedChanged += new System.EventHandler(this.chkWatermark_CheckedChanged);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageButtons1.Location = new System.Drawing.Point(0, 352);
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = PageButtonsType.OKCancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.Size = new System.Drawing.Size(489, 37);
            this.pageButtons1.TabIndex = 2;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageExportMovie
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.panTop);
            this.Name = "PageExportMovie";
            this.Size = new System.Drawing.Size(489, 389);
            ((System.ComponentModel.ISupportInitialize)(this.panTop)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmeEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmeStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCodecs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butEditFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDetail)).EndInit();
            this.panDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtWatermarkKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWatermark.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panTop;
        private DevExpress.XtraEditors.LookUpEdit cboCodecs;
        private System.Windows.Forms.CheckBox chkOpenFolder;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit butEditFilePath;
        private PageButtons pageButtons1;
        private DevExpress.XtraEditors.PanelControl panDetail;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblQuality;
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkQuality;
        private DevExpress.XtraEditors.LabelControl lblWatermarkKey;
        private DevExpress.XtraEditors.TextEdit txtWatermarkKey;
        private DevExpress.XtraEditors.CheckEdit chkWatermark;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        private DevExpress.XtraEditors.TimeEdit tmeEnd;
        private DevExpress.XtraEditors.TimeEdit tmeStart;
        private DevExpress.XtraEditors.DateEdit dteEnd;
        private DevExpress.XtraEditors.DateEdit dteStart;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.SaveFileDialog sfdMovieFile;
    }
}
