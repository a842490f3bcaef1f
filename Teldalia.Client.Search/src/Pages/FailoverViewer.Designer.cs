namespace Teldalia.Client.Search.Pages
{
    partial class FailoverViewer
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colIsIgnoreDrag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstFailover = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colProximity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRelay = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecording = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAssignment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDisplayID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListController1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController();
            ((System.ComponentModel.ISupportInitialize)(this.lstFailover)).BeginInit();
            this.SuspendLayout();
            // 
            // colIsIgnoreDrag
            // 
            this.colIsIgnoreDrag.Caption = "IsIgnoreDrag";
            this.colIsIgnoreDrag.FieldName = "IsIgnoreDrag";
            this.colIsIgnoreDrag.Name = "colIsIgnoreDrag";
            // 
            // lstFailover
            // 
            this.lstFailover.AllowCopyByDragDrop = false;
            this.lstFailover.AllowDrop = true;
            this.lstFailover.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstFailover.CheckboxColumn = null;
            this.lstFailover.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText,
            this.colProximity,
            this.colRelay,
            this.colRecording,
            this.colAssignment,
            this.colDisplayID,
            this.colIsIgnoreDrag});
            this.lstFailover.Dock = System.Windows.Forms.DockStyle.Fill;
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Gray;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colIsIgnoreDrag;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.lstFailover.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.lstFailover.Location = new System.Drawing.Point(0, 19);
            this.lstFailover.Margin = new System.Windows.Forms.Padding(0);
            this.lstFailover.Name = "lstFailover";
            this.lstFailover.OptionsBehavior.DragNodes = true;
            this.lstFailover.OptionsBehavior.Editable = false;
            this.lstFailover.OptionsBehavior.ShowToolTips = false;
            this.lstFailover.OptionsMenu.EnableColumnMenu = false;
            this.lstFailover.OptionsMenu.EnableFooterMenu = false;
            this.lstFailover.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFailover.OptionsView.ShowColumns = false;
            this.lstFailover.OptionsView.ShowHorzLines = false;
            this.lstFailover.OptionsView.ShowIndicator = false;
            this.lstFailover.OptionsView.ShowVertLines = false;
            this.lstFailover.PopupHandler = null;
            this.lstFailover.ReadOnly = false;
            this.lstFailover.ShowConnectionStatus = true;
            this.lstFailover.Size = new System.Drawing.Size(297, 448);
            this.lstFailover.TabIndex = 3;
            this.lstFailover.UseCustomCellDrawing = false;
            this.lstFailover.UseDefaultImage = true;
            this.lstFailover.UsePreFocus = false;
            this.lstFailover.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFailover_MouseDoubleClick);
            this.lstFailover.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.lstFailover_BeforeDragNode);
            // 
            // colDisplayText
            // 
            this.colDisplayText.Caption = "DisplayText";
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.MinWidth = 45;
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.Visible = true;
            this.colDisplayText.VisibleIndex = 0;
            this.colDisplayText.Width = 92;
            // 
            // colProximity
            // 
            this.colProximity.Caption = "Proximity";
            this.colProximity.FieldName = "Proximity";
            this.colProximity.MinWidth = 16;
            this.colProximity.Name = "colProximity";
            this.colProximity.OptionsColumn.AllowFocus = false;
            this.colProximity.OptionsColumn.FixedWidth = true;
            this.colProximity.Visible = true;
            this.colProximity.VisibleIndex = 1;
            this.colProximity.Width = 16;
            // 
            // colRelay
            // 
            this.colRelay.Caption = "Relay";
            this.colRelay.FieldName = "Relay";
            this.colRelay.MinWidth = 16;
            this.colRelay.Name = "colRelay";
            this.colRelay.OptionsColumn.AllowFocus = false;
            this.colRelay.OptionsColumn.FixedWidth = true;
            this.colRelay.Visible = true;
            this.colRelay.VisibleIndex = 2;
            this.colRelay.Width = 16;
            // 
            // colRecording
            // 
            this.colRecording.Caption = "Recording";
            this.colRecording.FieldName = "Recording";
            this.colRecording.MinWidth = 16;
            this.colRecording.Name = "colRecording";
            this.colRecording.OptionsColumn.AllowFocus = false;
            this.colRecording.OptionsColumn.FixedWidth = true;
            this.colRecording.Width = 16;
            // 
            // colAssignment
            // 
            this.colAssignment.Caption = "Assignment";
            this.colAssignment.FieldName = "Assignment";
            this.colAssignment.MinWidth = 16;
            this.colAssignment.Name = "colAssignment";
            this.colAssignment.OptionsColumn.AllowFocus = false;
            this.colAssignment.OptionsColumn.FixedWidth = true;
            this.colAssignment.Visible = true;
            this.colAssignment.VisibleIndex = 3;
            this.colAssignment.Width = 16;
            // 
            // colDisplayID
            // 
            this.colDisplayID.Caption = "ID";
            this.colDisplayID.FieldName = "ID";
            this.colDisplayID.MinWidth = 35;
            this.colDisplayID.Name = "colDisplayID";
            this.colDisplayID.OptionsColumn.AllowFocus = false;
            this.colDisplayID.OptionsColumn.FixedWidth = true;
            this.colDisplayID.Width = 35;
            // 
            // treeListController1
            // 
            this.treeListController1.AllowCustomGrouping = false;
            this.treeListController1.AllowNodeTypeSelection = false;
            this.treeListController1.AutoSize = true;
            this.treeListController1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.treeListController1.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeListController1.Location = new System.Drawing.Point(0, 0);
            this.treeListController1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.treeListController1.Name = "treeListController1";
            this.treeListController1.Size = new System.Drawing.Size(297, 19);
            this.treeListController1.TabIndex = 2;
            // 
            // FailoverViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lstFailover);
            this.Controls.Add(this.treeListController1);
            this.Name = "FiloverViewer";
            this.Size = new System.Drawing.Size(297, 467);
            ((System.ComponentModel.ISupportInitialize)(this.lstFailover)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstFailover;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colProximity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRelay;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecording;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAssignment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsIgnoreDrag;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController treeListController1;
    }
}
