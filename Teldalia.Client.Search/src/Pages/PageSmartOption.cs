/*
 * Hosts a collapsible panel where the user picks a start and end date and time, plus sensitivity,
 * noise-filter and frame-count settings for a motion search, and raises events that carry those
 * values. LoadData must run first, since it stores the PmodSmartSearch model that UpdateStatus and
 * the stop handler read, and fills the range with a one-hour default. A start goes from the start
 * button's CheckedChanged handler, which checks the range, to OnSmartSearchStartEvent, which sends
 * the settings and then calls UpdateStatus to lock or unlock the controls. The stop button and
 * StopMotion call UpdateStatus(false), which restores the controls and clears the model's search
 * flag, while ShowOption and the expand handlers toggle panelOption and raise ChangedSmartOption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Generic;
using Teldalia.Client.Search.Properties;

namespace Teldalia.Client.Search.Pages
{
	/// <summary>
	/// PageSmartOption에 대한 요약 설명입니다.
	/// </summary>
	public class PageSmartOption : Shared.Pages.TeldaliaPageBase
	{
		#region Field
		
		/// <summary>
		/// Holds the visibility last requested through ShowOption, even when a running search kept
		/// the panel unchanged; OptionStatus returns this value.
		/// </summary>
		bool optionStatus = false;
		/// <summary>
		/// Cleared when UpdateStatus takes the stop path, and one of the two conditions
		/// OnSmartSearchStartEvent checks before raising SmartSearchStartEvent.
		/// </summary>
		bool sendEvent = false;
		/// <summary>
		/// Set by LoadData and read by UpdateStatus and butSmartStop_Click, so LoadData has to run
		/// before either of them.
		/// </summary>
		PmodSmartSearch model;

		#endregion Field

		#region Constructor

		/// <summary>
		/// Builds the controls and wires the editor, slider and button handlers through
		/// InitializeComponent; the range and model stay unset until LoadData.
		/// </summary>
		public PageSmartOption ( )
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent ( );

		}

		#endregion

		#region Public Method

		// 설정된 데이터 셋
		public void LoadData ( DateTime datetime, PmodSmartSearch pmodSmartSearch )
		{
			// Handlers are detached while the range is set from code, so loading does not raise
			// ChangedSearchTime or re-enable the buttons. Detaching first keeps exactly one
			// subscription each after the re-add below.
			this.dateSmartStart.EditValueChanged -= new EventHandler( this.dateSmartStart_EditValueChanged );
			this.timeSmartStart.EditValueChanged -= new EventHandler( this.timeSmartStart_EditValueChanged );
			this.dateSmartEnd.EditValueChanged -= new EventHandler( this.dateSmartEnd_EditValueChanged );
			this.timeSmartEnd.EditValueChanged -= new EventHandler( this.timeSmartEnd_EditValueChanged );

			model = pmodSmartSearch;

			// The end defaults to one hour after the start, e.g. 10:30:00 gives 11:30:00. Both the
			// date and time editors take dtime, so a start at 23:30 moves the end to the next day.
			DateTime dtime = datetime.AddHours ( 1 );

			this.dateSmartStart.DateTime = datetime;
			this.timeSmartStart.Time = datetime;

			this.dateSmartEnd.DateTime = dtime;
			this.timeSmartEnd.Time = dtime;

			this.dateSmartStart.EditValueChanged += new EventHandler( this.dateSmartStart_EditValueChanged );
			this.timeSmartStart.EditValueChanged += new EventHandler( this.timeSmartStart_EditValueChanged );
			this.dateSmartEnd.EditValueChanged += new EventHandler( this.dateSmartEnd_EditValueChanged );
			this.timeSmartEnd.EditValueChanged += new EventHandler( this.timeSmartEnd_EditValueChanged );
		}

		// 스톱모션
		public void StopMotion ( )
		{
			// Takes the same path as the stop button's first step, but raises no event to
			// subscribers.
			UpdateStatus(false);
		}

		// 옵션패널 보여주기/숨기기
		public void ShowOption ( bool show )
		{
			optionStatus = show;
			// While a search runs in display mode, the panel is left as it is, but optionStatus
			// still records the requested state.
			if ( this.butSmartStart.Checked && this.m_checkNonDisplay.Checked == false )
				return;				

			if ( show == true )
			{
				if ( panelOption.Visible == true )
					return;

				// The label names the action the next click performs: HideSmartOption while the
				// panel is open, ShowSmartOption while it is closed.
				lblExpand.Text = Resources.HideSmartOption;

				panelOption.Visible = true;
			}
			else
			{
				if ( panelOption.Visible == false )
					return;

				lblExpand.Text = Resources.ShowSmartOption;

				panelOption.Visible = false;
			}


			// Raised only when visibility actually changed; the early returns above skip it.
			OnChangedSmartOption ( );
		}

		// 시작/정지 상태 업데이트 
		public void UpdateStatus(bool isStart)
		{
			// Status may be reported from another thread. Invoke runs this on the UI thread and
			// waits for it to finish.
			if (base.InvokeRequired == true)
			{
				base.Invoke(new MethodInvoker(delegate()
				{
					UpdateStatus(isStart);
				}));
				// Without this return the body would also run on the calling thread after the
				// UI-thread call finished.
				return;
			}

			try
			{
				if (isStart == true)
				{
					// The start path hides the expand label and button, so those two can't toggle
					// the options while the search runs.
					lblExpand.Hide();
					butExpand.Hide();

					this.labelStart.Text = Resources.MotionSearching;
					loadingCircle.Visible = true;
					loadingCircle.Active = true;

					// In non-display mode the start button is released at once, so ShowOption is
					// not blocked during the search.
					if ( this.m_checkNonDisplay.Checked == true )
						this.butSmartStart.Checked = false;	

					// Locks the range, the settings and the start button, but leaves butSmartStop
					// enabled so the search can still be stopped.
					panelSmartTime.Enabled= false;
					panelSmartOption.Enabled = false;
					butSmartStart.Enabled = false;
				}
				else
				{
					lblExpand.Show();
					butExpand.Show();

					labelStart.Text = Resources.MotionSearchStop;
					loadingCircle.Visible = false;
					loadingCircle.Active = false;

					panelSmartTime.Enabled= true;
					panelSmartOption.Enabled = true;
					// Unchecking raises butSmartStart_CheckedChanged again; with Checked false it
					// passes every check and does nothing more.
					this.butSmartStart.Checked = false;
					butSmartStart.Enabled = true;
					// The stop path clears the model flag, so the check below always stops the
					// spinner here.
					model.MotionSearchStatus = false;
					this.sendEvent = false;
				}

				// The final spinner state follows model.MotionSearchStatus and overrides the
				// activation above.
				if(model.MotionSearchStatus)
					loadingCircle.Active = true;
				else
					loadingCircle.Active = false;

			}
			catch (Exception ex)
			{
				// Any exception in the update is logged and kept from the caller, so a failed UI
				// change does not reach the worker that reported the status.
				LogWriter.WriteLogEntry ( ex );	
			}
		}

		// 스마트 시작 시간
		public DateTime StartTime
		{
			get 
			{
				// The date comes from the date editor and the time of day from the time editor.
				// Seconds are kept; milliseconds are dropped.
				DateTime startDate = dateSmartStart.DateTime;
				// For example, day D in the date editor and 09:15:30.250 in the time editor give
				// day D at 09:15:30.
				return new DateTime(startDate.Year, dateSmartStart.DateTime.Month, dateSmartStart.DateTime.Day, 
									timeSmartStart.Time.Hour, timeSmartStart.Time.Minute, timeSmartStart.Time.Second);
			}
		}

		//스마트 종료 시간
		public DateTime EndTime
		{
			get 
			{
				// Built the same way as StartTime, so the checks in butSmartStart_CheckedChanged
				// compare whole seconds.
				DateTime endDate = dateSmartEnd.DateTime;
				return new DateTime(endDate.Year, dateSmartEnd.DateTime.Month, dateSmartEnd.DateTime.Day, 
									timeSmartEnd.Time.Hour, timeSmartEnd.Time.Minute, timeSmartEnd.Time.Second);
			}
		}

		// 스마트 시작 이벤트
		public event SmartSearchStart SmartSearchStartEvent;
		/// <summary>
		/// The event arguments are, in order, the range, both slider values, the frame count as an
		/// int, the start button's Checked state and the non-display flag.
		/// </summary>
		protected void OnSmartSearchStartEvent()
		{
			if(SmartSearchStartEvent != null || this.sendEvent == true)
				SmartSearchStartEvent(new SmartSearchStartEventArgs(StartTime,EndTime,sliderSensitivity.Value,sliderNoiseFilter.Value,Convert.ToInt32(spinFrameAnalysis.Value),butSmartStart.Checked,m_checkNonDisplay.Checked) );

			// The panel state follows the start button. Checked shows the busy state, unchecked
			// restores the controls.
			UpdateStatus(butSmartStart.Checked);
		}

		// 시간 변경 이벤트
		public event EventHandler ChangedSearchTime;
		/// <summary>
		/// Called by each of the four date and time editors' change handlers, but not while
		/// LoadData has them detached.
		/// </summary>
		protected void OnChangedSearchTime()
		{
			// Any edit to the range re-enables start, stop and the options.
			butSmartStart.Enabled = true;
			butSmartStop.Enabled = true;
			panelSmartOption.Enabled = true;

			if(ChangedSearchTime != null)
				ChangedSearchTime(this, EventArgs.Empty);
		}

		// 옵션 변경 이벤트
		public event EventHandler ChangedSmartOption;
		/// <summary>
		/// Raised only from ShowOption, after panelOption's visibility and the label text have
		/// changed.
		/// </summary>
		private void OnChangedSmartOption()
		{
			if(ChangedSmartOption != null)
				ChangedSmartOption(this, EventArgs.Empty);
		}

		// 감도
		public int Sensitivity
		{
			get { return sliderSensitivity.Value; }
		}

		// 노이즈 필터
		public int NoiseFilter
		{
			get { return sliderNoiseFilter.Value; }
		}

		// 프레임 분석갯수
		public int FrameAnalysis
		{
			// The spin editor is limited to 1 to 30 in the designer.
			get { return Convert.ToInt32(spinFrameAnalysis.Value); }
		} 

		// 옵션 상태
		public bool OptionStatus
		{
			get { return optionStatus; }
		}

		#endregion Public Method

		#region Control Event
		/// <summary>
		/// 스마트 검색
		/// </summary>
		private void butSmartStart_CheckedChanged(object sender, System.EventArgs e)
		{
			// An empty or reversed range is refused. Unchecking here re-enters this handler with
			// Checked false, which falls through every branch.
			if(this.StartTime >= this.EndTime && butSmartStart.Checked == true)
			{
				// Setting Checked here re-enters this handler before the message box shows. That
				// nested call returns without raising anything.
				butSmartStart.Checked = false;

				CustomMessageBox.Show(Resources.SmartSearchTimeError, Resources.SmartSearchTitle,
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

				return;
			}
			
				// A range of exactly one second is refused too, so a search spans at least two
				// seconds: 10:00:00 to 10:00:01 is rejected, 10:00:00 to 10:00:02 is accepted.
				if(this.StartTime.AddSeconds(1) == this.EndTime && butSmartStart.Checked == true)
				{
					butSmartStart.Checked = false;

					CustomMessageBox.Show(Resources.Smart1MoreTime, Resources.SmartSearchTitle,
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

					return;
				}

			// Only a valid range with the button checked reaches OnSmartSearchStartEvent, which
			// then puts the page into its busy state.
			if(butSmartStart.Checked == true)
				this.OnSmartSearchStartEvent();
		}

		/// <summary>
		/// 스마트 정지
		/// </summary>
		private void butSmartStop_Click(object sender, System.EventArgs e)
		{
			// The controls are always restored first, even when nothing is playing and no event
			// follows.
			this.UpdateStatus(false);

			// The stop event is raised only while the model is playing. UpdateStatus has already
			// unchecked the start button, so the event carries a stop request.
			if(this.model.Playing == false)
				return;

			this.OnSmartSearchStartEvent();
		}

		private void sliderSensitivity_ValueChanged(object sender, EventArgs e)
		{
			// The sensitivity slider ranges from 5 to 50 and the noise filter from 40 to 400, as
			// set in the designer.
			labelSensitivity.Text = this.sliderSensitivity.Value + "";
		}

		/// <summary>
		/// Mirrors the slider value into its label as a decimal string. For example, 120 shows as
		/// "120".
		/// </summary>
		private void sliderNoiseFilter_ValueChanged(object sender, EventArgs e)
		{
			labelNoiseFilter.Text = this.sliderNoiseFilter.Value + "";
		}

		private void butExpand_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e )
		{
			// Toggles on the panel's current visibility rather than on optionStatus, so a request
			// that a running search blocked does not invert the next click.
			if ( panelOption.Visible == true )
				this.ShowOption(false);
			else
				this.ShowOption(true);
		}

		/// <summary>
		/// All the expand triggers go through butExpand_ButtonClick, so the label text and
		/// ChangedSmartOption stay in step whichever one is used.
		/// </summary>
		private void linkLabelOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Event args are passed as null; butExpand_ButtonClick does not read them.
			butExpand_ButtonClick(this, null);
		}

		/// <summary>
		/// panelHide is the bar behind the expand controls and status label, so clicks on its empty
		/// area land here.
		/// </summary>
		private void panelHide_Click(object sender, EventArgs e)
		{
			// Clicking the collapsed bar only expands the options; it never collapses them.
			if(panelOption.Visible == true)
				return;

			butExpand_ButtonClick(this, null);
		}

		private void lblExpand_Click(object sender, EventArgs e)
		{
			butExpand_ButtonClick(this, null);
		}

		/// <summary>
		/// The four editor handlers are the same. LoadData detaches and reattaches them by these
		/// method references, so their names must match there.
		/// </summary>
		private void dateSmartStart_EditValueChanged(object sender, EventArgs e)
		{
			this.OnChangedSearchTime();
		}

		private void timeSmartStart_EditValueChanged(object sender, EventArgs e)
		{
			this.OnChangedSearchTime();
		}

		private void dateSmartEnd_EditValueChanged(object sender, EventArgs e)
		{
			this.OnChangedSearchTime();
		}

		private void timeSmartEnd_EditValueChanged(object sender, EventArgs e)
		{
			this.OnChangedSearchTime();
		}

		private void butNonDisplaySmartStart_CheckedChanged(object sender, EventArgs e)
		{

		}
		#endregion Control Event

		#region Component Designer generated code
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		#region Define

		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.TimeEdit timeSmartStart;
		private DevExpress.XtraEditors.TimeEdit timeSmartEnd;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl sliderSensitivity;
		private DevExpress.XtraEditors.LabelControl labelSensitivity;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private Teldalia.Client.Shared.Controls.LineControl lineControl3;
		private Teldalia.Client.Shared.Controls.LineControl lineControl4;
		private DevExpress.XtraEditors.SpinEdit spinFrameAnalysis;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelNoiseFilter;
		private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl sliderNoiseFilter;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		/// <summary>
		/// Holds the range editors, the option settings and both start and stop buttons; ShowOption
		/// shows or hides it as a whole.
		/// </summary>
		private System.Windows.Forms.Panel panelOption;
		/// <summary>
		/// Stays in the page's Controls at all times and carries the expand button, spinner and
		/// status labels shown by UpdateStatus.
		/// </summary>
		private System.Windows.Forms.Panel panelHide;
		private DevExpress.XtraEditors.LabelControl lblExpand;
		private DevExpress.XtraEditors.LabelControl labelStatus;
		private DevExpress.XtraEditors.LabelControl labelStart;
		private Teldalia.Client.Shared.Controls.LoadingCircle loadingCircle;
		private Teldalia.Client.Shared.Controls.TeldaliaButton butSmartStop;
		/// <summary>
		/// Its Checked value goes out in the start event and decides whether ShowOption may change
		/// the panel during a search.
		/// </summary>
		DevExpress.XtraEditors.CheckEdit m_checkNonDisplay;
		private System.Windows.Forms.Panel panelSmartTime;
		private System.Windows.Forms.Panel panelSmartOption;
		private Teldalia.Client.Shared.Controls.TeldaliaButton butSmartStart;
		private DevExpress.XtraEditors.ButtonEdit butExpand;
		private Teldalia.Client.Shared.Controls.CustomDateEdit dateSmartStart;
		private Teldalia.Client.Shared.Controls.CustomDateEdit dateSmartEnd;

		#endregion Define
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		/// 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSmartOption));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.dateSmartStart = new Teldalia.Client.Shared.Controls.CustomDateEdit();
			this.timeSmartStart = new DevExpress.XtraEditors.TimeEdit();
			this.dateSmartEnd = new Teldalia.Client.Shared.Controls.CustomDateEdit();
			this.timeSmartEnd = new DevExpress.XtraEditors.TimeEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.sliderSensitivity = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
			this.labelSensitivity = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.lineControl3 = new Teldalia.Client.Shared.Controls.LineControl();
			this.lineControl4 = new Teldalia.Client.Shared.Controls.LineControl();
			this.spinFrameAnalysis = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelNoiseFilter = new DevExpress.XtraEditors.LabelControl();
			this.sliderNoiseFilter = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.panelOption = new System.Windows.Forms.Panel();
			this.butSmartStart = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.panelSmartOption = new System.Windows.Forms.Panel();
			this.m_checkNonDisplay = new DevExpress.XtraEditors.CheckEdit();
			this.panelSmartTime = new System.Windows.Forms.Panel();
			this.butSmartStop = new Teldalia.Client.Shared.Controls.TeldaliaButton();
			this.panelHide = new System.Windows.Forms.Panel();
			this.butExpand = new DevExpress.XtraEditors.ButtonEdit();
			this.loadingCircle = new Teldalia.Client.Shared.Controls.LoadingCircle(this.components);
			this.labelStart = new DevExpress.XtraEditors.LabelControl();
			this.labelStatus = new DevExpress.XtraEditors.LabelControl();
			this.lblExpand = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.dateSmartStart.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSmartStart.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeSmartStart.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSmartEnd.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSmartEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeSmartEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinFrameAnalysis.Properties)).BeginInit();
			this.panelOption.SuspendLayout();
			this.panelSmartOption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_checkNonDisplay.Properties)).BeginInit();
			this.panelSmartTime.SuspendLayout();
			this.panelHide.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.butExpand.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
			this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
			this.labelControl7.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl7.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
			this.labelControl8.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl8.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// dateSmartStart
			// 
			resources.ApplyResources(this.dateSmartStart, "dateSmartStart");
			this.dateSmartStart.Name = "dateSmartStart";
			this.dateSmartStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dateSmartStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateSmartStart.Properties.Buttons"))))});
			this.dateSmartStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateSmartStart.EditValueChanged += new System.EventHandler(this.dateSmartStart_EditValueChanged);
			// 
			// timeSmartStart
			// 
			resources.ApplyResources(this.timeSmartStart, "timeSmartStart");
			this.timeSmartStart.Name = "timeSmartStart";
			this.timeSmartStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeSmartStart.EditValueChanged += new System.EventHandler(this.timeSmartStart_EditValueChanged);
			// 
			// dateSmartEnd
			// 
			resources.ApplyResources(this.dateSmartEnd, "dateSmartEnd");
			this.dateSmartEnd.Name = "dateSmartEnd";
			this.dateSmartEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dateSmartEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateSmartEnd.Properties.Buttons"))))});
			this.dateSmartEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateSmartEnd.EditValueChanged += new System.EventHandler(this.dateSmartEnd_EditValueChanged);
			// 
			// timeSmartEnd
			// 
			resources.ApplyResources(this.timeSmartEnd, "timeSmartEnd");
			this.timeSmartEnd.Name = "timeSmartEnd";
			this.timeSmartEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeSmartEnd.EditValueChanged += new System.EventHandler(this.timeSmartEnd_EditValueChanged);
			// 
			// labelControl9
			// 
			this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
			this.labelControl9.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl9.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// sliderSensitivity
			// 
			this.sliderSensitivity.BackColor = System.Drawing.Color.Transparent;
			this.sliderSensitivity.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
			this.sliderSensitivity.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
			this.sliderSensitivity.BorderRoundRectSize = new System.Drawing.Size(4, 4);
			this.sliderSensitivity.ElapseBaseValue = 0;
			this.sliderSensitivity.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
			this.sliderSensitivity.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
			this.sliderSensitivity.LargeChange = ((uint)(5u));
			resources.ApplyResources(this.sliderSensitivity, "sliderSensitivity");
			this.sliderSensitivity.Maximum = 50;
			this.sliderSensitivity.Minimum = 5;
			this.sliderSensitivity.Name = "sliderSensitivity";
			this.sliderSensitivity.SmallChange = ((uint)(1u));
			this.sliderSensitivity.ThumbInnerColor = System.Drawing.Color.Gainsboro;
			this.sliderSensitivity.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.sliderSensitivity.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
			this.sliderSensitivity.ThumbRoundRectSize = new System.Drawing.Size(3, 3);
			this.sliderSensitivity.ThumbSize = 5;
			this.sliderSensitivity.Value = 10;
			this.sliderSensitivity.ValueChanged += new System.EventHandler(this.sliderSensitivity_ValueChanged);
			// 
			// labelSensitivity
			// 
			this.labelSensitivity.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSensitivity.Appearance.Font")));
			this.labelSensitivity.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelSensitivity.Appearance.ForeColor")));
			resources.ApplyResources(this.labelSensitivity, "labelSensitivity");
			this.labelSensitivity.Name = "labelSensitivity";
			// 
			// labelControl11
			// 
			this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
			this.labelControl11.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl11.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Name = "labelControl11";
			// 
			// lineControl3
			// 
			this.lineControl3.BackColor = System.Drawing.Color.Transparent;
			this.lineControl3.FitLineToArea = false;
			this.lineControl3.LineColor = System.Drawing.Color.White;
			this.lineControl3.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.lineControl3.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Vertical;
			this.lineControl3.LineWidth = 2;
			resources.ApplyResources(this.lineControl3, "lineControl3");
			this.lineControl3.Name = "lineControl3";
			// 
			// lineControl4
			// 
			this.lineControl4.BackColor = System.Drawing.Color.Transparent;
			this.lineControl4.FitLineToArea = false;
			this.lineControl4.LineColor = System.Drawing.Color.White;
			this.lineControl4.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.lineControl4.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Vertical;
			this.lineControl4.LineWidth = 2;
			resources.ApplyResources(this.lineControl4, "lineControl4");
			this.lineControl4.Name = "lineControl4";
			// 
			// spinFrameAnalysis
			// 
			resources.ApplyResources(this.spinFrameAnalysis, "spinFrameAnalysis");
			this.spinFrameAnalysis.Name = "spinFrameAnalysis";
			this.spinFrameAnalysis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinFrameAnalysis.Properties.Mask.EditMask = resources.GetString("spinFrameAnalysis.Properties.Mask.EditMask");
			this.spinFrameAnalysis.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinFrameAnalysis.Properties.Mask.ShowPlaceHolders")));
			this.spinFrameAnalysis.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinFrameAnalysis.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spinFrameAnalysis.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.spinFrameAnalysis.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// labelControl12
			// 
			this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
			this.labelControl12.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl12.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl12, "labelControl12");
			this.labelControl12.Name = "labelControl12";
			// 
			// labelNoiseFilter
			// 
			this.labelNoiseFilter.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelNoiseFilter.Appearance.Font")));
			this.labelNoiseFilter.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelNoiseFilter.Appearance.ForeColor")));
			resources.ApplyResources(this.labelNoiseFilter, "labelNoiseFilter");
			this.labelNoiseFilter.Name = "labelNoiseFilter";
			// 
			// sliderNoiseFilter
			// 
			this.sliderNoiseFilter.BackColor = System.Drawing.Color.Transparent;
			this.sliderNoiseFilter.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
			this.sliderNoiseFilter.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
			this.sliderNoiseFilter.BorderRoundRectSize = new System.Drawing.Size(4, 4);
			this.sliderNoiseFilter.ElapseBaseValue = 0;
			this.sliderNoiseFilter.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
			this.sliderNoiseFilter.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
			this.sliderNoiseFilter.LargeChange = ((uint)(5u));
			resources.ApplyResources(this.sliderNoiseFilter, "sliderNoiseFilter");
			this.sliderNoiseFilter.Maximum = 400;
			this.sliderNoiseFilter.Minimum = 40;
			this.sliderNoiseFilter.Name = "sliderNoiseFilter";
			this.sliderNoiseFilter.SmallChange = ((uint)(1u));
			this.sliderNoiseFilter.ThumbInnerColor = System.Drawing.Color.Gainsboro;
			this.sliderNoiseFilter.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.sliderNoiseFilter.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
			this.sliderNoiseFilter.ThumbRoundRectSize = new System.Drawing.Size(3, 3);
			this.sliderNoiseFilter.ThumbSize = 5;
			this.sliderNoiseFilter.Value = 40;
			this.sliderNoiseFilter.ValueChanged += new System.EventHandler(this.sliderNoiseFilter_ValueChanged);
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
			this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// panelOption
			// 
			this.panelOption.BackColor = System.Drawing.Color.Transparent;
			this.panelOption.Controls.Add(this.butSmartStart);
			this.panelOption.Controls.Add(this.panelSmartOption);
			this.panelOption.Controls.Add(this.panelSmartTime);
			this.panelOption.Controls.Add(this.butSmartStop);
			this.panelOption.Controls.Add(this.labelControl7);
			this.panelOption.Controls.Add(this.labelControl2);
			this.panelOption.Controls.Add(this.labelControl1);
			this.panelOption.Controls.Add(this.labelControl8);
			this.panelOption.Controls.Add(this.lineControl4);
			this.panelOption.Controls.Add(this.lineControl3);
			resources.ApplyResources(this.panelOption, "panelOption");
			this.panelOption.Name = "panelOption";
			// 
			// butSmartStart
			// 
			this.butSmartStart.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("butSmartStart.Appearance.Font")));
			this.butSmartStart.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("butSmartStart.Appearance.ForeColor")));
			this.butSmartStart.Appearance.Options.UseFont = true;
			this.butSmartStart.Appearance.Options.UseForeColor = true;
			this.butSmartStart.AutoSizeToImage = false;
			this.butSmartStart.ButtonImage = ((System.Drawing.Image)(resources.GetObject("butSmartStart.ButtonImage")));
			this.butSmartStart.ButtonImage_Click = ((System.Drawing.Image)(resources.GetObject("butSmartStart.ButtonImage_Click")));
			this.butSmartStart.ButtonImage_Disabled = null;
			this.butSmartStart.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("butSmartStart.ButtonImage_Over")));
			this.butSmartStart.ButtonImage_Region = null;
			this.butSmartStart.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
			resources.ApplyResources(this.butSmartStart, "butSmartStart");
			this.butSmartStart.Name = "butSmartStart";
			this.butSmartStart.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.OnlyText;
			this.butSmartStart.ToolTip = global::Teldalia.Client.Search.Properties.Resources.Smart_Start;
			this.butSmartStart.CheckedChanged += new System.EventHandler(this.butSmartStart_CheckedChanged);
			// 
			// panelSmartOption
			// 
			this.panelSmartOption.Controls.Add(this.labelControl4);
			this.panelSmartOption.Controls.Add(this.labelControl9);
			this.panelSmartOption.Controls.Add(this.m_checkNonDisplay);
			this.panelSmartOption.Controls.Add(this.sliderSensitivity);
			this.panelSmartOption.Controls.Add(this.labelSensitivity);
			this.panelSmartOption.Controls.Add(this.labelControl11);
			this.panelSmartOption.Controls.Add(this.spinFrameAnalysis);
			this.panelSmartOption.Controls.Add(this.labelControl12);
			this.panelSmartOption.Controls.Add(this.labelNoiseFilter);
			this.panelSmartOption.Controls.Add(this.sliderNoiseFilter);
			resources.ApplyResources(this.panelSmartOption, "panelSmartOption");
			this.panelSmartOption.Name = "panelSmartOption";
			// 
			// m_checkNonDisplay
			// 
			resources.ApplyResources(this.m_checkNonDisplay, "m_checkNonDisplay");
			// 
			// m_checkNonDisplay.Properties
			// 
			this.m_checkNonDisplay.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkNonDisplay.Properties.Appearance.Font")));
			this.m_checkNonDisplay.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("m_checkNonDisplay.Properties.Appearance.ForeColor")));
			this.m_checkNonDisplay.Properties.Appearance.Options.UseFont = true;
			this.m_checkNonDisplay.Properties.Appearance.Options.UseForeColor = true;
			this.m_checkNonDisplay.Properties.Caption = resources.GetString("m_checkNonDisplay.Properties.Caption");
			this.m_checkNonDisplay.Name = "m_checkNonDisplay";
			this.m_checkNonDisplay.ToolTip = global::Teldalia.Client.Search.Properties.Resources.Smart_NonDisplay;
			// 
			// panelSmartTime
			// 
			this.panelSmartTime.Controls.Add(this.dateSmartStart);
			this.panelSmartTime.Controls.Add(this.timeSmartEnd);
			this.panelSmartTime.Controls.Add(this.dateSmartEnd);
			this.panelSmartTime.Controls.Add(this.timeSmartStart);
			resources.ApplyResources(this.panelSmartTime, "panelSmartTime");
			this.panelSmartTime.Name = "panelSmartTime";
			// 
			// butSmartStop
			// 
			this.butSmartStop.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("butSmartStop.Appearance.Font")));
			this.butSmartStop.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("butSmartStop.Appearance.ForeColor")));
			this.butSmartStop.Appearance.Options.UseFont = true;
			this.butSmartStop.Appearance.Options.UseForeColor = true;
			this.butSmartStop.AutoSizeToImage = false;
			this.butSmartStop.ButtonImage = ((System.Drawing.Image)(resources.GetObject("butSmartStop.ButtonImage")));
			this.butSmartStop.ButtonImage_Click = null;
			this.butSmartStop.ButtonImage_Disabled = null;
			this.butSmartStop.ButtonImage_Over = ((System.Drawing.Image)(resources.GetObject("butSmartStop.ButtonImage_Over")));
			this.butSmartStop.ButtonImage_Region = null;
			resources.ApplyResources(this.butSmartStop, "butSmartStop");
			this.butSmartStop.Name = "butSmartStop";
			this.butSmartStop.TextStyle = Teldalia.Client.Shared.Controls.TeldaliaButtonTextStyle.OnlyText;
			this.butSmartStop.ToolTip = global::Teldalia.Client.Search.Properties.Resources.Smart_Stop;
			this.butSmartStop.Click += new System.EventHandler(this.butSmartStop_Click);
			// 
			// panelHide
			// 
			this.panelHide.BackColor = System.Drawing.Color.Transparent;
			this.panelHide.Controls.Add(this.butExpand);
			this.panelHide.Controls.Add(this.loadingCircle);
			this.panelHide.Controls.Add(this.labelStart);
			this.panelHide.Controls.Add(this.labelStatus);
			this.panelHide.Controls.Add(this.lblExpand);
			resources.ApplyResources(this.panelHide, "panelHide");
			this.panelHide.Name = "panelHide";
			this.panelHide.Click += new System.EventHandler(this.panelHide_Click);
			// 
			// butExpand
			// 
			resources.ApplyResources(this.butExpand, "butExpand");
			this.butExpand.Name = "butExpand";
			this.butExpand.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("butExpand.Properties.Appearance.BackColor")));
			this.butExpand.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("butExpand.Properties.Appearance.Font")));
			this.butExpand.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("butExpand.Properties.Appearance.ForeColor")));
			this.butExpand.Properties.Appearance.Options.UseBackColor = true;
			this.butExpand.Properties.Appearance.Options.UseFont = true;
			this.butExpand.Properties.Appearance.Options.UseForeColor = true;
			this.butExpand.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
			serializableAppearanceObject2.Options.UseBackColor = true;
			serializableAppearanceObject2.Options.UseForeColor = true;
			this.butExpand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butExpand.Properties.Buttons"))), resources.GetString("butExpand.Properties.Buttons1"), ((int)(resources.GetObject("butExpand.Properties.Buttons2"))), ((bool)(resources.GetObject("butExpand.Properties.Buttons3"))), ((bool)(resources.GetObject("butExpand.Properties.Buttons4"))), ((bool)(resources.GetObject("butExpand.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("butExpand.Properties.Buttons6"))), global::Teldalia.SharedResources.SharedResources.Etc_ExpandDown, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, global::Teldalia.Client.Search.Properties.Resources.HideSmartOption, ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("butExpand.Properties.Buttons7"))))});
			this.butExpand.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.butExpand.Properties.ReadOnly = true;
			this.butExpand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.butExpand.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.butExpand_ButtonClick);
			// 
			// loadingCircle
			// 
			this.loadingCircle.Color = System.Drawing.Color.DarkGray;
			this.loadingCircle.InnerCircleRadius = 6;
			resources.ApplyResources(this.loadingCircle, "loadingCircle");
			this.loadingCircle.Name = "loadingCircle";
			this.loadingCircle.NumberSpoke = 9;
			this.loadingCircle.OuterCircleRadius = 7;
			this.loadingCircle.RotationSpeed = 100;
			this.loadingCircle.SpokeThickness = 4;
			this.loadingCircle.StylePreset = Teldalia.Client.Shared.Controls.LoadingCircle.StylePresets.MacOSX;
			// 
			// labelStart
			// 
			this.labelStart.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelStart.Appearance.Font")));
			this.labelStart.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelStart.Appearance.ForeColor")));
			resources.ApplyResources(this.labelStart, "labelStart");
			this.labelStart.Name = "labelStart";
			// 
			// labelStatus
			// 
			this.labelStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelStatus.Appearance.Font")));
			this.labelStatus.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelStatus.Appearance.ForeColor")));
			resources.ApplyResources(this.labelStatus, "labelStatus");
			this.labelStatus.Name = "labelStatus";
			// 
			// lblExpand
			// 
			resources.ApplyResources(this.lblExpand, "lblExpand");
			this.lblExpand.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblExpand.Appearance.Font")));
			this.lblExpand.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblExpand.Appearance.ForeColor")));
			this.lblExpand.Name = "lblExpand";
			this.lblExpand.Click += new System.EventHandler(this.lblExpand_Click);
			// 
			// PageSmartOption
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelOption);
			this.Controls.Add(this.panelHide);
			this.DoubleBuffered = true;
			this.Name = "PageSmartOption";
			((System.ComponentModel.ISupportInitialize)(this.dateSmartStart.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSmartStart.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeSmartStart.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSmartEnd.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSmartEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeSmartEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinFrameAnalysis.Properties)).EndInit();
			this.panelOption.ResumeLayout(false);
			this.panelOption.PerformLayout();
			this.panelSmartOption.ResumeLayout(false);
			this.panelSmartOption.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_checkNonDisplay.Properties)).EndInit();
			this.panelSmartTime.ResumeLayout(false);
			this.panelHide.ResumeLayout(false);
			this.panelHide.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.butExpand.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Releases the designer container that loadingCircle was built with, then lets the base
		/// page dispose itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
