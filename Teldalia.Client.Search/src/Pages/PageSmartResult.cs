/*
 * Shows motion-search results as a flat list of timestamps, each with its strongest motion value,
 * and carries the smart-search start parameters in an immutable event-args type. LoadData stores
 * the result dictionary and a commands model, clears the list and starts a worker thread. That
 * thread locks the dictionary, marshals onto the UI thread when needed, rebuilds the rows and then
 * sends CompletedSmartResult through the commands model. Focusing a row records its timestamp, and
 * a mouse click raises SelectedDateTime so listeners can read that timestamp.
 */
namespace Teldalia.Client.Search.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using System.Threading;
    using System.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Columns;

    using Teldalia.Common.Generic;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Client.Shared.Interfaces;
    using Teldalia.Client.Shared.Commands;
    using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
    using DevExpress.XtraTreeList.StyleFormatConditions;

	/// <summary>
	/// Every value is fixed at construction and exposed read-only.
	/// </summary>
	public class SmartSearchStartEventArgs : EventArgs
	{
		private DateTime startTime ;
        private DateTime endTime ;

		private int sensitivity;
		private int frameAnalysis;
		private int noiseFilter;
		private bool start;
        private bool nonDisplay;

        /// <summary>
        /// The constructor takes noiseFilter before frameAnalysis, so positional callers must
        /// follow this order.
        /// </summary>
        public SmartSearchStartEventArgs(DateTime startTime, DateTime endTime, int sensitivity,int noiseFilter, int frameAnalysis, bool start, bool nonDisplay)
        {
			this.startTime = startTime;
			this.endTime = endTime;
			this.sensitivity = sensitivity;
			this.frameAnalysis = frameAnalysis;
			this.start = start;
			this.noiseFilter = noiseFilter;
            this.nonDisplay = nonDisplay;      
		}

		public DateTime StartTime
		{
			get
			{
				return this.startTime;
			}
		}
        public DateTime EndTime
        {
            get
            {
                return this.endTime;
            }
        }

		public int Sensitivity
		{
			get
			{
				return this.sensitivity;
			}
		}
		
		public int FrameAnalysis
		{
			get
			{
				return this.frameAnalysis;
			}
		}

		public bool SmartStart
		{
			get
			{
				return this.start;
			}
		}
		
		public int NoiseFilter
		{
			get
			{
				return this.noiseFilter;
			}
        }
        public bool NonDisplay
        {
            get
            {
                return this.nonDisplay;
            }
        }
    }

    /// <summary>
    /// Summary description for PageSmartResult.
    /// </summary>
    public class PageSmartResult : TeldaliaPageBase
    {
        public event System.EventHandler SelectedDateTime;
        /// <summary>
        /// Raised only from a mouse click on the list, not on every focus change; handlers read
        /// SelecctedDateTime for the timestamp.
        /// </summary>
        private void OnSelectedDateTime()
        {
            if (SelectedDateTime != null)
                SelectedDateTime(this, EventArgs.Empty);
        }
        public PageSmartResult()
        {
            InitializeComponent();
            // The row-number column stays hidden even though AddItem still fills it.
            this.colNo.Visible = false;
        }

        /// <summary>
        /// Set by the focus handler; holds default(DateTime) until a row has been focused.
        /// </summary>
        private DateTime selectedDateTime;

        public DateTime SelecctedDateTime
        {
            get { return selectedDateTime; }
        }

        /// <summary>
        /// Write-only; it replaces Value1 of the first format condition, which the designer creates
        /// as Value greater than or equal to 50 and which colours the whole row. With a threshold
        /// of 70, a row with value 65 loses the highlight. Nothing happens if no condition exists.
        /// </summary>
        public int SetThreshold
        {
            set
            {
                if (this.lstSmartResult.FormatConditions.Count > 0)
                {
                    this.lstSmartResult.FormatConditions[0].Value1 = value;
                }
            }
        }
        /// <summary>
        /// Every node is scanned and each match is focused, so the last match wins; with no match
        /// the focus stays where it was.
        /// </summary>
        public DateTime SetSelectedDateTime
        {
            set
            {
                DateTime compareTime;

                foreach (TreeListNode node in lstSmartResult.Nodes)
                {
                    // The cast requires every node's DateTime cell to hold a DateTime.
                    compareTime = (DateTime)node.GetValue(this.colDatetime);
                    if (value == compareTime)
                    {
                        this.lstSmartResult.SetFocusedNode(node);
                    }
                }
            }
        }
        /// <summary>
        /// The row number is the current node count plus one, so rows are numbered 1, 2, 3 in the
        /// order they are added. A failed append is logged and that row is skipped.
        /// </summary>
        private void AddItem(DateTime dateTime, int motionValue)
        {
            try
            {
                lstSmartResult.AppendNode(new object[] { (lstSmartResult.Nodes.Count + 1), dateTime, motionValue }, null);

            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }
        }

        private void SetDataThread()
        {
            int motionValue;


            try
            {
                // The lock on the dictionary is held for the whole rebuild, including while Invoke
                // waits for the UI thread.
                lock (this.MotionResult)
                {
                    // When run from the thread that LoadData starts, this normally takes the
                    // Invoke branch, and Invoke blocks until the UI thread finishes the rebuild.
                    if (lstSmartResult.InvokeRequired)
                    {
                        lstSmartResult.Invoke(new MethodInvoker(() =>
                            {
                                lstSmartResult.BeginUpdate();
                                lstSmartResult.Nodes.Clear();

                                try
                                {
                                    foreach (DateTime dateTime in this.MotionResult.Keys)
                                    {
                                        // Each timestamp's motion value is the largest entry in
                                        // its list, starting from 0. For example, [12, 57, 30]
                                        // gives 57, while an empty list or only negative entries
                                        // give 0.
                                        motionValue = 0;

                                        foreach (int value in this.MotionResult[dateTime])
                                        {
                                            if (motionValue <= value)
                                            {
                                                motionValue = value;
                                            }
                                        }

                                        AddItem(dateTime, motionValue);
                                    }

                                }
                                finally
                                {
                                    lstSmartResult.EndUpdate();
                                }
                            }
                            ));
                    }
                    else
                    {
                        // Runs when the call is already on the UI thread, with the same rebuild
                        // logic as the marshalled branch.
                        lstSmartResult.BeginUpdate();
                        lstSmartResult.Nodes.Clear();

                        try
                        {
                            foreach (DateTime dateTime in this.MotionResult.Keys)
                            {
                                motionValue = 0;

                                foreach (int value in this.MotionResult[dateTime])
                                {
                                    if (motionValue <= value)
                                    {
                                        motionValue = value;
                                    }
                                }

                                AddItem(dateTime, motionValue);
                            }

                        }
                        finally
                        {
                            lstSmartResult.EndUpdate();
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }

            // Runs after a successful rebuild and also after a logged failure, because it is
            // outside the try; commandsModel is assigned by LoadData before the thread starts.
            this.commandsModel.ExecuteCommand(this, CommandEnum.CompletedSmartResult, null);

        }
        /// <summary>
        /// Called first in Dispose with the same flag and currently does nothing.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {

        }
        private Dictionary<DateTime, List<int>> MotionResult;
        private  Teldalia.Client.Shared.Interfaces.ICommandsModel commandsModel;
        /// <summary>
        /// The dictionary is kept by reference and read later on the worker thread. Every call
        /// starts a new thread without keeping a reference to it, so overlapping calls can each
        /// rebuild the list, one after another, under the lock.
        /// </summary>
        public void LoadData(Dictionary<DateTime, List<int>> dicMotionResult, Teldalia.Client.Shared.Interfaces.ICommandsModel commandsModel)
        {
            // Runs on the caller's thread, so old rows vanish at once, before the worker refills
            // the list.
            this.lstSmartResult.Nodes.Clear();
            this.MotionResult = dicMotionResult;
            this.commandsModel = commandsModel;
            Thread thread = new Thread(new ThreadStart(this.SetDataThread));
            thread.Start();
        }

        private void lstSmartResult_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // The focused node is null when the list has been emptied, for example by a clear.
            if (lstSmartResult.FocusedNode == null)
            {
                return;
            }

            this.selectedDateTime = (DateTime)lstSmartResult.FocusedNode.GetValue(this.colDatetime);
        }
       

        /// <summary>
        /// Fires on any click within the list, even one that does not change the focused row, and
        /// reports whatever timestamp was last recorded.
        /// </summary>
        private void lstSmartResult_MouseClick(object sender, MouseEventArgs e)
        {
            OnSelectedDateTime();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.BeforeDisposeComponents(disposing);

            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSmartResult));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition condMotion = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();

            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstSmartResult = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDatetime = new DevExpress.XtraTreeList.Columns.TreeListColumn();

            ((System.ComponentModel.ISupportInitialize)(this.lstSmartResult)).BeginInit();
            this.SuspendLayout();

            this.colValue.AppearanceCell.Options.UseTextOptions = true;
            this.colValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colValue, "colValue");
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // lstSmartResult
            // 
            this.lstSmartResult.AllowCopyByDragDrop = false;
            this.lstSmartResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstSmartResult.CheckboxColumn = null;
            this.lstSmartResult.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.colNo,this.colDatetime ,this.colValue});

            resources.ApplyResources(this.lstSmartResult, "lstSmartResult");
            condMotion.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            condMotion.Appearance.Options.UseForeColor = true;
            condMotion.ApplyToRow = true;
            condMotion.Column = this.colValue;
            condMotion.Condition = DevExpress.XtraGrid.FormatConditionEnum.GreaterOrEqual;
            condMotion.Value1 = 50;
            this.lstSmartResult.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {condMotion});
            this.lstSmartResult.Name = "lstSmartResult";
            this.lstSmartResult.OptionsBehavior.AutoMoveRowFocus = true;
            this.lstSmartResult.OptionsBehavior.DragNodes = true;
            this.lstSmartResult.OptionsBehavior.Editable = false;
            this.lstSmartResult.OptionsBehavior.PopulateServiceColumns = true;
            this.lstSmartResult.OptionsBehavior.ResizeNodes = false;
            this.lstSmartResult.OptionsMenu.EnableColumnMenu = false;
            this.lstSmartResult.OptionsMenu.EnableFooterMenu = false;
            this.lstSmartResult.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSmartResult.OptionsView.ShowFocusedFrame = false;
            this.lstSmartResult.OptionsView.ShowHorzLines = false;
            this.lstSmartResult.OptionsView.ShowIndicator = false;
            this.lstSmartResult.OptionsView.ShowRoot = false;
            this.lstSmartResult.OptionsView.ShowVertLines = false;
            this.lstSmartResult.PopupHandler = null;
            this.lstSmartResult.ReadOnly = false;
            this.lstSmartResult.UseCustomCellDrawing = false;
            this.lstSmartResult.UseDefaultImage = false;
            this.lstSmartResult.UsePreFocus = false;
            this.lstSmartResult.MouseClick += new MouseEventHandler(lstSmartResult_MouseClick);
            this.lstSmartResult.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSmartResult_FocusedNodeChanged);
            this.colNo.AppearanceCell.Options.UseFont = true;
            this.colNo.AppearanceCell.Options.UseTextOptions = true;
            this.colNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            this.colNo.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colNo.AppearanceHeader.Font")));
            this.colNo.AppearanceHeader.Options.UseFont = true;
            this.colNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.FieldName = "No.";
            this.colNo.Name = "colNo";
            this.colNo.OptionsColumn.AllowMove = false;
            this.colNo.OptionsColumn.AllowMoveToCustomizationForm = false;


            this.colDatetime.AppearanceCell.Options.UseFont = true;
            this.colDatetime.AppearanceCell.Options.UseTextOptions = true;
            this.colDatetime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            this.colDatetime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDatetime.AppearanceHeader.Font")));
            this.colDatetime.AppearanceHeader.Options.UseFont = true;
            this.colDatetime.AppearanceHeader.Options.UseTextOptions = true;
            this.colDatetime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDatetime, "colDatetime");
            this.colDatetime.FieldName = "DateTime";
            this.colDatetime.Name = "colDatetime";
            this.colDatetime.OptionsColumn.AllowMove = false;
            this.colDatetime.OptionsColumn.AllowMoveToCustomizationForm = false;

            this.Controls.Add(this.lstSmartResult);
            this.Name = "PageSmartResult";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.lstSmartResult)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its columns are No., DateTime and Value in that order, matching the three-element value
        /// array built in AddItem.
        /// </summary>
        private TeldaliaTreeList lstSmartResult;
        private TreeListColumn colNo;
        private TreeListColumn colDatetime;
        private TreeListColumn colValue;

    }
}
