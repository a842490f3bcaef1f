/*
 * A yearly schedule-pattern page where two radio-style check editors choose day-of-month or
 * weekday-of-month coverage, and lookup editors edit month, day, week number and weekday through
 * bindings to the selected Schedule and to the PmodSchedule. LoadData must come first: its first
 * call hooks the model's save and cancel events and registers both binding sources, and every call
 * refills the lookup lists and rebinds. When the model finishes saving or cancelling, pending
 * binding edits are committed or dropped on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageSchedulePatternYearly : ConfigPageBase
    {
        /// <summary>
        /// Stays null until the first LoadData, which is how LoadData runs Initialize only once; a
        /// later call with another model still rebinds to this first one.
        /// </summary>
        private PmodSchedule pmodSchedule;

        public PageSchedulePatternYearly()
        {
            InitializeComponent();
        }

        protected PmodSchedule PresentationModel
        {
            get { return pmodSchedule; }
            set { pmodSchedule = value; }
        }

        private void Initialize(PmodSchedule model)
        {
            PresentationModel = model;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            AddBindingSourceInstance<Schedule>(scheduleBindingSource);
            AddBindingSourceInstance<PmodSchedule>(pmodBindingSource);
        }

        /// <summary>
        /// Event removal is skipped when no model was ever loaded, but the binding source
        /// registrations are removed either way.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
            }
            RemoveBindingSourceInstance<Schedule>();
            RemoveBindingSourceInstance<PmodSchedule>();
        }

        /// <summary>
        /// Setting ControlDisposing first makes both CheckedChanged handlers ignore check changes
        /// raised during teardown.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        #region UpdateControls
        private void UpdateControls()
        {
            cboSpecialDay.Properties.DataSource = PresentationModel.Days;
            cboSpecialMonth.Properties.DataSource = PresentationModel.Months;
            cboSpecialMonth1.Properties.DataSource = PresentationModel.Months;
            cboWeekNumber.Properties.DataSource = PresentationModel.WeekNumbers;
            cboWeekday.Properties.DataSource = PresentationModel.WeekDayTypes;

            // Each call builds a fresh one-item list, so the editors show only the model's current
            // SelectedSchedule.
            SafeSetBindingListToBindingSource(scheduleBindingSource, new BindingList<Schedule> { PresentationModel.SelectedSchedule });
            SafeSetBindingListToBindingSource(pmodBindingSource, new BindingList<PmodSchedule> { PresentationModel });
        }
        #endregion

        public void LoadData(PmodSchedule model)
        {
            if (PresentationModel == null)
                Initialize(model);
            UpdateControls();
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            // The model may raise this off the UI thread, so the handler re-enters itself through
            // Invoke before touching binding sources.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            CancelEditBindingSources();
            ResetEditBindingSources();
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // Edits are committed before the reset so the controls reread the saved values.
            EndEditBindingSources();
            ResetEditBindingSources();
        }

        private void chkSpecialDay_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;
            // Both editors share radio group 0, so the one being unchecked also fires; only the
            // checked one acts, giving one ChangeDateCoveragePeriod call per switch.
            if (chkSpecialDay.Checked)
                PresentationModel.ChangeDateCoveragePeriod(DateCoverageValue.DayOfSpecialMonth);
        }

        private void chkSpecialWeekday_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;
            if (chkSpecialWeekday.Checked)
                PresentationModel.ChangeDateCoveragePeriod(DateCoverageValue.SpecialWeekdayofSpecialMonth);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
