/*
 * Edits a monthly schedule pattern as either a day of the month or a weekday in a numbered week.
 * LoadData must run first: its first call stores the PmodSchedule, subscribes to its save and
 * cancel events and registers both binding sources with the base page. Every call then refills the
 * three lookup lists and rebinds the selected Schedule and the model. The two check boxes share
 * radio group 0, and each panel's Enabled state is bound to the matching model flag. Dispose
 * unsubscribes and unregisters before the designer components are released.
 */
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages {
    #region Using Directives

    using System;
    using System.ComponentModel;

    using Teldalia.Client.PresentationModel.ConfigManager;
    using Teldalia.Client.ConfigManager.Pages;
    using Teldalia.Common.Entities;

    #endregion

    /// <summary>
    /// PresentationModel.ConfigManager.PmodSchedule
    ///     SelectedSchedule -> Schedule Entity, primary.
    /// </summary>
    public partial class PageSchedulePatternMonthly : ConfigPageBase {
        /// <summary>
        /// Stays null until the first LoadData, which uses that null to decide whether to
        /// initialize.
        /// </summary>
        private PmodSchedule pmodSchedule;

        // ReSharper disable InconsistentNaming

        #region Constructors and Destructors

        public PageSchedulePatternMonthly() {
            InitializeComponent();
        }
        #endregion

        #region Properties

        protected Teldalia.Client.PresentationModel.ConfigManager.PmodSchedule PresentationModel {
            get { return this.pmodSchedule; }
            set { this.pmodSchedule = value; }
        }

        #endregion

        #region Methods

        private void UpdateControls() {
            // The combos take "Tag" as value and show "DisplayText", so items in these lists need
            // both properties.
            this.cboDay.Properties.DataSource = this.PresentationModel.Days;
            this.cboWeekday.Properties.DataSource = this.PresentationModel.WeekDayTypes;
            this.cboWeekNumber.Properties.DataSource = this.PresentationModel.WeekNumbers;

            // Each object is wrapped in a one-item list so that it becomes the source's current
            // item. The combos then edit DayNumber and WeekNumber on the Schedule, and the weekday
            // and coverage flags on the model.
            this.SafeSetBindingListToBindingSource(
                this.scheduleBindingSource,
                new BindingList<Schedule> {
                                              this.PresentationModel.SelectedSchedule
                                          });
            this.SafeSetBindingListToBindingSource(
                this.pmodBindingSource,
                new BindingList<PmodSchedule> {
                                                  this.PresentationModel
                                              });
        }
        #endregion

        #region Methods

        /// <summary>
        /// The model must be non-null because it is dereferenced at once. A later LoadData with a
        /// different model keeps this first model.
        /// </summary>
        private void Initialize(PmodSchedule model) {
            this.PresentationModel = model;

            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            this.PresentationModel.CancelChangesFinished += this.PresentationModel_CancelChangesFinished;
            this.PresentationModel.SaveChangesFinished += this.PresentationModel_SaveChangesFinished;

            this.AddBindingSourceInstance<Schedule>(this.scheduleBindingSource);

            this.AddBindingSourceInstance<PmodSchedule>(this.pmodBindingSource);
            // ReSharper restore DoNotCallOverridableMethodsInConstructor
        }

        private void Uninitialize() {
            // Dispose can run before LoadData, when no model is set and no handlers are attached.
            if (this.PresentationModel != null) {
                this.PresentationModel.CancelChangesFinished -= this.PresentationModel_CancelChangesFinished;
                this.PresentationModel.SaveChangesFinished -= this.PresentationModel_SaveChangesFinished;
            }

            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            this.RemoveBindingSourceInstance<Schedule>();
            this.RemoveBindingSourceInstance<PmodSchedule>();
            // ReSharper restore DoNotCallOverridableMethodsInConstructor
        }

        private void BeforeDisposeComponents(bool disposing) {
            // Set before unbinding so the CheckedChanged handlers return early during teardown.
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// the method will be called when constructing user control
        /// </summary>
        /// <param name="model"></param>
        /// <remarks>
        ///     This is called by higher level nodes to load
        ///     the data binding. So, tell how to bind in this method.
        /// </remarks>
        public void LoadData(PmodSchedule model) {
            if (this.PresentationModel == null) {
                this.Initialize(model);
            }

            this.UpdateControls();
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e) {
            // The model may raise this event off the UI thread, so the handler re-enters itself
            // through Invoke before touching bindings.
            if (this.InvokeRequired) {
                this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            // Discards pending control edits before resetting the sources.
            this.CancelEditBindingSources();
            this.ResetEditBindingSources();
        }

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e) {
            if (this.InvokeRequired) {
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            // Commits pending control edits to the entities before resetting.
            this.EndEditBindingSources();
            this.ResetEditBindingSources();
        }

        #endregion

        private void chkSpecialDay_CheckedChanged(object sender, System.EventArgs e) {
            if (this.ControlDisposing) {
                return;
            }

            // Only the box being checked acts. The radio group unchecks the other box, so each
            // switch makes a single ChangeDateCoveragePeriod call.
            if (this.chkSpecialDay.Checked) {
                this.PresentationModel.ChangeDateCoveragePeriod(DateCoverageValue.DayOfMonth);
            }
        }

        private void chkSpecialWeekday_CheckedChanged(object sender, System.EventArgs e) {
            if (this.ControlDisposing) {
                return;
            }

            if (this.chkSpecialWeekday.Checked) {
                this.PresentationModel.ChangeDateCoveragePeriod(DateCoverageValue.SpecialWeekdayOfMonth);
            }
        }

        protected override void Dispose(bool disposing) {
            // Unsubscribes first, so no model event reaches a page whose components are being
            // disposed.
            this.BeforeDisposeComponents(disposing);
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
