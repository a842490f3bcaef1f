/*
 * Drives the search playback bar: forward and backward play, stop, single-frame steps, a speed
 * slider, an image resize slider, an audio source picker, and a calendar for picking the search
 * time. User actions become CommandEnum values sent through PmodMediaController.ExecuteCommand.
 * Changes coming back from the model (PropertyChanged, the binding source's ListChanged, a lost
 * connection) update the check and enabled states of the buttons. Initialize must be given a model
 * before the handlers run, because they dereference PresentationModel; Uninitialize, which Dispose
 * also reaches, detaches the model's events. The calendar popup requests per-month record
 * summaries, and a timer repaints it so that days with recordings show in red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaSliderControl;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.Search;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System.Reflection;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.LookAndFeel;

namespace Teldalia.Client.Search.Pages
{
    public partial class PageMediaController : BindingPageBase
    {
        /// <summary>
        /// The model set by Initialize and cleared by Uninitialize; while it is null, the handlers
        /// that call ExecuteCommand would throw.
        /// </summary>
        private PmodMediaController pmodMediaController;
        /// <summary>
        /// Started when the calendar popup opens and stopped by its own tick once the popup has
        /// closed, so it only runs while the calendar is showing.
        /// </summary>
        private readonly Timer dateEditTimer = new Timer(); 

        public PageMediaController()
        {
            // This must run first: every statement below touches controls that InitializeComponent
            // creates.
            InitializeComponent();

            // Width zero keeps the date editor itself out of sight; only its popup is used, opened
            // from butDateTime through ShowDatePicker.
            dateEdit1.Size = new Size(0, this.Size.Height);

            // Every 5000 ms while the popup is open, Datetimer_Tick repaints the calendar so
            // summary data that arrives after the request shows up.
            dateEditTimer.Interval = 5000;
            dateEditTimer.Tick += Datetimer_Tick;

            // These colours are set in code and replace the background that the designer gives the
            // volume popup.
            popupControlContainer2.BackColor = Color.FromArgb(71, 71, 71);
            teldaliaSliderControl1.BackColor = Color.FromArgb(71, 71, 71);

            // Both calls run after InitializeComponent, so images found on disk replace the
            // designer's resource images rather than being overwritten by them.
            SetToolTip();
            LoadImage();
        }

        #region Properties

        protected PmodMediaController PresentationModel
        {
            get { return pmodMediaController; }
            set { pmodMediaController = value; }
        }

        /// <summary>
        /// The width of column 1 of the outer layout; with fewer than two column styles the getter
        /// returns 0 and the setter does nothing.
        /// </summary>
        public float LeftOffset
        {
            get 
            {
                if (teldaliaLayoutPanel1.ColumnStyles.Count < 2)
                    return 0;

                return (float)teldaliaLayoutPanel1.ColumnStyles[1].Width; 
            }
            set 
            {
                if (teldaliaLayoutPanel1.ColumnStyles.Count < 2)
                    return;

                teldaliaLayoutPanel1.ColumnStyles[1].Width = value;
            }
        }

        #endregion 

        #region Methods

        /// <summary>
        /// Each playback image is looked up by name through GetSpecificImageFilePath. When a path
        /// comes back, the file replaces the image set in the designer; when it returns null, the
        /// built-in resource image stays.
        /// </summary>
        private void LoadImage()
        {
            string fileName;

            // The three panel backgrounds have no designer image, so a null path leaves those
            // panels without a background picture.
            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_background_left");
            if (fileName != null)
                panel1.BackgroundImage = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_background_right");
            if (fileName != null)
                panel2.BackgroundImage = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_background_center");
            if (fileName != null)
                panCenter.BackgroundImage = Image.FromFile(fileName);

            // Playback

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_back");
            if (fileName != null)
                buttonBack.ButtonImage = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_back_click");
            if (fileName != null)
                buttonBack.ButtonImage_Click = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_back_disabled");
            if (fileName != null)
                buttonBack.ButtonImage_Disabled = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_back_over");
            if (fileName != null)
                buttonBack.ButtonImage_Over = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_back_alpha");
            if (fileName != null)
                buttonBack.ButtonImage_Region = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_play");
            if (fileName != null)
                buttonPlay.ButtonImage = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_play_click");
            if (fileName != null)
                buttonPlay.ButtonImage_Click = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_play_disabled");
            if (fileName != null)
                buttonPlay.ButtonImage_Disabled = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_play_over");
            if (fileName != null)
                buttonPlay.ButtonImage_Over = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_play_alpha");
            if (fileName != null)
                buttonPlay.ButtonImage_Region = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_stop");
            if (fileName != null)
                buttonStop.ButtonImage = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_stop_click");
            if (fileName != null)
                buttonStop.ButtonImage_Click = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_stop_disabled");
            if (fileName != null)
                buttonStop.ButtonImage_Disabled = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_stop_over");
            if (fileName != null)
                buttonStop.ButtonImage_Over = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_stop_alpha");
            if (fileName != null)
                buttonStop.ButtonImage_Region = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_back");
            if (fileName != null)
                buttonStepBack.ButtonImage = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_back_click");
            if (fileName != null)
                buttonStepBack.ButtonImage_Click = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_back_disabled");
            if (fileName != null)
                buttonStepBack.ButtonImage_Disabled = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_back_over");
            if (fileName != null)
                buttonStepBack.ButtonImage_Over = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_back_alpha");
            if (fileName != null)
                buttonStepBack.ButtonImage_Region = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_forward");
            if (fileName != null)
                buttonStepForward.ButtonImage = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_forward_click");
            if (fileName != null)
                buttonStepForward.ButtonImage_Click = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_forward_disabled");
            if (fileName != null)
                buttonStepForward.ButtonImage_Disabled = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_forward_over");
            if (fileName != null)
                buttonStepForward.ButtonImage_Over = Image.FromFile(fileName);

            fileName = Teldalia.Common.Generic.Utilities.GetSpecificImageFilePath(null, "SearchPlayback_step_forward_alpha");
            if (fileName != null)
                buttonStepForward.ButtonImage_Region = Image.FromFile(fileName);
        }

        private void SetToolTip()
        {
            toolTip1.SetToolTip(buttonPlay, Properties.Resources.TipForwardPlay);
            toolTip1.SetToolTip(buttonBack, Properties.Resources.TipBackwardPlay);
            toolTip1.SetToolTip(buttonStop, Properties.Resources.TipStop);
            toolTip1.SetToolTip(buttonStepBack, Properties.Resources.TipStepBackward);
            toolTip1.SetToolTip(buttonStepForward, Properties.Resources.TipStepForward);
        }
        /// <summary>
        /// Called from Dispose before the components are disposed, whatever the disposing flag, so
        /// the model's event handlers are detached before the controls go away.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            Uninitialize();
        }

        /// <summary>
        /// Keeps forward and backward play mutually exclusive on screen: starting one unchecks the
        /// other, while stop and frame steps clear both. Commands not listed leave the buttons as
        /// they are.
        /// </summary>
        private void UpdateButtonsBySearchCommand(CommandEnum command)
        {
            switch (command)
            {
                case CommandEnum.SearchBackPlay:
                    buttonPlay.Checked = false;
                    buttonBack.Checked = true;
                    break;
                case CommandEnum.SearchPlay:
                    buttonBack.Checked = false;
                    buttonPlay.Checked = true;
                    break;
                // A frame step ends continuous play, so it is treated the same as a stop.
                case CommandEnum.SearchPlayStop:
                case CommandEnum.SeekNextFrame:
                case CommandEnum.SeekPreviousFrame:
                    buttonBack.Checked = false;
                    buttonPlay.Checked = false;
                    break;
            }
        }

        private void InitPlayControlButton()
        {
            this.buttonPlay.Checked = false;
            this.buttonBack.Checked = false;
            this.buttonStop.Checked = false;
            this.buttonStepBack.Checked = false;
            this.buttonStepForward.Checked = false;
        }

        /// <summary>
        /// Turns the five transport buttons and the speed slider on or off together; it is driven
        /// by the model's EnablePlaybackControls.
        /// </summary>
        private void EnablePlayControls(bool enable)
        {
            buttonPlay.Enabled = enable;
            buttonBack.Enabled = enable;
            buttonStop.Enabled = enable;
            buttonStepBack.Enabled = enable;
            buttonStepForward.Enabled = enable;
            sliderPlaySpeed.Enabled = enable;
        }

        /// <summary>
        /// Sets up the audio-source tree so only AnalogCamera nodes can be focused, while Site
        /// nodes are still shown as their parents.
        /// </summary>
        private void InitTreeViewPage()
        {
            pageTreeView1.TreeList.FilterSettings.ShowMatchChildren = false;
            pageTreeView1.TreeList.FilterSettings.PreserveTreeStructure = false;

            // The lists are cleared before filling, so calling Initialize again does not pile up
            // duplicate entries.
            pageTreeView1.TreeList.AllowedFocusTypes.Clear();
            pageTreeView1.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>()
            {
                TeldaliaNodeType.AnalogCamera
            });

            pageTreeView1.TreeList.AllowedDisplayTypes.Clear();
            pageTreeView1.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>()
            {
                TeldaliaNodeType.Site, TeldaliaNodeType.AnalogCamera
            });

            pageTreeView1.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            pageTreeView1.TreeList.OptionsView.ShowRoot = false;
        }

        /// <summary>
        /// Opens the hidden date editor's calendar next to butDateTime, hooks the month-arrow click
        /// handler, starts the repaint timer and asks for the summary of the month being shown.
        /// </summary>
        private void ShowDatePicker()
        {
            // The horizontal offset is the distance from the editor's left edge to the button's
            // right edge. For example, a button at X 150 and width 24 with the editor at X 260
            // gives -86.
            dateEdit1.Properties.PopupOffset = new Point(butDateTime.Location.X + butDateTime.Size.Width - dateEdit1.Location.X, 0);
            // The calendar opens on the model's current search time, not on the last value picked
            // in the editor.
            dateEdit1.DateTime = PresentationModel.SearchTime;
            dateEdit1.Focus();
            dateEdit1.ShowPopup();
            VistaPopupDateEditForm calForm = ((DevExpress.Utils.Win.IPopupControl)dateEdit1).PopupWindow as VistaPopupDateEditForm;
            VistaDateEditCalendar calendar = calForm.Calendar as VistaDateEditCalendar;
            // Removing before adding keeps at most one subscription, even though dateEdit1_Closed
            // adds the handler again after every close.
            calendar.MouseDown -= dateEdit1_MouseDown;
            calendar.MouseDown += dateEdit1_MouseDown;
            dateEditTimer.Start();
            // The summary is keyed by the first day of the month at midnight UTC; for example 17
            // March gives 1 March 00:00. refresh true forces a new request even for the same
            // month.
            RequestRecordSummary(new DateTime(dateEdit1.DateTime.Year, dateEdit1.DateTime.Month, 1, 0, 0, 0, DateTimeKind.Utc), true);
        }

        /// <summary>
        /// Stores the requested month on the model and sends RecordSummaryData. The result is read
        /// later from RecordSummaryData when the calendar draws its days.
        /// </summary>
        private void RequestRecordSummary(DateTime calTime, bool refresh)
        {
            // Only the Month component is compared, so without refresh a change of year alone does
            // not send a request.
            if (PresentationModel.RecordSummaryTime.Month != calTime.Month || refresh)
            {
                PresentationModel.RecordSummaryTime = calTime;
                PresentationModel.ExecuteCommand(this, CommandEnum.RecordSummaryData, PresentationModel.RecordSummaryTime);
            }
        }
            

        /// <summary>
        /// The legend swatch takes its fill from the same colour functions used for the record
        /// bars. In the dark skin its outline matches the fill; otherwise it uses the separate
        /// outer colour.
        /// </summary>
        protected void UpdateShapeColor(DrawShapeControl control, RecordSaveMaks type)
        {
            // The skin counts as dark only when its name contains "Metropolis Dark"; every other
            // skin is treated as light.
            bool isLightMode = !UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"); 
            control.ShapeInnerColor = PageVideoInformation.GetBarInnerColor(type);
            control.ShapeOuterColor = (isLightMode) ? PageVideoInformation.GetBarOuterColor(type) : control.ShapeInnerColor;
        }

        /// <summary>
        /// The five legend shapes are recoloured at load time, which replaces the fixed colours set
        /// in the designer, and then the base load runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            UpdateShapeColor(drawShapeAlarm, RecordSaveMaks.Alarm);
            UpdateShapeColor(drawShapeMotion, RecordSaveMaks.Motion);
            UpdateShapeColor(drawShapeContinuous, RecordSaveMaks.Continuous);
            UpdateShapeColor(drawShapeEvent, RecordSaveMaks.Event);
            UpdateShapeColor(drawShapeUnknown, RecordSaveMaks.Unknown);
            
            base.OnLoad (e);
        }

        /// <summary>
        /// 사용이 끝난후 자원해제시 호출 해줍니다
        /// </summary>
        public void Uninitialize()
        {
            // Connection is dereferenced here, so a model set with a null Connection would throw
            // on detach, just as it would have on attach.
            if (this.PresentationModel != null)
            {
                this.PresentationModel.PropertyChanged -= model_PropertyChanged; 
                this.PresentationModel.SelectedAudioChanged -= model_SelectedAudioChanged;
                this.PresentationModel.Connection.ConnectionGhost -= Connection_ConnectionGhost;
                this.PresentationModel.SearchTypeChanged -= model_SearchTypeChanged;
            }

            // Clearing the field makes a repeated Uninitialize a no-op.
            pmodMediaController = null;
        }


        /// <summary>
        /// PageMediaController을 PresentationModel와 연결 시킵니다
        /// </summary>
        public void Initialize(PmodMediaController model)
        {
            // Rebinding to a new model detaches the old one first, so no handler is attached
            // twice.
            if (this.PresentationModel != null)
                Uninitialize();

            this.PresentationModel = model;
            
            // The transport controls start in the model's current state; later changes arrive
            // through model_PropertyChanged.
            EnablePlayControls(this.PresentationModel.EnablePlaybackControls);
            // Set on unconditionally here; the ListChanged handler later follows
            // EnableSearchTimeControls.
            butDateTime.Enabled = true;

            model.PropertyChanged += model_PropertyChanged; 
            model.SelectedAudioChanged += model_SelectedAudioChanged;
            model.Connection.ConnectionGhost += Connection_ConnectionGhost;
            model.SearchTypeChanged += model_SearchTypeChanged;

            // The binding source gets a one-item list holding the model, so every designer binding
            // (volume, audio check, resize, play speed, selected audio name) reads and writes this
            // model.
            this.AddBindingSourceInstance<PmodMediaController>(pmodBindingSource);
            SafeSetBindingListToBindingSource(pmodBindingSource, new BindingList<PmodMediaController>() { this.PresentationModel });

            InitTreeViewPage();
            InitPlayControlButton();

            lblCalendarSearch.Visible = model.DataModel.SystemSettings.Search_ShowCalendarSearchLabel;
            // Localizer.Active is a static DevExpress setting, so this swaps the localizer for
            // editors across the whole process, not only for this page.
            Localizer.Active = new DateEditorLocalizer();

        }

        /// <summary>
        /// When the model's connection raises ConnectionGhost, playback is stopped and both play
        /// buttons are cleared.
        /// </summary>
        private void Connection_ConnectionGhost(object sender, EventArgs e)
        {
            this.PresentationModel.ExecuteCommand(this, CommandEnum.SearchPlayStop);
            UpdateButtonsBySearchCommand(CommandEnum.SearchPlayStop);
        }

        /// <summary>
        /// Toggles forward playback from outside the page, for example from a shortcut. It returns
        /// false without doing anything while the play button is disabled.
        /// </summary>
        public bool PlayAndStop()
        {
            if (buttonPlay.Enabled == false)
                return false;

            // 사용자 발행 이벤트
            if (this.buttonPlay.Checked)
            {
                // Stop is sent first and the button unchecked after it.
                // UpdateButtonsBySearchCommand already clears it, so the extra assignment only
                // repeats that.
                buttonStop_Click(null, null);
                this.buttonPlay.Checked = false;
            }
            else
            {
                // The check has to be set before calling the click handler, because
                // buttonPlay_Click only sends SearchPlay when Checked is true.
                this.buttonPlay.Checked = true;
                buttonPlay_Click(null, null);
            }

            return true;
        }

        /// <summary>
        /// These do the same as the step buttons, for callers outside the page.
        /// </summary>
        public void PlayNextFrame()
        {
            this.PresentationModel.ExecuteCommand(this, CommandEnum.SeekNextFrame);
            UpdateButtonsBySearchCommand(CommandEnum.SeekNextFrame);
        }

        public void PlayBackFrame()
        {
            this.PresentationModel.ExecuteCommand(this, CommandEnum.SeekPreviousFrame);
            UpdateButtonsBySearchCommand(CommandEnum.SeekPreviousFrame);
        }

        /// <summary>
        /// Raises the speed slider by 10 and caps it at Maximum; for example 95 with a maximum of
        /// 100 becomes 100. It does nothing while the control is being disposed.
        /// </summary>
        public void PlaySpeedFast()
        {
            if (this.Disposing)
                return;

            // At Maximum the value is left alone, but the command below is still sent.
            if (sliderPlaySpeed.Maximum > sliderPlaySpeed.Value)
                sliderPlaySpeed.Value = (sliderPlaySpeed.Value + 10 > sliderPlaySpeed.Maximum) ? sliderPlaySpeed.Maximum : sliderPlaySpeed.Value + 10;


            this.PresentationModel.ExecuteCommand(this, CommandEnum.ChangeSearchPlaySpeed, sliderPlaySpeed.Value);
        }

        /// <summary>
        /// Lowers the speed by 10 and stops at Minimum, which the designer sets to 1; for example 5
        /// becomes 1.
        /// </summary>
        public void PlaySpeedSlow()
        {
            if (this.Disposing)
                return;

            if (sliderPlaySpeed.Minimum < sliderPlaySpeed.Value)
                sliderPlaySpeed.Value = sliderPlaySpeed.Minimum > sliderPlaySpeed.Value - 10 ? sliderPlaySpeed.Minimum : sliderPlaySpeed.Value - 10;

            this.PresentationModel.ExecuteCommand(this, CommandEnum.ChangeSearchPlaySpeed, sliderPlaySpeed.Value);
        }

        /// <summary>
        /// 50 is the same value as the slider's ElapseBaseValue, from which the elapsed bar is
        /// drawn.
        /// </summary>
        public void PlaySpeedNormal()
        {
            if (this.Disposing)
                return;

            sliderPlaySpeed.Value = 50;
            this.PresentationModel.ExecuteCommand(this, CommandEnum.ChangeSearchPlaySpeed, sliderPlaySpeed.Value);

        }

        #endregion

        #region Event Handler
        private void model_SearchTypeChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Only two properties are handled: EnablePlaybackControls switches the transport controls,
        /// and PlayMode sets the forward and backward check states to match the actual play
        /// direction.
        /// </summary>
        private void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "EnablePlaybackControls":
                    EnablePlayControls(this.PresentationModel.EnablePlaybackControls);
                    break;
                case "PlayMode":
                    switch (this.PresentationModel.PlayMode)
                    {
                        // None clears both buttons. The stop update inside the if clears the same
                        // two buttons, so the result is the same either way.
                        case PlayModeEnum.None:
                            if (buttonPlay.Checked)
                            {
                                this.UpdateButtonsBySearchCommand(CommandEnum.SearchPlayStop);
                            }
                            buttonPlay.Checked = false;
                            buttonBack.Checked = false;
                            break;
                        case PlayModeEnum.Forward:
                            buttonBack.Checked = false;
                            buttonPlay.Checked = true;
                            break;
                        case PlayModeEnum.Backward:
                            buttonPlay.Checked = false;
                            buttonBack.Checked = true;
                            break;
                    }
                    break;
            }
        }

        private void model_SelectedAudioChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Backward play is sent only if the button is checked when its click handler runs; a click
        /// that leaves it unchecked sends nothing.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // 사용자 발행 이벤트
            if (buttonBack.Checked)
            {
                this.PresentationModel.ExecuteCommand(this, CommandEnum.SearchBackPlay);
                UpdateButtonsBySearchCommand(CommandEnum.SearchBackPlay);
            }
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            // 사용자 발행 이벤트
            if (buttonPlay.Checked)
            {
                // The audio device goes with the play command only when the audio check is on;
                // otherwise null is passed.
                this.PresentationModel.ExecuteCommand(this, CommandEnum.SearchPlay, this.chkAudio.Checked ? this.PresentationModel.SelectedAudio : null);
                UpdateButtonsBySearchCommand(CommandEnum.SearchPlay);
            }
        }

        /// <summary>
        /// Stop is sent on every click; it does not depend on any check state.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // 사용자 발행 이벤트
            this.PresentationModel.ExecuteCommand(this, CommandEnum.SearchPlayStop);
            UpdateButtonsBySearchCommand(CommandEnum.SearchPlayStop);
        }

        /// <summary>
        /// Public so the frame steps can be called from outside as well as from the button.
        /// </summary>
        public void buttonStepBack_Click(object sender, EventArgs e)
        {
            // 사용자 발행 이벤트
            this.PresentationModel.ExecuteCommand(this, CommandEnum.SeekPreviousFrame);
            UpdateButtonsBySearchCommand(CommandEnum.SeekPreviousFrame);
        }

        public void buttonStepForward_Click(object sender, EventArgs e)
        {
            // 사용자 발행 이벤트
            this.PresentationModel.ExecuteCommand(this, CommandEnum.SeekNextFrame);
            UpdateButtonsBySearchCommand(CommandEnum.SeekNextFrame);
        }

        /// <summary>
        /// Sends the new speed each time the slider value changes, except while the page is being
        /// disposed.
        /// </summary>
        private void sliderPlaySpeed_ValueChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
                return;
            

            this.PresentationModel.ExecuteCommand(this, CommandEnum.ChangeSearchPlaySpeed, sliderPlaySpeed.Value);
        }

        /// <summary>
        /// The sender must be a PageSelectDate; any other sender leaves page null and the next line
        /// throws.
        /// </summary>
        private void PageSelectDate_DateSelected(object sender, EventArgs e)
        {
            PageSelectDate page = sender as PageSelectDate;

            // 이부분은 실제로 UI를 업데이트 한게 아니기 때문에 바로 값을 들고오면 됩니다.
            PresentationModel.SearchTime = page.SelectedDate;
            PresentationModel.ExecuteCommand(this, CommandEnum.ChangeSearchTime, this.PresentationModel.SearchTime);

        }

        /// <summary>
        /// While the calendar is open, each tick invalidates it so DrawItem reruns with the latest
        /// RecordSummaryData; the first tick after it closes stops the timer.
        /// </summary>
        private void Datetimer_Tick(object sender, EventArgs e)
        {
            if (dateEdit1.IsPopupOpen)
            {
                PopupDateEditForm calForm = ((DevExpress.Utils.Win.IPopupControl)dateEdit1).PopupWindow as PopupDateEditForm;
                calForm.Calendar.Invalidate();
            }
            else
                dateEditTimer.Stop();
        }

        /// <summary>
        /// RecordSummaryData holds day-of-year numbers: 3 February, for instance, matches 34.
        /// Matching days are drawn in bold red, with a light green fill when selected. Handled is
        /// then set so the default painting is skipped; other days keep the default look.
        /// </summary>
        private void dateEdit1_DrawItem(object sender, CustomDrawDayNumberCellEventArgs e)
        {
            try
            {

                if (PresentationModel.RecordSummaryData != null && PresentationModel.RecordSummaryData.Count > 0)
                {
                    bool bExist = false;
                    // Only the day of the year is compared, not the year or month of the cell.
                    if (PresentationModel.RecordSummaryData.Exists(x => x == e.Date.DayOfYear))
                        bExist = true;

                    if (bExist == true)
                    {
                        RectangleF drawRect = new RectangleF(e.Bounds.Location, e.Bounds.Size);
                        if (e.Selected)
                        {
                            Color c = Color.LightGreen;
                            using (SolidBrush fillBrush = new SolidBrush(c))
                                e.Graphics.FillRectangle(fillBrush, drawRect);
                        }
                        using (Font drawFont = new Font(e.Style.Font, FontStyle.Bold))
                        using (SolidBrush textBrush = new SolidBrush(Color.Red))
                            e.Graphics.DrawString(e.Date.Day.ToString(), drawFont, textBrush, drawRect, e.Style.GetStringFormat());
                        // Without this the calendar would paint its normal cell over the custom
                        // drawing.
                        e.Handled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure while drawing is logged as a warning, so the calendar keeps painting
                // the rest of its cells.
                LogWriter.WarningWrite(ex.Message);
            }
        }

        /// <summary>
        /// Unhooks the month-click handler. A normal close stores the picked date on the model and
        /// sends ChangeSearchTime; any other close refuses the value, so the editor keeps its
        /// previous date.
        /// </summary>
        private void dateEdit1_CloseUp(object sender, CloseUpEventArgs e)
        {
            VistaPopupDateEditForm calForm = ((DevExpress.Utils.Win.IPopupControl)sender).PopupWindow as VistaPopupDateEditForm;

            (calForm.Calendar as VistaDateEditCalendar).MouseDown -= dateEdit1_MouseDown;

            if (e.CloseMode == PopupCloseMode.Normal)
            {
                PresentationModel.SearchTime = Convert.ToDateTime(e.Value);

                PresentationModel.ExecuteCommand(this, CommandEnum.ChangeSearchTime, this.PresentationModel.SearchTime);
            }
            else
            {
                e.AcceptValue = false;
            }
        }

        /// <summary>
        /// Hooks the month-click handler again after the popup closes; ShowDatePicker removes it
        /// before adding, which keeps the subscription single.
        /// </summary>
        private void dateEdit1_Closed(object sender, ClosedEventArgs e)
        {
            VistaPopupDateEditForm calForm = ((DevExpress.Utils.Win.IPopupControl)sender).PopupWindow as VistaPopupDateEditForm;

            (calForm.Calendar as VistaDateEditCalendar).MouseDown += dateEdit1_MouseDown;
        }

        /// <summary>
        /// Works out which month the calendar will show after this click and asks for its summary;
        /// a click on the next or previous arrow moves that month by one.
        /// </summary>
        private void dateEdit1_MouseDown(object sender, MouseEventArgs e)
        {
            VistaDateEditCalendar calendar = sender as VistaDateEditCalendar;
            CalendarHitInfo hitInfo = calendar.GetHitInfo(e);

            // The shown month comes from the library's non-public "calendars" field read by
            // reflection, so this depends on that field's name and type.
            FieldInfo fieldInfo = typeof(DateEditCalendarBase).GetField("calendars", BindingFlags.Instance | BindingFlags.NonPublic);
            CalendarCollection ptrCalendars = fieldInfo.GetValue(calendar) as CalendarCollection;
            // A click that is not on a month arrow requests the summary for the month already shown.
            DateTime utcTime = ((CalendarObjectInfoArgs)ptrCalendars[0]).CurrentMonth;

            switch (hitInfo.InfoType)
            {
                case CalendarHitInfoType.NextMonth:
                    utcTime = ((CalendarObjectInfoArgs)ptrCalendars[0]).CurrentMonth.AddMonths(+1);
                    break;

                case CalendarHitInfoType.PrevMonth:
                    utcTime = ((CalendarObjectInfoArgs)ptrCalendars[0]).CurrentMonth.AddMonths(-1);
                    break;
            }

            // refresh true sends a request on every mouse down in the calendar, even within the
            // same month.
            RequestRecordSummary(utcTime, true);

        }

        #endregion

        /// <summary>
        /// Sends the resize percentage on every slider change; the designer sets the slider's
        /// minimum to 10.
        /// </summary>
        private void sliderResize_ValueChanged(object sender, EventArgs e)
        {
            this.PresentationModel.ExecuteCommand(this, CommandEnum.ResizeSearchImage, sliderResize.Value);
       }

        /// <summary>
        /// The reset command carries the slider's current value along with it.
        /// </summary>
        private void butResetResize_Click(object sender, EventArgs e)
        {
            this.PresentationModel.ExecuteCommand(this, CommandEnum.ResetResizedSearchImage, sliderResize.Value);
       }

        /// <summary>
        /// Shared by the audio check and the volume drop-down button. Audio playback is requested
        /// only during forward play with UseAudioPlay on.
        /// </summary>
        private void chkAudio_Click(object sender, EventArgs e)
        {
            if (this.PresentationModel.PlayMode == PlayModeEnum.Forward 
                && this.PresentationModel.UseAudioPlay)
                this.PresentationModel.ExecuteCommand(this, CommandEnum.SearchAudioPlay, this.PresentationModel.SelectedAudio);
        }

        private void popupContainerEdit1_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            TreeListNode node = this.pageTreeView1.TreeList.FocusedNode;
        }

        /// <summary>
        /// Before the popup opens, the tree is filled with the system view, fully expanded, and
        /// focused on the current audio device.
        /// </summary>
        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The selection handler is detached while the tree is refilled and focused, then
            // attached again, so that this setup work cannot set SelectedAudio or close the popup.
            pageTreeView1.TreeList.TreeNodeSelected -= TreeList_TreeNodeSelected;
            pageTreeView1.TreeList.TreeData = PresentationModel.DataModel.SystemView;
            pageTreeView1.TreeList.ExpandAll();
            pageTreeView1.TreeList.FocusNodeByData(this.PresentationModel.SelectedAudio);
            pageTreeView1.TreeList.TreeNodeSelected += TreeList_TreeNodeSelected;
            // The popup is forced back to 200 by 200 each time it opens.
            popupContainerControl1.Size = new Size(200, 200);
        }

        /// <summary>
        /// pageTreeView1 TreeNode 선택시 
        /// popupContainerEdit1 팝업 Close 하고 
        ///  this.PresentationModel.SelectedAudio 선택값 보관 합니다.
        /// </summary>
        /// <param name="treeNode">node</param>
        private void TreeList_TreeNodeSelected(ITeldaliaTreeNode treeNode)
        {
            // A node that is not a Device sets SelectedAudio to null.
            this.PresentationModel.SelectedAudio = treeNode as Device;
            popupContainerEdit1.ClosePopup();
        }

        /// <summary>
        /// Any editor button clears the chosen audio source. If forward play with audio was
        /// running, audio playback is stopped as well.
        /// </summary>
        private void popupContainerEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            bool bPlay = false;
            if (this.PresentationModel.PlayMode == PlayModeEnum.Forward && this.PresentationModel.UseAudioPlay == true)
                bPlay = true;

            // The play state is read before the selection is cleared, because clearing it may
            // change what the model reports.
            this.PresentationModel.SelectedAudio = null;
            if (bPlay == true)
                this.PresentationModel.ExecuteCommand(this, CommandEnum.SearchAudioPlayStop);
        }

        private void butDateTime_Click(object sender, EventArgs e)
        {
            ShowDatePicker();        
        }

        /// <summary>
        /// Reacts only to property changes on the single bound model item; other list change types
        /// and other property names are ignored.
        /// </summary>
        private void pmodBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                switch (e.PropertyDescriptor.Name)
                {
                    case "SearchTime":
                        // For example, a date string "2021-03-17" and a time string "08:15:00"
                        // show as "2021-03-17 08:15:00".
                        buttonEdit1.Text = this.PresentationModel.SearchDateString + " " + this.PresentationModel.SearchTimeString;
                        break;
                    case "EnableSearchTimeControls":
                        // This overrides the unconditional enable that Initialize sets.
                        butDateTime.Enabled = this.PresentationModel.EnableSearchTimeControls;
                        break;
                }
            }
        }

        /// <summary>
        /// If a click checked the play button but the model did not switch to forward play, leaving
        /// the button unchecks it again.
        /// </summary>
        private void buttonPlay_MouseLeave(object sender, EventArgs e)
        {
            if (this.PresentationModel.PlayMode == PlayModeEnum.Backward
                || this.PresentationModel.PlayMode == PlayModeEnum.None)
                buttonPlay.Checked = false;
        }

        /// <summary>
        /// This is the same check for the backward button: it is unchecked again unless the model
        /// is playing backward.
        /// </summary>
        private void buttonBack_MouseLeave(object sender, EventArgs e)
        {
            if (this.PresentationModel.PlayMode == PlayModeEnum.Forward
                || this.PresentationModel.PlayMode == PlayModeEnum.None)
                buttonBack.Checked = false;
        }
    }
}
