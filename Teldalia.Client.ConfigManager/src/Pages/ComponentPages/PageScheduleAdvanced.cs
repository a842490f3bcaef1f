/*
 * Edits one schedule through its presentation model. The model and its selected schedule are bound
 * to the controls, and the schedule's time coverages appear both in a grid (scheduleView) and in a
 * list (lstTimeCoverages). LoadData must run first: it stores the model, subscribes to its events
 * and fills every view, and the handlers below use PresentationModel without checking it. Changes
 * flow both ways between grid and model, and handlers are unhooked during each push so one
 * direction does not trigger the other. Dispose calls BeforeDisposeComponents, which sets
 * ControlDisposing so that handlers firing during teardown return early.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraTreeList;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.ScheduleViewControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageScheduleAdvanced : ConfigPageBase
    {
        /// <summary>
        /// The values are cast straight to wizard2.PageIndex, so their order must match
        /// wizard2.Pages (wpDaily, wpWeekly, wpMonthly, wpYearly); reordering either one breaks the
        /// mapping.
        /// </summary>
        enum TabPages
        {
            Daily,
            Weekly,
            Monthly,
            Yearly
        };

        /// <summary>
        /// Shared by every instance; it bolds dates that are already added in the calendar popup.
        /// </summary>
        private static readonly Font specificDateFont = new Font("Tahoma", 9, FontStyle.Bold);

        /// <summary>
        /// Null until the first LoadData; set only through Initialize.
        /// </summary>
        Teldalia.Client.PresentationModel.ConfigManager.PmodSchedule pmodSchedule;
        protected Teldalia.Client.PresentationModel.ConfigManager.PmodSchedule PresentationModel
        {
            get { return pmodSchedule; }
            set { pmodSchedule = value; }
        }

        public PageScheduleAdvanced()
        {
            InitializeComponent();

            // With zero size the editor is invisible, and only its calendar popup is used, opened
            // from chkAddSpecificDate.
            dteSpecificDate.Size = new Size(0, 0);

            // The designer colors are a dark palette; any skin whose name lacks "Metropolis Dark"
            // gets a light palette instead.
            if (!UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"))
            {
                scheduleView.BackColor = Color.White;
                scheduleView.BorderColor = Color.LightGray;
                scheduleView.ColumnHeaderBackColor = Color.LightSteelBlue;
                scheduleView.RowHeaderBackColor = Color.LightSteelBlue;
                scheduleView.NormalInnerCellBackColor = Color.White;
                scheduleView.FontColor = Color.Black;
                scheduleView.TimeGuidLineColor = Color.Green;
                scheduleView.SelectInnerCellBackColor = Color.DodgerBlue;
            }

            // The legend swatches copy the grid's final colors, so they match whichever palette
            // was applied above.
            picEnabledColor.BackColor = scheduleView.SelectInnerCellBackColor;
            picDisabledColor.BackColor = scheduleView.NormalInnerCellBackColor;
            picCustomColor.BackColor = scheduleView.SelectInnerCellCustomColor;

            this.repositoryItemTimeEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(repositoryItemTimeEdit1_EditValueChanging);
            this.repositoryItemTimeEdit1.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(repositoryItemTimeEdit1_Spin);
        }

        /// <summary>
        /// Runs once, from the first LoadData. Registering both binding sources with the base class
        /// lets the End/Cancel/Reset calls in the save and cancel handlers act on them.
        /// </summary>
        private void Initialize(PmodSchedule model)
        {
            this.PresentationModel = model;
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);

            this.PresentationModel.RelatedTimeCoverages.ListChanged += new System.ComponentModel.ListChangedEventHandler(RelatedTimeCoverages_ListChanged);

            AddBindingSourceInstance<PmodSchedule>(pmodBindingSource);
            AddBindingSourceInstance<Schedule>(scheduleBindingSource);
        }

        /// <summary>
        /// The null check covers a page disposed before any LoadData. Unsubscribing with new
        /// delegates works because delegates compare equal by target and method.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.RelatedTimeCoverages.ListChanged -= new System.ComponentModel.ListChangedEventHandler(RelatedTimeCoverages_ListChanged);
            }

            RemoveBindingSourceInstance<PmodSchedule>();
            RemoveBindingSourceInstance<Schedule>();
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Set before unsubscribing, so change handlers raised while controls are torn down see
            // it and return.
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// Pushes model coverages into the grid. ScheduleItemChanged is detached meanwhile, so any
        /// change event raised while loading cannot flow back through UpdateTimeCoverages and
        /// rewrite the model with the data it just supplied.
        /// </summary>
        private void UpdateScheduleViewControl()
        {
            scheduleView.ScheduleItemChanged -= new ScheduleItemChangedHandler(scheduleView_ScheduleItemChanged);
            scheduleView.SetScheduledData(this.PresentationModel.RelatedTimeCoverages);
            scheduleView.ScheduleItemChanged += new ScheduleItemChangedHandler(scheduleView_ScheduleItemChanged);
        }

        /// <summary>
        /// Shows the matching pattern subpage and loads it from the model; a value outside the four
        /// cases changes nothing.
        /// </summary>
        private void LoadRecurrencePattern(Recurrence recurrence)
        {
            switch (recurrence)
            {
                case Recurrence.Daily:
                    wizard2.PageIndex = (int)TabPages.Daily;
                    pageSchedulePatternDaily1.LoadData(this.PresentationModel);
                    break;
                case Recurrence.Weekly:
                    wizard2.PageIndex = (int)TabPages.Weekly;
                    pageSchedulePatternWeekly1.LoadData(this.PresentationModel);
                    break;
                case Recurrence.Monthly:
                    wizard2.PageIndex = (int)TabPages.Monthly;
                    pageSchedulePatternMonthly1.LoadData(this.PresentationModel);
                    break;
                case Recurrence.Yearly:
                    wizard2.PageIndex = (int)TabPages.Yearly;
                    pageSchedulePatternYearly1.LoadData(this.PresentationModel);
                    break;
            }
        }

        private void ChangeRecurrencePattern(Recurrence recurrence)
        {
            // The subpage is loaded before the model switches pattern; only afterwards is the
            // model told of the new pattern.
            LoadRecurrencePattern(recurrence);
            this.PresentationModel.ChangeRecurrencePattern(recurrence);
        }

        /// <summary>
        /// Reverse of UpdateScheduleViewControl: grid data goes into the model with ListChanged
        /// detached, so the model's list update does not redraw the grid in the middle of the
        /// user's edit.
        /// </summary>
        private void UpdateTimeCoverages()
        {
            this.PresentationModel.RelatedTimeCoverages.ListChanged -= new System.ComponentModel.ListChangedEventHandler(RelatedTimeCoverages_ListChanged);
            this.PresentationModel.UpdateTimeCoverages(scheduleView.GetScheduledData());
            this.PresentationModel.RelatedTimeCoverages.ListChanged += new System.ComponentModel.ListChangedEventHandler(RelatedTimeCoverages_ListChanged);
        }

        /// <summary>
        /// The model argument is used only when no model is stored yet; later calls keep the first
        /// model and just refresh the views from it.
        /// </summary>
        public void LoadData(PmodSchedule model)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }

            // Single objects are wrapped in one-item lists so the designer bindings have a current
            // item to bind to.
            this.SafeSetBindingListToBindingSource(pmodBindingSource, new BindingList<PmodSchedule>() { this.PresentationModel });
            this.SafeSetBindingListToBindingSource(scheduleBindingSource, new BindingList<Schedule>() { this.PresentationModel.SelectedSchedule });

            this.UpdateScheduleViewControl();

            this.lstTimeCoverages.DataSource = this.PresentationModel.RelatedTimeCoverages;
            this.lstTimeCoverages.CustomRefreshDataSource(false);

            this.lstSpecificDates.DataSource = this.PresentationModel.RelatedSpecificDates;
            this.lstSpecificDates.CustomRefreshDataSource(false);

            // Same rule as lstSpecificDates_FocusedNodeChanged: removing needs a focused date.
            if (lstSpecificDates.FocusedNode != null)
                butRemoveSpecificDate.Enabled = true;
            else
                butRemoveSpecificDate.Enabled = false;

            LoadRecurrencePattern(this.PresentationModel.RelatedRecurrencePattern);
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // The model may raise this from another thread; the handler re-enters itself on the UI
            // thread before touching bindings.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }
            
            // Commits pending control edits, then refreshes the bound controls from the saved
            // values.
            EndEditBindingSources();
            ResetEditBindingSources();
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            // The model has reverted, so pending edits are dropped and the grid and both lists are
            // reloaded, not just the bindings.
            CancelEditBindingSources();
            ResetEditBindingSources();

            this.UpdateScheduleViewControl();

            this.lstTimeCoverages.CustomRefreshDataSource(false);
            this.lstSpecificDates.CustomRefreshDataSource(false);
        }

        private void RelatedTimeCoverages_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            this.UpdateScheduleViewControl();
        }

        private void scheduleView_ScheduleItemChanged(object sender)
        {
            // Grid edits by the user are written back into the model, unless the page is being
            // disposed.
            if (ControlDisposing)
                return;

            UpdateTimeCoverages();
        }

        private void chkDaily_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            // Radio buttons in a group raise this for both the unchecked and the newly checked
            // button; acting only on Checked keeps each switch to a single ChangeRecurrencePattern
            // call.
            if (chkDaily.Checked)
                ChangeRecurrencePattern(Recurrence.Daily);
        }

        private void chkWeekly_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkWeekly.Checked)
                ChangeRecurrencePattern(Recurrence.Weekly);
        }

        private void chkMonthly_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkMonthly.Checked)
                ChangeRecurrencePattern(Recurrence.Monthly);
        }

        private void chkYearly_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkYearly.Checked)
                ChangeRecurrencePattern(Recurrence.Yearly);
        }

        /// <summary>
        /// Replaces the default spin with one-minute steps kept inside a range. For TimeTo the
        /// range is TimeFrom up to the end of TimeTo's 15-minute slot: with TimeFrom 10:00 and
        /// TimeTo 10:37, the top is 10:45, so up-spins stop at 10:44 and down-spins stop at 10:00.
        /// For TimeFrom the range starts at its slot start (09:52 gives 09:45) and stays below
        /// TimeTo.
        /// </summary>
        private void repositoryItemTimeEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            TimeCoverage timeCoverage = lstTimeCoverages.FocusedDataRecord as TimeCoverage;
            if (lstTimeCoverages.FocusedColumn.FieldName == "TimeTo")
            {
                var lowestValue = timeCoverage.TimeFrom.TimeOfDay;
                // Minutes 45–59 give 60 here, which TimeSpan carries into the next hour (10:50
                // gives 11:00).
                var highestValue = new TimeSpan(timeCoverage.TimeTo.Hour, timeCoverage.TimeTo.Minute / 15 * 15 + 15, 0);
                if (e.IsSpinUp)
                {
                    if (timeCoverage.TimeTo.TimeOfDay + TimeSpan.FromMinutes(1) < highestValue)
                        timeCoverage.TimeTo += TimeSpan.FromMinutes(1);
                }
                else
                {
                    if (timeCoverage.TimeTo.TimeOfDay - TimeSpan.FromMinutes(1) >= lowestValue)
                        timeCoverage.TimeTo -= TimeSpan.FromMinutes(1);
                }
            }
            else
            {
                var lowestValue = new TimeSpan(timeCoverage.TimeFrom.Hour, timeCoverage.TimeFrom.Minute / 15 * 15, 0);
                var highestValue = timeCoverage.TimeTo.TimeOfDay;
                if (e.IsSpinUp)
                {
                    if (timeCoverage.TimeFrom.TimeOfDay +TimeSpan.FromMinutes(1) < highestValue)
                        timeCoverage.TimeFrom += TimeSpan.FromMinutes(1);
                }
                else
                {
                    if (timeCoverage.TimeFrom.TimeOfDay - TimeSpan.FromMinutes(1) >= lowestValue)
                        timeCoverage.TimeFrom -= TimeSpan.FromMinutes(1);
                }
            }
            // Marks the spin as handled so the editor does not also apply its own increment; the
            // record was already changed directly above.
            e.Handled = true;
        }

        /// <summary>
        /// Checks typed or picked values with the same bounds as the spin handler. Example:
        /// TimeFrom 10:00 and TimeTo 10:37 with 10:50 typed into TimeTo gives a top of 10:45, so
        /// the change is cancelled.
        /// </summary>
        private void repositoryItemTimeEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (ControlDisposing)
                return;

            DateTime newValue = DateTime.MinValue;

            if (e.NewValue is DateTime)
            {
                newValue = (DateTime)e.NewValue;
            }
            else if (!DateTime.TryParse((string)e.NewValue, out newValue))
            {
                // Text that does not parse is left to the editor; the change is not cancelled.
                return;
            }

            TimeSpan ts = newValue.TimeOfDay;

            var timeCoverage = lstTimeCoverages.FocusedDataRecord as TimeCoverage;
            if (lstTimeCoverages.FocusedColumn.FieldName == "TimeTo")
            {
                var lowestValue = timeCoverage.TimeFrom.TimeOfDay;
                var highestValue = new TimeSpan(timeCoverage.TimeTo.Hour, timeCoverage.TimeTo.Minute / 15 * 15 + 15, 0);
                if (ts < lowestValue || ts >= highestValue)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                var lowestValue = new TimeSpan(timeCoverage.TimeFrom.Hour, timeCoverage.TimeFrom.Minute / 15 * 15, 0);
                var highestValue = timeCoverage.TimeTo.TimeOfDay;
                if (ts < lowestValue || ts >= highestValue)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Keeps only the time of day on DateTime.MinValue, so the date part of the typed value
            // is dropped.
            e.NewValue = DateTime.MinValue + ts;
        }

        private void chkNoEndDate_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            // Each range-type radio tells the model the range type only when it becomes checked;
            // the enabled state of layoutOccurrence and layoutEndDate follows the model through
            // bindings.
            if (chkNoEndDate.Checked)
                this.PresentationModel.ChangeRecurrenceRangeType(RecurrenceRangeType.None);
        }

        private void chkEndAfterCount_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkEndAfterCount.Checked)
                this.PresentationModel.ChangeRecurrenceRangeType(RecurrenceRangeType.Count);
        }

        private void chkEndDate_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkEndDate.Checked)
                this.PresentationModel.ChangeRecurrenceRangeType(RecurrenceRangeType.EndDate);
        }

        private void chkSunriseToSunset_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            // true asks for sunrise-to-sunset coverage; chkSunsetToSunrise below passes false for
            // the reverse.
            if (chkSunriseToSunset.Checked)
                this.PresentationModel.ChangeSunriseSunsetTimeRange(true);
        }

        private void chkSunsetToSunrise_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkSunsetToSunrise.Checked)
            {
                this.PresentationModel.ChangeSunriseSunsetTimeRange(false);
            }
        }

        private void scheduleView_BeforeDrawColumnHeader(object sender, BeforeDrawViewEventArgs e)
        {
            // Greys the column headers while the grid is disabled, using a darker grey for the
            // dark skin.
            if (!scheduleView.Enabled)
                e.NormalAppearance.ForeColor = UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark") ?
                    Color.FromArgb(69, 69, 69): Color.LightGray;
        }

        private void lstTimeCoverages_EnabledChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            // Color.Empty returns the columns to their default appearance. When the list is
            // disabled, the open editor is closed and focus is cleared so no cell edit stays
            // active.
            if (lstTimeCoverages.Enabled)
            {
                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in lstTimeCoverages.Columns)
                {
                    column.AppearanceCell.ForeColor = Color.Empty;

                    column.AppearanceHeader.ForeColor = Color.Empty;
                }
            }
            else
            {
                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in lstTimeCoverages.Columns)
                {
                    column.AppearanceCell.ForeColor = Color.LightGray;

                    column.AppearanceHeader.ForeColor = Color.LightGray;
                }
                lstTimeCoverages.HideEditor();
                lstTimeCoverages.FocusedNode = null;
            }
        }

        private void chkAddSpecificDate_CheckedChanged(object sender, EventArgs e)
        {
            // The check button acts as a trigger; only the change to checked opens the popup, and
            // dteSpecificDate_Closed unchecks it again.
            if (!chkAddSpecificDate.Checked) return;

            // Places the popup relative to the button: with the button at X 200, the editor at X
            // 50 and a button height of 24, the offset is (160, -12).
            dteSpecificDate.Properties.PopupOffset = new Point(chkAddSpecificDate.Location.X - dteSpecificDate.Location.X + 10, chkAddSpecificDate.Height / 2 * -1);
            // Handlers are detached while DateTime is set, and -= before += keeps a single
            // subscription across repeated clicks.
            dteSpecificDate.DrawItem -= new CustomDrawDayNumberCellEventHandler(dteSpecificDate_DrawItem);
            dteSpecificDate.Closed -= new DevExpress.XtraEditors.Controls.ClosedEventHandler(dteSpecificDate_Closed);

            dteSpecificDate.DateTime = DateTime.Now;

            dteSpecificDate.DrawItem += new CustomDrawDayNumberCellEventHandler(dteSpecificDate_DrawItem);
            dteSpecificDate.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(dteSpecificDate_Closed);
            dteSpecificDate.ShowPopup();
        }

        private void dteSpecificDate_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // The guard plus the uncheck below make sure one popup adds at most one date, even if
            // Closed is raised again.
            if (!chkAddSpecificDate.Checked)
                return;
            chkAddSpecificDate.Checked = false;
            // Adds the editor's date when the popup closes: either the date picked in the popup,
            // or the value set when it opened if no other date was chosen.
            this.PresentationModel.AddSpecificDate(dteSpecificDate.DateTime);
        }

        private void butRemoveSpecificDate_Click(object sender, EventArgs e)
        {
            // Does nothing when no specific date is focused.
            var targetSP = lstSpecificDates.FocusedDataRecord as SpecificDate;
            if (targetSP == null)
                return;
            this.PresentationModel.RemoveSpecificDate(targetSP);
        }

        /// <summary>
        /// Paints dates already in the model brown and bold. Exceptions are logged rather than
        /// thrown, since this runs while the calendar draws.
        /// </summary>
        private void dteSpecificDate_DrawItem(object sender, CustomDrawDayNumberCellEventArgs e)
        {
            try
            {
                if (this.PresentationModel == null)
                    return;
                if (!this.PresentationModel.IsSpecificDateAdded(e.Date))
                    return;

                e.Style.ForeColor = Color.Brown;
                e.Style.Font = specificDateFont;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void chkSpecificDates_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            // The indexes 0 and 1 follow wizard1.Pages (wpSpecificDates, then wpRecurrence);
            // chkRecurrence below sets the other value and page.
            if (chkSpecificDates.Checked)
            {
                this.PresentationModel.SelectedSchedule.UseRecurrence = false;
                wizard1.PageIndex = 0;
            }
        }

        private void chkRecurrence_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkRecurrence.Checked)
            {
                this.PresentationModel.SelectedSchedule.UseRecurrence = true;
                wizard1.PageIndex = 1;
            }
        }

        private void lstSpecificDates_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Keeps the remove button usable only while a date is focused, matching the check in
            // LoadData.
            if (e.Node != null)
                butRemoveSpecificDate.Enabled = true;
            else
                butRemoveSpecificDate.Enabled = false;
        }
    }
}
