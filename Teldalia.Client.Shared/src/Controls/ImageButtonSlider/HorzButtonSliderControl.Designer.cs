namespace Teldalia.Client.Shared.Controls.ImageButtonSlider
{
    partial class HorzButtonSliderControl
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
            this.tableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.imageButtonSlider1 = new ImageButtonSlider();
            this.butPrevious = new TeldaliaButton();
            this.butNext = new TeldaliaButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Controls.Add(this.imageButtonSlider1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.butPrevious, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.butNext, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(241, 35);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // imageButtonSlider1
            // 
            this.imageButtonSlider1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.imageButtonSlider1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageButtonSlider1.ButtonImage = null;
            this.imageButtonSlider1.ButtonImage_Click = null;
            this.imageButtonSlider1.ButtonImage_Disabled = null;
            this.imageButtonSlider1.ButtonImage_Over = null;
            this.imageButtonSlider1.ButtonImageHeight = 23;
            this.imageButtonSlider1.ButtonImageWidth = 23;
            this.imageButtonSlider1.ButtonMargin = new System.Windows.Forms.Padding(3);
            this.imageButtonSlider1.Location = new System.Drawing.Point(19, 3);
            this.imageButtonSlider1.Name = "imageButtonSlider1";
            this.imageButtonSlider1.Padding = new System.Windows.Forms.Padding(3);
            this.imageButtonSlider1.Size = new System.Drawing.Size(203, 29);
            this.imageButtonSlider1.TabIndex = 0;
            this.imageButtonSlider1.VisibleButtonCount = 7;
            this.imageButtonSlider1.BeforeDrawButton += new DrawButtonEventHandler(this.imageButtonSlider1_BeforeDrawButton);
            this.imageButtonSlider1.CheckedItemChanged += new System.EventHandler(this.imageButtonSlider1_CheckedItemChanged);
            this.imageButtonSlider1.BeforeShowToolTip += new ShowToolTipEventHandler(this.imageButtonSlider1_BeforeShowToolTip);
            this.imageButtonSlider1.ButtonClick += new ButtonClickEventHandler(this.imageButtonSlider1_ButtonClick);
            // 
            // butPrevious
            // 
            this.butPrevious.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.butPrevious.Appearance.Options.UseFont = true;
            this.butPrevious.AutoSizeToImage = false;
            this.butPrevious.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Left;
            this.butPrevious.ButtonImage_Click = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Left_Over;
            this.butPrevious.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Left_Disabled;
            this.butPrevious.ButtonImage_Over = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Left_Over;
            this.butPrevious.ButtonImage_Region = null;
            this.butPrevious.Location = new System.Drawing.Point(3, 10);
            this.butPrevious.Name = "butPrevious";
            this.butPrevious.Size = new System.Drawing.Size(10, 15);
            this.butPrevious.TabIndex = 1;
            this.butPrevious.Text = "teldaliaButton1";
            this.butPrevious.TextPosition = new System.Drawing.Point(0, 0);
            this.butPrevious.Click += new System.EventHandler(this.butPrevious_Click);
            // 
            // butNext
            // 
            this.butNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.butNext.Appearance.Options.UseFont = true;
            this.butNext.AutoSizeToImage = false;
            this.butNext.ButtonImage = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Right;
            this.butNext.ButtonImage_Click = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Right_Over;
            this.butNext.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Right_Disabled;
            this.butNext.ButtonImage_Over = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Right_Over;
            this.butNext.ButtonImage_Region = null;
            this.butNext.Location = new System.Drawing.Point(228, 10);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(10, 15);
            this.butNext.TabIndex = 1;
            this.butNext.Text = "teldaliaButton1";
            this.butNext.TextPosition = new System.Drawing.Point(0, 0);
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // HorzButtonSliderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HorzButtonSliderControl";
            this.Size = new System.Drawing.Size(241, 35);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private ImageButtonSlider imageButtonSlider1;
        private TeldaliaButton butPrevious;
        private TeldaliaButton butNext;
    }
}
