namespace Teldalia.Client.LiveViewer.Pages
{
    partial class PageAudioControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAudioControl));
            this.popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.teldaliaTreeList1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listenSliderControl = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.btnPushToListen = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.btnPushToTalk = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupContainerEdit
            // 
            resources.ApplyResources(this.popupContainerEdit, "popupContainerEdit");
            this.popupContainerEdit.Name = "popupContainerEdit";
            this.popupContainerEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEdit.Properties.Appearance.BackColor")));
            this.popupContainerEdit.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEdit.Properties.Appearance.ForeColor")));
            this.popupContainerEdit.Properties.Appearance.Options.UseBackColor = true;
            this.popupContainerEdit.Properties.Appearance.Options.UseForeColor = true;
            this.popupContainerEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.popupContainerEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.popupContainerEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEdit.Properties.Buttons"))))});
            this.popupContainerEdit.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit_QueryPopUp);
            this.popupContainerEdit.TextChanged += new System.EventHandler(this.popupContainerEdit_TextChanged);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.teldaliaTreeList1);
            resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // teldaliaTreeList1
            // 
            this.teldaliaTreeList1.AllowCopyByDragDrop = false;
            this.teldaliaTreeList1.CheckboxColumn = null;
            this.teldaliaTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.teldaliaTreeList1, "teldaliaTreeList1");
            this.teldaliaTreeList1.Name = "teldaliaTreeList1";
            this.teldaliaTreeList1.OptionsBehavior.Editable = false;
            this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.teldaliaTreeList1.OptionsView.ShowColumns = false;
            this.teldaliaTreeList1.OptionsView.ShowFocusedFrame = false;
            this.teldaliaTreeList1.OptionsView.ShowHorzLines = false;
            this.teldaliaTreeList1.OptionsView.ShowIndicator = false;
            this.teldaliaTreeList1.OptionsView.ShowRoot = false;
            this.teldaliaTreeList1.OptionsView.ShowVertLines = false;
            this.teldaliaTreeList1.PopupHandler = null;
            this.teldaliaTreeList1.PopupMenu = null;
            this.teldaliaTreeList1.ReadOnly = false;
            this.teldaliaTreeList1.UseCustomCellDrawing = false;
            this.teldaliaTreeList1.UseDefaultImage = true;
            this.teldaliaTreeList1.UsePreFocus = false;
            this.teldaliaTreeList1.UseToolTipData = true;
            this.teldaliaTreeList1.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.teldaliaTreeList1.Click += new System.EventHandler(this.teldaliaTreeList1_Click);
            this.teldaliaTreeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.teldaliaTreeList1_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.popupContainerEdit, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.listenSliderControl, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPushToListen, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPushToTalk, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // listenSliderControl
            // 
            resources.ApplyResources(this.listenSliderControl, "listenSliderControl");
            this.listenSliderControl.BackColor = System.Drawing.Color.Transparent;
            this.listenSliderControl.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.listenSliderControl.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.listenSliderControl.BarPenColor = System.Drawing.Color.Black;
            this.listenSliderControl.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.listenSliderControl.ElapseBaseValue = 0;
            this.listenSliderControl.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.listenSliderControl.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.listenSliderControl.LargeChange = ((uint)(5u));
            this.listenSliderControl.MouseEffects = false;
            this.listenSliderControl.Name = "listenSliderControl";
            this.listenSliderControl.SmallChange = ((uint)(1u));
            this.listenSliderControl.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.listenSliderControl.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.listenSliderControl.ThumbPenColor = System.Drawing.Color.Black;
            this.listenSliderControl.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.listenSliderControl.Value = 100;
            this.listenSliderControl.ValueChanged += new System.EventHandler(this.listenSliderControl_ValueChanged);
            // 
            // btnPushToListen
            // 
            this.btnPushToListen.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnPushToListen.Appearance.Font")));
            this.btnPushToListen.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnPushToListen.Appearance.ForeColor")));
            this.btnPushToListen.Appearance.Options.UseFont = true;
            this.btnPushToListen.Appearance.Options.UseForeColor = true;
            this.btnPushToListen.ButtonImage = global::Teldalia.SharedResources.SharedResources.Volume_Normal_icon;
            this.btnPushToListen.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.Volume_Normal_Red_icon;
            this.btnPushToListen.ButtonImage_Disabled = null;
            this.btnPushToListen.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.Volume_Normal_Red_icon;
            this.btnPushToListen.ButtonImage_Region = null;
            this.btnPushToListen.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.btnPushToListen, "btnPushToListen");
            this.btnPushToListen.Name = "btnPushToListen";
            this.btnPushToListen.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Right;
            this.btnPushToListen.BeforeCheckedChanged += new Teldalia.Client.Shared.EventHandlers.BeforeEventHandler(this.btnPushToListen_BeforeCheckedChanged);
            this.btnPushToListen.CheckedChanged += new System.EventHandler(this.btnPushToListen_CheckedChanged);
            // 
            // btnPushToTalk
            // 
            this.btnPushToTalk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnPushToTalk.Appearance.Font")));
            this.btnPushToTalk.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnPushToTalk.Appearance.ForeColor")));
            this.btnPushToTalk.Appearance.Options.UseFont = true;
            this.btnPushToTalk.Appearance.Options.UseForeColor = true;
            this.btnPushToTalk.ButtonImage = global::Teldalia.SharedResources.SharedResources.Microphone_Hot_icon;
            this.btnPushToTalk.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.Microphone_Normal_Red_icon;
            this.btnPushToTalk.ButtonImage_Disabled = null;
            this.btnPushToTalk.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.Microphone_Normal_Red_icon;
            this.btnPushToTalk.ButtonImage_Region = null;
            this.btnPushToTalk.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.btnPushToTalk, "btnPushToTalk");
            this.btnPushToTalk.Name = "btnPushToTalk";
            this.btnPushToTalk.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.Right;
            this.btnPushToTalk.BeforeCheckedChanged += new Teldalia.Client.Shared.EventHandlers.BeforeEventHandler(this.btnPushToTalk_BeforeCheckedChanged);
            this.btnPushToTalk.CheckedChanged += new System.EventHandler(this.btnPushToTalk_CheckedChanged);
            // 
            // toolTipController1
            // 
            this.toolTipController1.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            // 
            // PageAudioControl
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageAudioControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList teldaliaTreeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl listenSliderControl;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPushToTalk;
        private Teldalia.Client.Shared.Controls.TeldaliaButton btnPushToListen;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
