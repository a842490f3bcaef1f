using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.GridLayoutDesigner
{
    public partial class GridLayoutDesigner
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxLayoutImage = new System.Windows.Forms.PictureBox();
            this.panMatrixPosition = new System.Windows.Forms.Panel();
            this.spinMatrixSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtLayoutName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinished = new DevExpress.XtraEditors.SimpleButton();
            this.btnAutoName = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLayoutImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMatrixSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayoutName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(9, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(11, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "1.";
            // 
            // btnClear
            // 
            this.btnClear.Enabled = false;
            this.btnClear.Location = new System.Drawing.Point(67, 43);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(74, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Start Over";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pictureBoxLayoutImage
            // 
            this.pictureBoxLayoutImage.Location = new System.Drawing.Point(27, 139);
            this.pictureBoxLayoutImage.Name = "pictureBoxLayoutImage";
            this.pictureBoxLayoutImage.Size = new System.Drawing.Size(82, 62);
            this.pictureBoxLayoutImage.TabIndex = 3;
            this.pictureBoxLayoutImage.TabStop = false;
            // 
            // panMatrixPosition
            // 
            this.panMatrixPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panMatrixPosition.BackColor = System.Drawing.Color.LightGray;
            this.panMatrixPosition.Location = new System.Drawing.Point(210, 15);
            this.panMatrixPosition.Name = "panMatrixPosition";
            this.panMatrixPosition.Size = new System.Drawing.Size(785, 507);
            this.panMatrixPosition.TabIndex = 4;
            this.panMatrixPosition.Visible = false;
            // 
            // spinMatrixSize
            // 
            this.spinMatrixSize.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinMatrixSize.Location = new System.Drawing.Point(27, 45);
            this.spinMatrixSize.Name = "spinMatrixSize";
            this.spinMatrixSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMatrixSize.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinMatrixSize.Properties.IsFloatValue = false;
            this.spinMatrixSize.Properties.Mask.EditMask = "N00";
            this.spinMatrixSize.Properties.MaxValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.spinMatrixSize.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinMatrixSize.Size = new System.Drawing.Size(36, 20);
            this.spinMatrixSize.TabIndex = 0;
            this.spinMatrixSize.EditValueChanged += new System.EventHandler(this.spinMatrixSize_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Location = new System.Drawing.Point(9, 95);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(11, 16);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "2.";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(9, 228);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(11, 16);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "3.";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(27, 23);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(119, 16);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = " Select a layout size.";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(27, 95);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(182, 38);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Click and drag to combine tiles to create the desired layout.";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(26, 228);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(169, 38);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Enter a name for the layout.";
            // 
            // txtLayoutName
            // 
            this.txtLayoutName.Location = new System.Drawing.Point(26, 251);
            this.txtLayoutName.Name = "txtLayoutName";
            this.txtLayoutName.Size = new System.Drawing.Size(168, 20);
            this.txtLayoutName.TabIndex = 2;
            this.txtLayoutName.EditValueChanged += new System.EventHandler(this.txtLayoutName_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Location = new System.Drawing.Point(26, 322);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(143, 38);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "Click Finished.";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(9, 322);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(11, 16);
            this.labelControl8.TabIndex = 12;
            this.labelControl8.Text = "4.";
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(921, 533);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFinished
            // 
            this.btnFinished.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinished.Appearance.Options.UseFont = true;
            this.btnFinished.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinished.Enabled = false;
            this.btnFinished.Location = new System.Drawing.Point(841, 533);
            this.btnFinished.Name = "btnFinished";
            this.btnFinished.Size = new System.Drawing.Size(74, 23);
            this.btnFinished.TabIndex = 3;
            this.btnFinished.Text = "Finished";
            this.btnFinished.Click += new System.EventHandler(this.btnFinished_Click);
            // 
            // btnAutoName
            // 
            this.btnAutoName.Enabled = false;
            this.btnAutoName.Location = new System.Drawing.Point(26, 277);
            this.btnAutoName.Name = "btnAutoName";
            this.btnAutoName.Size = new System.Drawing.Size(74, 23);
            this.btnAutoName.TabIndex = 14;
            this.btnAutoName.Text = "Auto Name";
            this.btnAutoName.Click += new System.EventHandler(this.btnAutoName_Click);
            // 
            // GridLayoutDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAutoName);
            this.Controls.Add(this.btnFinished);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.txtLayoutName);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.spinMatrixSize);
            this.Controls.Add(this.panMatrixPosition);
            this.Controls.Add(this.pictureBoxLayoutImage);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.labelControl1);
            this.Name = "GridLayoutDesigner";
            this.Size = new System.Drawing.Size(1009, 566);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GridLayoutDesigner_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridLayoutDesigner_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridLayoutDesigner_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLayoutImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMatrixSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayoutName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private System.Windows.Forms.PictureBox pictureBoxLayoutImage;
        private System.Windows.Forms.Panel panMatrixPosition;
        private SpinEdit spinMatrixSize;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TextEdit txtLayoutName;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private SimpleButton btnCancel;
        private SimpleButton btnFinished;
        private SimpleButton btnAutoName;
    }
}
