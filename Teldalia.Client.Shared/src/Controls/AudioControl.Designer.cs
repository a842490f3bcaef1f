namespace Teldalia.Client.Shared.Controls
{
    partial class AudioControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    BeforeDisposeComponents(disposing);
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }));
                return;
            }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioControl));
            this.listenSliderControl = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.btnPushToListen = new TeldaliaButton();
            this.btnPushToTalk = new TeldaliaButton();
            this.panelRelay = new System.Windows.Forms.Panel();
            this.btnPushToRelay = new TeldaliaButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.teldaliaTreeList1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.panelRelay.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listenSliderControl
            // 
            this.listenSliderControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listenSliderControl.BackColor = System.Drawing.Color.Transparent;
            this.listenSliderControl.BarInnerColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.listenSliderControl.BarOuterColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.listenSliderControl.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.listenSliderControl.ElapseBaseValue = 0;
            this.listenSliderControl.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.listenSliderControl.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.listenSliderControl.LargeChange = 5u;
            this.listenSliderControl.Location = new System.Drawing.Point(3, 9);
            this.listenSliderControl.Name = "listenSliderControl";
            this.listenSliderControl.Size = new System.Drawing.Size(81, 13);
            this.listenSliderControl.SmallChange = 1u;
            this.toolTipController1.SetSuperTip(this.listenSliderControl, null);
            this.listenSliderControl.TabIndex = 2;
            this.listenSliderControl.Text = "teldaliaSliderControl1";
            this.listenSliderControl.ThumbInnerColor = System.Drawing.Color.Gainsboro;
            this.listenSliderControl.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.listenSliderControl.ThumbPenColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.listenSliderControl.ThumbRoundRectSize = new System.Drawing.Size(3, 3);
            this.listenSliderControl.ThumbSize = 5;
            this.listenSliderControl.ValueChanged += new System.EventHandler(this.listenSliderControl_ValueChanged);
            // 
            // btnPushToListen
            // 
            this.btnPushToListen.ButtonImage = Teldalia.SharedResources.SharedResources.Volume_Normal_icon;
            this.btnPushToListen.ButtonImage_Click = Teldalia.SharedResources.SharedResources.Volume_Normal_Red_icon;
            this.btnPushToListen.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.Volume_Disabled_icon;
            this.btnPushToListen.ButtonImage_Over = Teldalia.SharedResources.SharedResources.Volume_Pressed_icon;
            this.btnPushToListen.ButtonImage_Region = null;
            this.btnPushToListen.ButtonType = TeldaliaButtonTypeEnum.Check;
            this.btnPushToListen.Location = new System.Drawing.Point(33, 3);
            this.btnPushToListen.Name = "btnPushToListen";
            this.btnPushToListen.Size = new System.Drawing.Size(25, 25);
            this.btnPushToListen.TabIndex = 1;
            this.btnPushToListen.TextPosition = new System.Drawing.Point(0, 0);
            this.btnPushToListen.Click += new System.EventHandler(this.btnPushToListen_Click);
            // 
            // btnPushToTalk
            // 
            this.btnPushToTalk.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPushToTalk.Appearance.Options.UseForeColor = true;
            this.btnPushToTalk.ButtonImage = Teldalia.SharedResources.SharedResources.Microphone_Hot_icon;
            this.btnPushToTalk.ButtonImage_Click = Teldalia.SharedResources.SharedResources.Microphone_Normal_Red_icon;
            this.btnPushToTalk.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.Microphone_Disabled_icon;
            this.btnPushToTalk.ButtonImage_Over = Teldalia.SharedResources.SharedResources.Microphone_Pressed_icon;
            this.btnPushToTalk.ButtonImage_Region = null;
            this.btnPushToTalk.ButtonType = TeldaliaButtonTypeEnum.Check;
            this.btnPushToTalk.Location = new System.Drawing.Point(3, 3);
            this.btnPushToTalk.Name = "btnPushToTalk";
            this.btnPushToTalk.Size = new System.Drawing.Size(25, 25);
            this.btnPushToTalk.TabIndex = 0;
            this.btnPushToTalk.TextPosition = new System.Drawing.Point(0, 0);
            this.btnPushToTalk.Click += new System.EventHandler(this.btnPushToTalk_Click);
            // 
            // panelRelay
            // 
            this.panelRelay.Controls.Add(this.btnPushToRelay);
            this.panelRelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRelay.Location = new System.Drawing.Point(60, 0);
            this.panelRelay.Margin = new System.Windows.Forms.Padding(0);
            this.panelRelay.Name = "panelRelay";
            this.panelRelay.Size = new System.Drawing.Size(30, 33);
            this.toolTipController1.SetSuperTip(this.panelRelay, null);
            this.panelRelay.TabIndex = 103;
            // 
            // btnPushToRelay
            // 
            this.btnPushToRelay.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPushToRelay.ButtonImage")));
            this.btnPushToRelay.ButtonImage_Click = ((System.Drawing.Image)(resources.GetObject("btnPushToRelay.ButtonImage_Click")));
            this.btnPushToRelay.ButtonImage_Disabled = ((System.Drawing.Image)(resources.GetObject("btnPushToRelay.ButtonImage_Disabled")));
            this.btnPushToRelay.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("btnPushToRelay.ButtonImage_Over")));
            this.btnPushToRelay.ButtonImage_Region = null;
            this.btnPushToRelay.ButtonType = TeldaliaButtonTypeEnum.Check;
            this.btnPushToRelay.Location = new System.Drawing.Point(3, 4);
            this.btnPushToRelay.Name = "btnPushToRelay";
            this.btnPushToRelay.Size = new System.Drawing.Size(25, 25);
            this.btnPushToRelay.TabIndex = 2;
            this.btnPushToRelay.TextPosition = new System.Drawing.Point(0, 0);
            this.btnPushToRelay.CheckedChanged += new System.EventHandler(this.btnPushToRelay_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listenSliderControl);
            this.panel2.Controls.Add(this.popupContainerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(90, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(87, 33);
            this.toolTipController1.SetSuperTip(this.panel2, null);
            this.panel2.TabIndex = 103;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.teldaliaTreeList1);
            this.popupContainerControl1.Location = new System.Drawing.Point(3, 60);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(138, 54);
            this.toolTipController1.SetSuperTip(this.popupContainerControl1, null);
            this.popupContainerControl1.TabIndex = 104;
            // 
            // teldaliaTreeList1
            // 
            this.teldaliaTreeList1.AllowCopyByDragDrop = false;
            this.teldaliaTreeList1.CheckboxColumn = null;
            this.teldaliaTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teldaliaTreeList1.Location = new System.Drawing.Point(0, 0);
            this.teldaliaTreeList1.Name = "teldaliaTreeList1";
            this.teldaliaTreeList1.OptionsView.ShowRoot = false;
            this.teldaliaTreeList1.PopupHandler = null;
            this.teldaliaTreeList1.ReadOnly = true;
            this.teldaliaTreeList1.Size = new System.Drawing.Size(138, 54);
            this.teldaliaTreeList1.TabIndex = 0;
            this.teldaliaTreeList1.UseCustomCellDrawing = false;
            this.teldaliaTreeList1.UseDefaultImage = true;
            this.teldaliaTreeList1.UsePreFocus = false;
            this.teldaliaTreeList1.Click += new System.EventHandler(this.teldaliaTreeList1_Click);
            // 
            // popupContainerEdit
            // 
            this.popupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.popupContainerEdit.Location = new System.Drawing.Point(180, 5);
            this.popupContainerEdit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.popupContainerEdit.Name = "popupContainerEdit";
            this.popupContainerEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.popupContainerEdit.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.popupContainerEdit.Properties.Appearance.Options.UseBackColor = true;
            this.popupContainerEdit.Properties.Appearance.Options.UseForeColor = true;
            this.popupContainerEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.popupContainerEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.popupContainerEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit.Size = new System.Drawing.Size(124, 21);
            this.popupContainerEdit.TabIndex = 100;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.Controls.Add(this.panelRelay, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPushToTalk, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPushToListen, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.popupContainerEdit, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(307, 33);
            this.toolTipController1.SetSuperTip(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.TabIndex = 103;
            // 
            // toolTipController1
            // 
            this.toolTipController1.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            // 
            // AudioControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AudioControl";
            this.Size = new System.Drawing.Size(307, 33);
            this.toolTipController1.SetSuperTip(this, null);
            this.panelRelay.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TeldaliaButton btnPushToTalk;
        private TeldaliaButton btnPushToListen;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl listenSliderControl;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.Panel panelRelay;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList teldaliaTreeList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TeldaliaButton btnPushToRelay;
    }
}
