namespace Teldalia.Client.Search.DockPanels
{
    partial class EventDockPanel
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
            this.components = new System.ComponentModel.Container();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.lstLogs = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colLogTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEventType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCamera = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.butSearchOption = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(27, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(92, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Searched Events";
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit2.Location = new System.Drawing.Point(0, 42);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Size = new System.Drawing.Size(282, 2);
            this.pictureEdit2.TabIndex = 6;
            // 
            // lstLogs
            // 
            this.lstLogs.AllowCopyByDragDrop = false;
            this.lstLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLogs.CheckboxColumn = null;
            this.lstLogs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colLogTime,
            this.colEventType,
            this.colCamera});
            this.lstLogs.Location = new System.Drawing.Point(0, 54);
            this.lstLogs.Name = "lstLogs";
            this.lstLogs.OptionsBehavior.Editable = false;
            this.lstLogs.OptionsBehavior.ResizeNodes = false;
            this.lstLogs.OptionsMenu.EnableColumnMenu = false;
            this.lstLogs.OptionsMenu.EnableFooterMenu = false;
            this.lstLogs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstLogs.OptionsView.ShowFocusedFrame = false;
            this.lstLogs.OptionsView.ShowHorzLines = false;
            this.lstLogs.OptionsView.ShowIndicator = false;
            this.lstLogs.OptionsView.ShowRoot = false;
            this.lstLogs.OptionsView.ShowVertLines = false;
            this.lstLogs.PopupHandler = null;
            this.lstLogs.ReadOnly = false;
            this.lstLogs.Size = new System.Drawing.Size(282, 410);
            this.lstLogs.TabIndex = 7;
            this.lstLogs.UseCustomCellDrawing = false;
            this.lstLogs.UseDefaultImage = false;
            this.lstLogs.UsePreFocus = false;
            this.lstLogs.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.lstLogs_TreeNodeDoubleClicked);
            // 
            // colLogTime
            // 
            this.colLogTime.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colLogTime.AppearanceCell.Options.UseFont = true;
            this.colLogTime.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colLogTime.AppearanceHeader.Options.UseFont = true;
            this.colLogTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colLogTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLogTime.Caption = "LogTime";
            this.colLogTime.FieldName = "LogTimeString";
            this.colLogTime.Name = "colLogTime";
            this.colLogTime.OptionsColumn.AllowMove = false;
            this.colLogTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colLogTime.Visible = true;
            this.colLogTime.VisibleIndex = 0;
            this.colLogTime.Width = 92;
            // 
            // colEventType
            // 
            this.colEventType.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colEventType.AppearanceCell.Options.UseFont = true;
            this.colEventType.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colEventType.AppearanceHeader.Options.UseFont = true;
            this.colEventType.AppearanceHeader.Options.UseTextOptions = true;
            this.colEventType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEventType.Caption = "EventType";
            this.colEventType.FieldName = "RelatedEventTypeName";
            this.colEventType.Name = "colEventType";
            this.colEventType.OptionsColumn.AllowMove = false;
            this.colEventType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colEventType.Visible = true;
            this.colEventType.VisibleIndex = 1;
            // 
            // colCamera
            // 
            this.colCamera.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colCamera.AppearanceCell.Options.UseFont = true;
            this.colCamera.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colCamera.AppearanceHeader.Options.UseFont = true;
            this.colCamera.AppearanceHeader.Options.UseTextOptions = true;
            this.colCamera.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCamera.Caption = "Camera";
            this.colCamera.FieldName = "ActorEntityName";
            this.colCamera.Name = "colCamera";
            this.colCamera.OptionsColumn.AllowMove = false;
            this.colCamera.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCamera.Visible = true;
            this.colCamera.VisibleIndex = 2;
            // 
            // butSearchOption
            // 
            this.butSearchOption.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butSearchOption.Appearance.Options.UseFont = true;
            this.butSearchOption.ButtonImage = null;
            this.butSearchOption.ButtonImage_Click = null;
            this.butSearchOption.ButtonImage_Disabled = null;
            this.butSearchOption.ButtonImage_Over = null;
            this.butSearchOption.ButtonImage_Region = null;
            this.butSearchOption.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.DropDown;
            this.butSearchOption.DropDownControl = this.popupControlContainer1;
            this.butSearchOption.Location = new System.Drawing.Point(4, 4);
            this.butSearchOption.Name = "butSearchOption";
            this.butSearchOption.Size = new System.Drawing.Size(75, 23);
            this.butSearchOption.TabIndex = 8;
            this.butSearchOption.Text = "Option...";
            this.butSearchOption.TextPosition = new System.Drawing.Point(0, 0);
            this.butSearchOption.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.teldaliaButton1_ShowDropDownControl);
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.popupControlContainer1.CloseOnOuterMouseClick = false;
            this.popupControlContainer1.Location = new System.Drawing.Point(126, 4);
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(30, 23);
            this.popupControlContainer1.TabIndex = 9;
            this.popupControlContainer1.Visible = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // EventDockPanel
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.butSearchOption);
            this.Controls.Add(this.lstLogs);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.pictureEdit2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EventDockPanel";
            this.Size = new System.Drawing.Size(282, 467);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstLogs;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butSearchOption;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLogTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCamera;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEventType;
    }
}
