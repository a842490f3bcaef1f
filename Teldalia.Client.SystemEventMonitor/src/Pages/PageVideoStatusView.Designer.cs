using System.Windows.Forms;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    partial class PageVideoStatusView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageVideoStatusView));
            this.teldaliaTreeList1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colLogTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRelatedDevice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colContinuous = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEvent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordedStartTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordedEndTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStreamingFps = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStreamingBps = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colWritingFps = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colWritingBps = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordedSize = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCodecType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVideoWidth = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVideoHeight = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIsRecordingFailed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIsSignalFailed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pageFindFilter1 = new Teldalia.Client.Shared.Pages.PageFindFilter();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblSelectedItems = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teldaliaTreeList1
            // 
            this.teldaliaTreeList1.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.teldaliaTreeList1, "teldaliaTreeList1");
            this.teldaliaTreeList1.CheckboxColumn = null;
            this.teldaliaTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colLogTime,
            this.colRelatedDevice,
            this.colContinuous,
            this.colEvent,
            this.colRecordedStartTime,
            this.colRecordedEndTime,
            this.colStreamingFps,
            this.colStreamingBps,
            this.colWritingFps,
            this.colWritingBps,
            this.colRecordedSize,
            this.colCodecType,
            this.colVideoWidth,
            this.colVideoHeight,
            this.colIsRecordingFailed,
            this.colIsSignalFailed});
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.teldaliaTreeList1, 2);
            this.teldaliaTreeList1.Name = "teldaliaTreeList1";
            this.teldaliaTreeList1.OptionsBehavior.AutoChangeParent = false;
            this.teldaliaTreeList1.OptionsBehavior.AutoNodeHeight = false;
            this.teldaliaTreeList1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.teldaliaTreeList1.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.teldaliaTreeList1.OptionsBehavior.Editable = false;
            this.teldaliaTreeList1.OptionsBehavior.ImmediateEditor = false;
            this.teldaliaTreeList1.OptionsBehavior.KeepSelectedOnClick = false;
            this.teldaliaTreeList1.OptionsMenu.EnableColumnMenu = false;
            this.teldaliaTreeList1.OptionsMenu.EnableFooterMenu = false;
            this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.teldaliaTreeList1.OptionsSelection.MultiSelect = true;
            this.teldaliaTreeList1.OptionsView.ShowFocusedFrame = false;
            this.teldaliaTreeList1.OptionsView.ShowIndicator = false;
            this.teldaliaTreeList1.OptionsView.ShowRoot = false;
            this.teldaliaTreeList1.PopupHandler = null;
            this.teldaliaTreeList1.PopupMenu = null;
            this.teldaliaTreeList1.ReadOnly = false;
            this.teldaliaTreeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.teldaliaTreeList1.UseCustomCellDrawing = false;
            this.teldaliaTreeList1.UseDefaultImage = false;
            this.teldaliaTreeList1.UsePreFocus = false;
            this.teldaliaTreeList1.UseToolTipData = true;
            this.teldaliaTreeList1.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.teldaliaTreeList1.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.teldaliaTreeList1_CustomDrawNodeCell);
            this.teldaliaTreeList1.SelectionChanged += new System.EventHandler(this.teldaliaTreeList1_SelectionChanged);
            // 
            // colLogTime
            // 
            this.colLogTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colLogTime.AppearanceHeader.Font")));
            this.colLogTime.AppearanceHeader.Options.UseFont = true;
            this.colLogTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colLogTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLogTime, "colLogTime");
            this.colLogTime.FieldName = "LocalDateTimeChecked";
            this.colLogTime.Format.FormatString = "T";
            this.colLogTime.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLogTime.Name = "colLogTime";
            this.colLogTime.OptionsColumn.FixedWidth = true;
            // 
            // colRelatedDevice
            // 
            this.colRelatedDevice.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRelatedDevice.AppearanceHeader.Font")));
            this.colRelatedDevice.AppearanceHeader.Options.UseFont = true;
            this.colRelatedDevice.AppearanceHeader.Options.UseTextOptions = true;
            this.colRelatedDevice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRelatedDevice, "colRelatedDevice");
            this.colRelatedDevice.FieldName = "DeviceName";
            this.colRelatedDevice.Name = "colRelatedDevice";
            // 
            // colContinuous
            // 
            this.colContinuous.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colContinuous.AppearanceHeader.Font")));
            this.colContinuous.AppearanceHeader.Options.UseFont = true;
            this.colContinuous.AppearanceHeader.Options.UseTextOptions = true;
            this.colContinuous.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colContinuous, "colContinuous");
            this.colContinuous.FieldName = "IsContinuous";
            this.colContinuous.Name = "colContinuous";
            this.colContinuous.Tag = "VirtualContinuous";
            // 
            // colEvent
            // 
            this.colEvent.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colEvent.AppearanceHeader.Font")));
            this.colEvent.AppearanceHeader.Options.UseFont = true;
            this.colEvent.AppearanceHeader.Options.UseTextOptions = true;
            this.colEvent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colEvent, "colEvent");
            this.colEvent.FieldName = "IsEvent";
            this.colEvent.Name = "colEvent";
            this.colEvent.Tag = "VirtualEvent";
            // 
            // colRecordedStartTime
            // 
            this.colRecordedStartTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordedStartTime.AppearanceHeader.Font")));
            this.colRecordedStartTime.AppearanceHeader.Options.UseFont = true;
            this.colRecordedStartTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordedStartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordedStartTime, "colRecordedStartTime");
            this.colRecordedStartTime.FieldName = "LocalRecordedStartTime";
            this.colRecordedStartTime.Name = "colRecordedStartTime";
            // 
            // colRecordedEndTime
            // 
            this.colRecordedEndTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordedEndTime.AppearanceHeader.Font")));
            this.colRecordedEndTime.AppearanceHeader.Options.UseFont = true;
            this.colRecordedEndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordedEndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordedEndTime, "colRecordedEndTime");
            this.colRecordedEndTime.FieldName = "LocalRecordedEndTime";
            this.colRecordedEndTime.Name = "colRecordedEndTime";
            // 
            // colStreamingFps
            // 
            this.colStreamingFps.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colStreamingFps.AppearanceHeader.Font")));
            this.colStreamingFps.AppearanceHeader.Options.UseFont = true;
            this.colStreamingFps.AppearanceHeader.Options.UseTextOptions = true;
            this.colStreamingFps.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colStreamingFps, "colStreamingFps");
            this.colStreamingFps.FieldName = "StreamingFps";
            this.colStreamingFps.Name = "colStreamingFps";
            // 
            // colStreamingBps
            // 
            this.colStreamingBps.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colStreamingBps.AppearanceHeader.Font")));
            this.colStreamingBps.AppearanceHeader.Options.UseFont = true;
            this.colStreamingBps.AppearanceHeader.Options.UseTextOptions = true;
            this.colStreamingBps.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colStreamingBps, "colStreamingBps");
            this.colStreamingBps.FieldName = "StreamingBps";
            this.colStreamingBps.Name = "colStreamingBps";
            // 
            // colWritingFps
            // 
            this.colWritingFps.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colWritingFps.AppearanceHeader.Font")));
            this.colWritingFps.AppearanceHeader.Options.UseFont = true;
            this.colWritingFps.AppearanceHeader.Options.UseTextOptions = true;
            this.colWritingFps.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colWritingFps, "colWritingFps");
            this.colWritingFps.FieldName = "WritingFps";
            this.colWritingFps.Name = "colWritingFps";
            // 
            // colWritingBps
            // 
            this.colWritingBps.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colWritingBps.AppearanceHeader.Font")));
            this.colWritingBps.AppearanceHeader.Options.UseFont = true;
            this.colWritingBps.AppearanceHeader.Options.UseTextOptions = true;
            this.colWritingBps.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colWritingBps, "colWritingBps");
            this.colWritingBps.FieldName = "WritingBps";
            this.colWritingBps.Name = "colWritingBps";
            // 
            // colRecordedSize
            // 
            this.colRecordedSize.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordedSize.AppearanceHeader.Font")));
            this.colRecordedSize.AppearanceHeader.Options.UseFont = true;
            this.colRecordedSize.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordedSize.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordedSize, "colRecordedSize");
            this.colRecordedSize.FieldName = "RecordedSize";
            this.colRecordedSize.Name = "colRecordedSize";
            // 
            // colCodecType
            // 
            this.colCodecType.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colCodecType.AppearanceHeader.Font")));
            this.colCodecType.AppearanceHeader.Options.UseFont = true;
            this.colCodecType.AppearanceHeader.Options.UseTextOptions = true;
            this.colCodecType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCodecType, "colCodecType");
            this.colCodecType.FieldName = "CodecType";
            this.colCodecType.Name = "colCodecType";
            // 
            // colVideoWidth
            // 
            this.colVideoWidth.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colVideoWidth.AppearanceHeader.Font")));
            this.colVideoWidth.AppearanceHeader.Options.UseFont = true;
            this.colVideoWidth.AppearanceHeader.Options.UseTextOptions = true;
            this.colVideoWidth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVideoWidth, "colVideoWidth");
            this.colVideoWidth.FieldName = "VideoWidth";
            this.colVideoWidth.Name = "colVideoWidth";
            // 
            // colVideoHeight
            // 
            this.colVideoHeight.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colVideoHeight.AppearanceHeader.Font")));
            this.colVideoHeight.AppearanceHeader.Options.UseFont = true;
            this.colVideoHeight.AppearanceHeader.Options.UseTextOptions = true;
            this.colVideoHeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVideoHeight, "colVideoHeight");
            this.colVideoHeight.FieldName = "VideoHeight";
            this.colVideoHeight.Name = "colVideoHeight";
            // 
            // colIsRecordingFailed
            // 
            this.colIsRecordingFailed.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colIsRecordingFailed.AppearanceHeader.Font")));
            this.colIsRecordingFailed.AppearanceHeader.Options.UseFont = true;
            this.colIsRecordingFailed.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsRecordingFailed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIsRecordingFailed, "colIsRecordingFailed");
            this.colIsRecordingFailed.FieldName = "IsRecordingFailed";
            this.colIsRecordingFailed.Name = "colIsRecordingFailed";
            this.colIsRecordingFailed.Tag = "VirtualRecordingFailed";
            // 
            // colIsSignalFailed
            // 
            this.colIsSignalFailed.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colIsSignalFailed.AppearanceHeader.Font")));
            this.colIsSignalFailed.AppearanceHeader.Options.UseFont = true;
            this.colIsSignalFailed.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsSignalFailed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIsSignalFailed, "colIsSignalFailed");
            this.colIsSignalFailed.FieldName = "IsSignalFailed";
            this.colIsSignalFailed.Name = "colIsSignalFailed";
            this.colIsSignalFailed.Tag = "VirtualSignalFailed";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // pageFindFilter1
            // 
            resources.ApplyResources(this.pageFindFilter1, "pageFindFilter1");
            this.pageFindFilter1.Name = "pageFindFilter1";
            this.pageFindFilter1.TreeList = null;
            this.pageFindFilter1.UseExtensionFilter = true;
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.pageFindFilter1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaTreeList1, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lblSelectedItems, 1, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // lblSelectedItems
            // 
            resources.ApplyResources(this.lblSelectedItems, "lblSelectedItems");
            this.lblSelectedItems.Name = "lblSelectedItems";
            // 
            // PageVideoStatusView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Name = "PageVideoStatusView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TeldaliaTreeList teldaliaTreeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLogTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRelatedDevice;
        private Teldalia.Client.Shared.Pages.PageFindFilter pageFindFilter1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colContinuous;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEvent;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordedStartTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordedEndTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStreamingFps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStreamingBps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWritingFps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWritingBps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordedSize;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCodecType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVideoWidth;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVideoHeight;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsRecordingFailed;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsSignalFailed;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.LabelControl lblSelectedItems;
    }
}
