/*
 * Lets the user choose the days of a weekly schedule pattern on a PmodSchedule, using seven day
 * check boxes and two preset buttons. On its first call, LoadData attaches the model, subscribes
 * to its save and cancel events and registers pmodBindingSource. It then rebinds the boxes to a
 * one-item list holding that model. Each box change is pushed to the model through AddWeekCoverage
 * or RemoveWeekCoverage, and the designer bindings also tie each box's EditValue to an
 * Exist...InWeeklyPattern property. Dispose sets the disposing flag first, so late CheckedChanged
 * events are ignored, and then unhooks the model events.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageSchedulePatternWeekly : ConfigPageBase
    {
        /// <summary>
        /// Set once by Initialize and null until the first LoadData call; LoadData and Uninitialize
        /// both test it for null.
        /// </summary>
        private PmodSchedule pmodSchedule;

        public PageSchedulePatternWeekly()
        {
            InitializeComponent();
        }

        protected PmodSchedule PresentationModel
        {
            get { return pmodSchedule; }
            set { pmodSchedule = value; }
        }

        /// <summary>
        /// This function should be called to Initialize the component.
        /// </summary>
        private void Initialize(PmodSchedule model)
        {
            PresentationModel = model;
            PresentationModel.CancelChangesFinished += this.PresentationModel_CancelChangesFinished;
            PresentationModel.SaveChangesFinished   += this.PresentationModel_SaveChangesFinished;

            AddBindingSourceInstance<PmodSchedule>(pmodBindingSource);
        }

        /// <summary>
        /// This function should be called to uninitialize the component.
        /// </summary>
        private void Uninitialize()
        {
            // LoadData may never have run, so there may be no model to unhook; the binding source
            // registration is removed either way.
            if (PresentationModel != null)
            {
                PresentationModel.CancelChangesFinished -= this.PresentationModel_CancelChangesFinished;
                PresentationModel.SaveChangesFinished   -= this.PresentationModel_SaveChangesFinished;
            }
            
            RemoveBindingSourceInstance<PmodSchedule>();
        }

        private void UpdateControls()
        {
            // Wrapping the single model in a one-item list gives the binding source a current
            // item, so every check box binds to this one model.
            SafeSetBindingListToBindingSource(pmodBindingSource, new System.ComponentModel.BindingList<PmodSchedule>{PresentationModel});
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Set before unhooking, so CheckedChanged events raised while the controls are torn
            // down return early instead of calling into the model.
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Setting Checked raises a box's CheckedChanged handler when its state changes, so the
        /// model is updated one day at a time. With true, Monday to Friday are checked and Saturday
        /// and Sunday are cleared; with false it is the reverse.
        /// </summary>
        private void CheckWeekdays(bool weekday)
        {
            chkMonday   .Checked = weekday;
            chkTuesday  .Checked = weekday;
            chkWednesday.Checked = weekday;
            chkThursday .Checked = weekday;
            chkFriday   .Checked = weekday;
            chkSaturday .Checked = !weekday;
            chkSunday   .Checked = !weekday;
        }

        public void LoadData(PmodSchedule model)
        {
            // Only the first call attaches a model. Later calls ignore the argument and only
            // rebind to the model already held.
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            UpdateControls();
        }


        #region PresentationModel events

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            // The model may raise this event on another thread. The handler re-runs itself on the
            // UI thread and returns, so the body runs once, there.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new[] { sender, e });
                return;
            }

            // Pending edits are dropped before the sources are reset.
            this.CancelEditBindingSources();
            this.ResetEditBindingSources();
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new[] { sender, e });
                return;
            }

            // Pending edits are committed before the reset, where the cancel path drops them
            // instead.
            this.EndEditBindingSources();
            this.ResetEditBindingSources();
        }

        #endregion PresentationModel events
        

        #region Form's events

        private void butWeekday_Click(object sender, EventArgs e)
        {
            CheckWeekdays(true);
        }

        private void butWeekend_Click(object sender, EventArgs e)
        {
            CheckWeekdays(false);
        }

        private void chkSunday_CheckedChanged(object sender, EventArgs e)
        {
            // Skips model updates during disposal. The other six day handlers follow this same
            // pattern, each for its own WeekdayEnum value.
            if (ControlDisposing)
                return;

            if (chkSunday.Checked)
                PresentationModel.AddWeekCoverage(WeekdayEnum.Sunday);
            else
                PresentationModel.RemoveWeekCoverage(WeekdayEnum.Sunday);
        }

        private void chkMonday_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkMonday.Checked)
                PresentationModel.AddWeekCoverage(WeekdayEnum.Monday);
            else
                PresentationModel.RemoveWeekCoverage(WeekdayEnum.Monday);
        }

        private void chkTuesday_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkTuesday.Checked)
                PresentationModel.AddWeekCoverage(WeekdayEnum.Tuesday);
            else
                PresentationModel.RemoveWeekCoverage(WeekdayEnum.Tuesday);
        }

        private void chkWednesday_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkWednesday.Checked)
                PresentationModel.AddWeekCoverage(WeekdayEnum.Wednesday);
            else
                PresentationModel.RemoveWeekCoverage(WeekdayEnum.Wednesday);
        }

        private void chkThursday_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkThursday.Checked)
                PresentationModel.AddWeekCoverage(WeekdayEnum.Thursday);
            else
                PresentationModel.RemoveWeekCoverage(WeekdayEnum.Thursday);
        }

        private void chkFriday_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkFriday.Checked)
                PresentationModel.AddWeekCoverage(WeekdayEnum.Friday);
            else
                PresentationModel.RemoveWeekCoverage(WeekdayEnum.Friday);
        }

        private void chkSaturday_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
                return;

            if (chkSaturday.Checked)
                PresentationModel.AddWeekCoverage(WeekdayEnum.Saturday);
            else
                PresentationModel.RemoveWeekCoverage(WeekdayEnum.Saturday);
        }

        #endregion Form's events


        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Runs before components are disposed, so the disposing flag and event unhooking are
            // in place while the child controls go away.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
