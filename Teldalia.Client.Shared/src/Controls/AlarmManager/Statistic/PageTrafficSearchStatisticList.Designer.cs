namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
    partial class PageTrafficSearchStatisticList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        private void BeforeDisposeComponents(bool disposing)
        { 
        
        }
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageTrafficSearchStatisticList));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colTrafficIsTotal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.listTraffic = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colTrafficNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficCameraName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficFlowCongest = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficDelays = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficSlow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficFlowSmooth = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficNoneInformation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficJaywalk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficStatistic = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.listTraffic)).BeginInit();
            this.SuspendLayout();
            // 
            // colTrafficIsTotal
            // 
            resources.ApplyResources(this.colTrafficIsTotal, "colTrafficIsTotal");
            this.colTrafficIsTotal.FieldName = "Total";
            this.colTrafficIsTotal.Name = "colTrafficIsTotal";
            this.colTrafficIsTotal.OptionsColumn.AllowSort = false;
            // 
            // listTraffic
            // 
            this.listTraffic.AllowCopyByDragDrop = false;
            this.listTraffic.CheckboxColumn = null;
            this.listTraffic.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colTrafficNo,
            this.colTrafficCameraName,
            this.colTrafficFlowCongest,
            this.colTrafficDelays,
            this.colTrafficSlow,
            this.colTrafficFlowSmooth,
            this.colTrafficNoneInformation,
            this.colTrafficJaywalk,
            this.colTrafficStatistic,
            this.colTrafficIsTotal});
            resources.ApplyResources(this.listTraffic, "listTraffic");
            styleFormatCondition1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colTrafficIsTotal;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.listTraffic.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.listTraffic.Name = "listTraffic";
            this.listTraffic.OptionsBehavior.PopulateServiceColumns = true;
            this.listTraffic.OptionsMenu.EnableColumnMenu = false;
            this.listTraffic.OptionsMenu.EnableFooterMenu = false;
            this.listTraffic.OptionsView.ShowButtons = false;
            this.listTraffic.OptionsView.ShowIndicator = false;
            this.listTraffic.OptionsView.ShowRoot = false;
            this.listTraffic.PopupHandler = null;
            this.listTraffic.ReadOnly = true;
            this.listTraffic.UseCustomCellDrawing = false;
            this.listTraffic.UseDefaultImage = false;
            this.listTraffic.UsePreFocus = false;
            // 
            // colTrafficNo
            // 
            this.colTrafficNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficNo, "colTrafficNo");
            this.colTrafficNo.FieldName = "NumberIndex";
            this.colTrafficNo.Name = "colTrafficNo";
            this.colTrafficNo.OptionsColumn.AllowEdit = false;
            this.colTrafficNo.OptionsColumn.AllowSort = false;
            this.colTrafficNo.OptionsColumn.FixedWidth = true;
            this.colTrafficNo.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficCameraName
            // 
            this.colTrafficCameraName.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficCameraName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficCameraName, "colTrafficCameraName");
            this.colTrafficCameraName.FieldName = "DeviceName";
            this.colTrafficCameraName.Name = "colTrafficCameraName";
            this.colTrafficCameraName.OptionsColumn.AllowEdit = false;
            this.colTrafficCameraName.OptionsColumn.AllowSort = false;
            this.colTrafficCameraName.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficFlowCongest
            // 
            this.colTrafficFlowCongest.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficFlowCongest.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficFlowCongest, "colTrafficFlowCongest");
            this.colTrafficFlowCongest.FieldName = "FlowCongest";
            this.colTrafficFlowCongest.Name = "colTrafficFlowCongest";
            this.colTrafficFlowCongest.OptionsColumn.AllowEdit = false;
            this.colTrafficFlowCongest.OptionsColumn.AllowSort = false;
            this.colTrafficFlowCongest.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficDelays
            // 
            this.colTrafficDelays.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficDelays.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficDelays, "colTrafficDelays");
            this.colTrafficDelays.FieldName = "Delays";
            this.colTrafficDelays.Name = "colTrafficDelays";
            this.colTrafficDelays.OptionsColumn.AllowEdit = false;
            this.colTrafficDelays.OptionsColumn.AllowSort = false;
            this.colTrafficDelays.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficSlow
            // 
            this.colTrafficSlow.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficSlow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficSlow, "colTrafficSlow");
            this.colTrafficSlow.FieldName = "Slow";
            this.colTrafficSlow.Name = "colTrafficSlow";
            this.colTrafficSlow.OptionsColumn.AllowEdit = false;
            this.colTrafficSlow.OptionsColumn.AllowSort = false;
            this.colTrafficSlow.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficFlowSmooth
            // 
            this.colTrafficFlowSmooth.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficFlowSmooth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficFlowSmooth, "colTrafficFlowSmooth");
            this.colTrafficFlowSmooth.FieldName = "FlowSmooth";
            this.colTrafficFlowSmooth.Name = "colTrafficFlowSmooth";
            this.colTrafficFlowSmooth.OptionsColumn.AllowEdit = false;
            this.colTrafficFlowSmooth.OptionsColumn.AllowSort = false;
            this.colTrafficFlowSmooth.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficNoneInformation
            // 
            this.colTrafficNoneInformation.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficNoneInformation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficNoneInformation, "colTrafficNoneInformation");
            this.colTrafficNoneInformation.FieldName = "NoneInformation";
            this.colTrafficNoneInformation.Name = "colTrafficNoneInformation";
            this.colTrafficNoneInformation.OptionsColumn.AllowEdit = false;
            this.colTrafficNoneInformation.OptionsColumn.AllowSort = false;
            this.colTrafficNoneInformation.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficJaywalk
            // 
            this.colTrafficJaywalk.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficJaywalk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficJaywalk, "colTrafficJaywalk");
            this.colTrafficJaywalk.FieldName = "Jaywalk";
            this.colTrafficJaywalk.Name = "colTrafficJaywalk";
            this.colTrafficJaywalk.OptionsColumn.AllowEdit = false;
            this.colTrafficJaywalk.OptionsColumn.AllowSort = false;
            this.colTrafficJaywalk.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficStatistic
            // 
            this.colTrafficStatistic.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficStatistic.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficStatistic, "colTrafficStatistic");
            this.colTrafficStatistic.FieldName = "TrafficStatistic";
            this.colTrafficStatistic.Name = "colTrafficStatistic";
            this.colTrafficStatistic.OptionsColumn.AllowEdit = false;
            this.colTrafficStatistic.OptionsColumn.AllowSort = false;
            this.colTrafficStatistic.OptionsColumn.ReadOnly = true;
            // 
            // PageTrafficSearchStatisticList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listTraffic);
            this.Name = "PageTrafficSearchStatisticList";
            ((System.ComponentModel.ISupportInitialize)(this.listTraffic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList TreeList
        {
            get
            {
                return this.listTraffic;
            }
        }

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList listTraffic;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficCameraName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficJaywalk;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficFlowCongest;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficDelays;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficSlow;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficFlowSmooth;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficNoneInformation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficStatistic;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTrafficIsTotal;
        /// <summary>
        /// 设备名称限定
        /// </summary>
        public string DeviceName { get; set; }
    }
}
