namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageScheduleStandard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageScheduleStandard));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.teldaliaGroupBox2 = new global::Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.tableLayoutPanel1 = new global::Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.picEnabledColor = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.picDisabledColor = new System.Windows.Forms.PictureBox();
            this.scheduleViewControl1 = new global::Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleViewControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.teldaliaGroupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnabledColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisabledColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaGroupBox2
            // 
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox2.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = global::Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox2.BorderColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox2.BorderThickness = 1F;
            this.teldaliaGroupBox2.Controls.Add(this.tableLayoutPanel1);
            this.teldaliaGroupBox2.Controls.Add(this.scheduleViewControl1);
            this.teldaliaGroupBox2.Controls.Add(this.pictureEdit1);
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
            this.teldaliaGroupBox2.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox2.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.picEnabledColor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.picDisabledColor, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // picEnabledColor
            // 
            this.picEnabledColor.BackColor = System.Drawing.Color.DodgerBlue;
            this.picEnabledColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picEnabledColor, "picEnabledColor");
            this.picEnabledColor.Name = "picEnabledColor";
            this.picEnabledColor.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // picDisabledColor
            // 
            this.picDisabledColor.BackColor = System.Drawing.Color.Transparent;
            this.picDisabledColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picDisabledColor, "picDisabledColor");
            this.picDisabledColor.Name = "picDisabledColor";
            this.picDisabledColor.TabStop = false;
            // 
            // scheduleViewControl1
            // 
            resources.ApplyResources(this.scheduleViewControl1, "scheduleViewControl1");
            this.scheduleViewControl1.BackColor = System.Drawing.Color.Transparent;
            this.scheduleViewControl1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.scheduleViewControl1.BorderSize = 1;
            this.scheduleViewControl1.ColHeaderHeight = 45;
            this.scheduleViewControl1.ColumnHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.scheduleViewControl1.FixedColHeader = true;
            this.scheduleViewControl1.FixedRowHeader = true;
            this.scheduleViewControl1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.scheduleViewControl1.HourType = global::Teldalia.Client.Shared.Controls.ScheduleViewControl.HourType.Hour24;
            this.scheduleViewControl1.ImageForCustomTime = null;
            this.scheduleViewControl1.MouseLButtonType = global::Teldalia.Client.Shared.Controls.ScheduleViewControl.SelectionType.Selection;
            this.scheduleViewControl1.MouseMButtonType = global::Teldalia.Client.Shared.Controls.ScheduleViewControl.SelectionType.None;
            this.scheduleViewControl1.MouseRButtonType = global::Teldalia.Client.Shared.Controls.ScheduleViewControl.SelectionType.Unselection;
            this.scheduleViewControl1.Name = "scheduleViewControl1";
            this.scheduleViewControl1.NormalInnerCellBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.scheduleViewControl1.OutSpaceSize = 1;
            this.scheduleViewControl1.RowHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.scheduleViewControl1.RowHeaderWidth = 150;
            this.scheduleViewControl1.ScheduleViewType = global::Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleViewType.Weekly;
            this.scheduleViewControl1.SelectInnerCellBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(138)))), ((int)(((byte)(9)))));
            this.scheduleViewControl1.SelectInnerCellCustomColor = System.Drawing.Color.Gold;
            this.scheduleViewControl1.SelectionColor = System.Drawing.Color.Blue;
            this.scheduleViewControl1.ShowTimeGuidLine = true;
            this.scheduleViewControl1.TabStop = false;
            this.scheduleViewControl1.Texts.AM = resources.GetString("scheduleViewControl1.Texts.AM");
            this.scheduleViewControl1.Texts.Day = resources.GetString("scheduleViewControl1.Texts.Day");
            this.scheduleViewControl1.Texts.DayAfter = resources.GetString("scheduleViewControl1.Texts.DayAfter");
            this.scheduleViewControl1.Texts.Friday = resources.GetString("scheduleViewControl1.Texts.Friday");
            this.scheduleViewControl1.Texts.Monday = resources.GetString("scheduleViewControl1.Texts.Monday");
            this.scheduleViewControl1.Texts.PM = resources.GetString("scheduleViewControl1.Texts.PM");
            this.scheduleViewControl1.Texts.Saturday = resources.GetString("scheduleViewControl1.Texts.Saturday");
            this.scheduleViewControl1.Texts.Sunday = resources.GetString("scheduleViewControl1.Texts.Sunday");
            this.scheduleViewControl1.Texts.Thursday = resources.GetString("scheduleViewControl1.Texts.Thursday");
            this.scheduleViewControl1.Texts.Tuesday = resources.GetString("scheduleViewControl1.Texts.Tuesday");
            this.scheduleViewControl1.Texts.Wednesday = resources.GetString("scheduleViewControl1.Texts.Wednesday");
            this.scheduleViewControl1.TimeGuidLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(146)))), ((int)(((byte)(146)))));
            this.scheduleViewControl1.TimeInterval = global::Teldalia.Client.Shared.Controls.ScheduleViewControl.TimeIntervals.Hour;
            this.scheduleViewControl1.UnselectionColor = System.Drawing.Color.Orange;
            this.scheduleViewControl1.ViewFont = new System.Drawing.Font("Tahoma", 8F);
            this.scheduleViewControl1.ScheduleItemChanged += new global::Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleItemChangedHandler(this.scheduleViewControl1_ScheduleItemChanged);
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.EditValue = global::Teldalia.SharedResources.SharedResources.TimeLine_Background;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // 
            // PageScheduleStandard
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.teldaliaGroupBox2);
            this.Name = "PageScheduleStandard";
            resources.ApplyResources(this, "$this");
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnabledColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisabledColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private global::Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox2;
        private global::Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleViewControl scheduleViewControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.PictureBox picEnabledColor;
        private System.Windows.Forms.PictureBox picDisabledColor;
        private global::Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
    }
}
