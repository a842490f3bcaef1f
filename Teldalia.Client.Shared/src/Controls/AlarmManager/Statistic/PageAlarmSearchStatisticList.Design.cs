/*
 * Shows alarm statistics as a read-only tree list, with one column per alarm kind, each bound by
 * field name to the row data. The constructor calls InitializeComponent, which builds the columns
 * and adds them to the list in display order. A format condition on the column bound to Total
 * paints a whole row bold and red when that field equals true. Callers reach the list through
 * TreeList.
 */
using Teldalia.Client.Shared.Pages;
using System.Windows.Forms;
namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
    public class PageAlarmSearchStatisticList : TeldaliaPageBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The only child control on the page; the column order in its AddRange call is the order
        /// shown.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAlarm;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMotionDetected;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAPresense;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAEntered;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAExited;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAAppear;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVADisappear;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAStopped;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVADwell;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVADirectionViolation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVASpeedViolation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVATailgating;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVACameraTamper;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVASmoke;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAFire;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStatistic;
        /// <summary>
        /// Bound to Total and used as the format condition's column, so changing its FieldName
        /// stops total rows from being highlighted.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsTotal;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSensorAck;
        /// <summary>
        /// This column and the next set no per-column edit or sort options, so they keep the column
        /// defaults.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVALineCounterA;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVALineCounterB;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVAFalling;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVACrashing;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVARemoved;

        #region "User Defined Function"

        /// <summary>
        /// InitializeComponent must run here before TreeList is read, or lstAlarm is still null.
        /// </summary>
        public PageAlarmSearchStatisticList()
        {
            InitializeComponent();
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Returns the same list instance each time; bound data must expose fields named like the
        /// columns' FieldName values, such as NumberIndex and deviceName.
        /// </summary>
        public Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList TreeList
        {
            get
            {
                return this.lstAlarm;
            }
        }

        /// <summary>
        /// Plain auto-property that is neither read nor set in this class.
        /// </summary>
        public string DeviceName
        {
            get;
            set;
        }

        #endregion
        #region "Component Designer generated code"

        private void BeforeDisposeComponents(bool disposing)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Runs the empty hook before the container is disposed and before base cleanup.
            BeforeDisposeComponents(disposing);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAlarmSearchStatisticList));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colIsTotal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstAlarm = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMotionDetected = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAPresense = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAEntered = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAExited = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAAppear = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVADisappear = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAStopped = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVADwell = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVADirectionViolation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVASpeedViolation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVATailgating = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVACameraTamper = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVASmoke = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAFire = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVALineCounterA = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVALineCounterB = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAFalling = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVACrashing = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVARemoved = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSensorAck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStatistic = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // colIsTotal
            //
            resources.ApplyResources(this.colIsTotal, "colIsTotal");
            this.colIsTotal.FieldName = "Total";
            this.colIsTotal.Name = "colIsTotal";
            this.colIsTotal.OptionsColumn.AllowEdit = false;
            this.colIsTotal.OptionsColumn.AllowSort = false;
            this.colIsTotal.OptionsColumn.ReadOnly = true;
            // 
            // lstAlarm
            // 
            this.lstAlarm.AccessibleDescription = null;
            this.lstAlarm.AccessibleName = null;
            this.lstAlarm.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstAlarm, "lstAlarm");
            this.lstAlarm.BackgroundImage = null;
            this.lstAlarm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstAlarm.CheckboxColumn = null;
            this.lstAlarm.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNo,
            this.colDeviceName,
            this.colMotionDetected,
            this.colVAPresense,
            this.colVAEntered,
            this.colVAExited,
            this.colVAAppear,
            this.colVADisappear,
            this.colVAStopped,
            this.colVADwell,
            this.colVADirectionViolation,
            this.colVASpeedViolation,
            this.colVATailgating,
            this.colVACameraTamper,
            this.colVASmoke,
            this.colVAFire,
            this.colVALineCounterA,
            this.colVALineCounterB,
            this.colVAFalling,
            this.colVACrashing,
            this.colVARemoved,
            this.colSensorAck,
            this.colStatistic,
            this.colIsTotal});
            this.lstAlarm.Font = null;
            styleFormatCondition2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            styleFormatCondition2.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colIsTotal;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.lstAlarm.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition2});
            this.lstAlarm.Name = "lstAlarm";
            this.lstAlarm.OptionsBehavior.PopulateServiceColumns = true;
            this.lstAlarm.OptionsMenu.EnableColumnMenu = false;
            this.lstAlarm.OptionsMenu.EnableFooterMenu = false;
            this.lstAlarm.OptionsView.ShowButtons = false;
            this.lstAlarm.OptionsView.ShowIndicator = false;
            this.lstAlarm.OptionsView.ShowRoot = false;
            this.lstAlarm.PopupHandler = null;
            this.lstAlarm.ReadOnly = true;
            this.lstAlarm.UseCustomCellDrawing = false;
            this.lstAlarm.UseDefaultImage = false;
            this.lstAlarm.UsePreFocus = false;
            // 
            // colNo
            //
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNo.FieldName = "NumberIndex";
            this.colNo.Name = "colNo";
            this.colNo.OptionsColumn.AllowEdit = false;
            this.colNo.OptionsColumn.AllowSort = false;
            this.colNo.OptionsColumn.FixedWidth = true;
            this.colNo.OptionsColumn.ReadOnly = true;
            // 
            // colDeviceName
            //
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeviceName.FieldName = "deviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowEdit = false;
            this.colDeviceName.OptionsColumn.AllowSort = false;
            this.colDeviceName.OptionsColumn.ReadOnly = true;
            
            // 
            // colMotionDetected
            // 
            resources.ApplyResources(this.colMotionDetected, "colMotionDetected");
            this.colMotionDetected.AppearanceHeader.Options.UseTextOptions = true;
            this.colMotionDetected.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMotionDetected.FieldName = "MotionDetected";
            this.colMotionDetected.Name = "colMotionDetected";
            this.colMotionDetected.OptionsColumn.AllowEdit = false;
            this.colMotionDetected.OptionsColumn.AllowSort = false;
            this.colMotionDetected.OptionsColumn.ReadOnly = true;
            // 
            // colVAPresense
            // 
            resources.ApplyResources(this.colVAPresense, "colVAPresense");
            this.colVAPresense.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAPresense.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVAPresense.FieldName = "VAPresense";
            this.colVAPresense.Name = "colVAPresense";
            this.colVAPresense.OptionsColumn.AllowEdit = false;
            this.colVAPresense.OptionsColumn.AllowSort = false;
            this.colVAPresense.OptionsColumn.ReadOnly = true;
            // 
            // colVAEntered
            // 
            resources.ApplyResources(this.colVAEntered, "colVAEntered");
            this.colVAEntered.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAEntered.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVAEntered.FieldName = "VAEntered";
            this.colVAEntered.Name = "colVAEntered";
            this.colVAEntered.OptionsColumn.AllowEdit = false;
            this.colVAEntered.OptionsColumn.AllowSort = false;
            this.colVAEntered.OptionsColumn.ReadOnly = true;
            // 
            // colVAExited
            // 
            resources.ApplyResources(this.colVAExited, "colVAExited");
            this.colVAExited.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAExited.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVAExited.FieldName = "VAExited";
            this.colVAExited.Name = "colVAExited";
            this.colVAExited.OptionsColumn.AllowEdit = false;
            this.colVAExited.OptionsColumn.AllowSort = false;
            this.colVAExited.OptionsColumn.ReadOnly = true;
            // 
            // colVAAppear
            // 
            resources.ApplyResources(this.colVAAppear, "colVAAppear");
            this.colVAAppear.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAAppear.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVAAppear.FieldName = "VAAppear";
            this.colVAAppear.Name = "colVAAppear";
            this.colVAAppear.OptionsColumn.AllowEdit = false;
            this.colVAAppear.OptionsColumn.AllowSort = false;
            this.colVAAppear.OptionsColumn.ReadOnly = true;
            // 
            // colVADisappear
            // 
            resources.ApplyResources(this.colVADisappear, "colVADisappear");
            this.colVADisappear.AppearanceHeader.Options.UseTextOptions = true;
            this.colVADisappear.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVADisappear.FieldName = "VADisappear";
            this.colVADisappear.Name = "colVADisappear";
            this.colVADisappear.OptionsColumn.AllowEdit = false;
            this.colVADisappear.OptionsColumn.AllowSort = false;
            this.colVADisappear.OptionsColumn.ReadOnly = true;
            // 
            // colVAStopped
            // 
            resources.ApplyResources(this.colVAStopped, "colVAStopped");
            this.colVAStopped.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAStopped.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVAStopped.FieldName = "VAStopped";
            this.colVAStopped.Name = "colVAStopped";
            this.colVAStopped.OptionsColumn.AllowEdit = false;
            this.colVAStopped.OptionsColumn.AllowSort = false;
            this.colVAStopped.OptionsColumn.ReadOnly = true;
            // 
            // colVADwell
            // 
            resources.ApplyResources(this.colVADwell, "colVADwell");
            this.colVADwell.AppearanceHeader.Options.UseTextOptions = true;
            this.colVADwell.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVADwell.FieldName = "VADwell";
            this.colVADwell.Name = "colVADwell";
            this.colVADwell.OptionsColumn.AllowEdit = false;
            this.colVADwell.OptionsColumn.AllowSort = false;
            this.colVADwell.OptionsColumn.ReadOnly = true;
            // 
            // colVADirectionViolation
            // 
            resources.ApplyResources(this.colVADirectionViolation, "colVADirectionViolation");
            this.colVADirectionViolation.AppearanceHeader.Options.UseTextOptions = true;
            this.colVADirectionViolation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVADirectionViolation.FieldName = "VADirectionViolation";
            this.colVADirectionViolation.Name = "colVADirectionViolation";
            this.colVADirectionViolation.OptionsColumn.AllowEdit = false;
            this.colVADirectionViolation.OptionsColumn.AllowSort = false;
            this.colVADirectionViolation.OptionsColumn.ReadOnly = true;
            // 
            // colVASpeedViolation
            // 
            resources.ApplyResources(this.colVASpeedViolation, "colVASpeedViolation");
            this.colVASpeedViolation.AppearanceHeader.Options.UseTextOptions = true;
            this.colVASpeedViolation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVASpeedViolation.FieldName = "VASpeedViolation";
            this.colVASpeedViolation.Name = "colVASpeedViolation";
            this.colVASpeedViolation.OptionsColumn.AllowEdit = false;
            this.colVASpeedViolation.OptionsColumn.AllowSort = false;
            this.colVASpeedViolation.OptionsColumn.ReadOnly = true;
            // 
            // colVATailgating
            // 
            resources.ApplyResources(this.colVATailgating, "colVATailgating");
            this.colVATailgating.AppearanceHeader.Options.UseTextOptions = true;
            this.colVATailgating.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVATailgating.FieldName = "VATailgating";
            this.colVATailgating.Name = "colVATailgating";
            this.colVATailgating.OptionsColumn.AllowEdit = false;
            this.colVATailgating.OptionsColumn.AllowSort = false;
            this.colVATailgating.OptionsColumn.ReadOnly = true;
            // 
            // colVACameraTamper
            // 
            resources.ApplyResources(this.colVACameraTamper, "colVACameraTamper");
            this.colVACameraTamper.AppearanceHeader.Options.UseTextOptions = true;
            this.colVACameraTamper.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVACameraTamper.FieldName = "VACameraTamper";
            this.colVACameraTamper.Name = "colVACameraTamper";
            this.colVACameraTamper.OptionsColumn.AllowEdit = false;
            this.colVACameraTamper.OptionsColumn.AllowSort = false;
            this.colVACameraTamper.OptionsColumn.ReadOnly = true;
            // 
            // colVASmoke
            // 
            resources.ApplyResources(this.colVASmoke, "colVASmoke");
            this.colVASmoke.AppearanceHeader.Options.UseTextOptions = true;
            this.colVASmoke.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVASmoke.FieldName = "VASmoke";
            this.colVASmoke.Name = "colVASmoke";
            this.colVASmoke.OptionsColumn.AllowEdit = false;
            this.colVASmoke.OptionsColumn.AllowSort = false;
            this.colVASmoke.OptionsColumn.ReadOnly = true;
            // 
            // colVAFire
            // 
            resources.ApplyResources(this.colVAFire, "colVAFire");
            this.colVAFire.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAFire.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVAFire.FieldName = "VAFire";
            this.colVAFire.Name = "colVAFire";
            this.colVAFire.OptionsColumn.AllowEdit = false;
            this.colVAFire.OptionsColumn.AllowSort = false;
            this.colVAFire.OptionsColumn.ReadOnly = true;
            // 
            // colVALineCounterA
            // 
            resources.ApplyResources(this.colVALineCounterA, "colVALineCounterA");
            this.colVALineCounterA.FieldName = "VALineCounterA";
            this.colVALineCounterA.Name = "colVALineCounterA";
            // 
            // colVALineCounterB
            // 
            resources.ApplyResources(this.colVALineCounterB, "colVALineCounterB");
            this.colVALineCounterB.FieldName = "VALineCounterB";
            this.colVALineCounterB.Name = "colVALineCounterB";
            // 
            // colVAFalling
            // 
            resources.ApplyResources(this.colVAFalling, "colVAFalling");
            this.colVAFalling.FieldName = "VAFalling";
            this.colVAFalling.Name = "colVAFalling";
            this.colVAFalling.OptionsColumn.AllowEdit = false;
            this.colVAFalling.OptionsColumn.AllowSort = false;
            this.colVAFalling.OptionsColumn.ReadOnly = true;
            // 
            // colVACrashing
            // 
            resources.ApplyResources(this.colVACrashing, "colVACrashing");
            this.colVACrashing.FieldName = "VACrashing";
            this.colVACrashing.Name = "colVACrashing";
            this.colVACrashing.OptionsColumn.AllowEdit = false;
            this.colVACrashing.OptionsColumn.AllowSort = false;
            this.colVACrashing.OptionsColumn.ReadOnly = true;
            // 
            // colVARemoved
            // 
            resources.ApplyResources(this.colVARemoved, "colVARemoved");
            this.colVARemoved.FieldName = "VARemoved";
            this.colVARemoved.Name = "colVARemoved";
            this.colVARemoved.OptionsColumn.AllowEdit = false;
            this.colVARemoved.OptionsColumn.AllowSort = false;
            this.colVARemoved.OptionsColumn.ReadOnly = true;
            // 
            // colSensorAck
            // 
            resources.ApplyResources(this.colSensorAck, "colSensorAck");
            this.colSensorAck.AppearanceHeader.Options.UseTextOptions = true;
            this.colSensorAck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSensorAck.FieldName = "SensorAck";
            this.colSensorAck.Name = "colSensorAck";
            this.colSensorAck.OptionsColumn.AllowEdit = false;
            this.colSensorAck.OptionsColumn.AllowSort = false;
            this.colSensorAck.OptionsColumn.ReadOnly = true;
            // 
            // colStatistic
            // 
            resources.ApplyResources(this.colStatistic, "colStatistic");
            this.colStatistic.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatistic.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatistic.FieldName = "Statistic";
            this.colStatistic.Name = "colStatistic";
            this.colStatistic.OptionsColumn.AllowEdit = false;
            this.colStatistic.OptionsColumn.AllowSort = false;
            this.colStatistic.OptionsColumn.ReadOnly = true;
            // 
            // PageAlarmSearchStatisticList
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lstAlarm);
            this.Name = "PageAlarmSearchStatisticList";
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarm)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
