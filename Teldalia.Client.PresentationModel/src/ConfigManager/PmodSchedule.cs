using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

using Teldalia.Client.Shared.Controls.ScheduleViewControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodSchedule : PmodPageBase, IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// The delegate use to handle the selected schedule finish save changed event.
        /// </summary>
        public event EventHandler SaveChangesFinished;

        /// <summary>
        /// The delegate use to handle the selected schedule finish cancel changed event.
        /// </summary>
        public event EventHandler CancelChangesFinished;

        /// <summary>
        /// The selected schedule related time coverages.
        /// </summary>
        private SortedBindingList<TimeCoverage> relatedTimeCoverages = new SortedBindingList<TimeCoverage>();

        /// <summary>
        /// The selectd schedule related week coverages.
        /// </summary>
        private SortedBindingList<WeekCoverage> relatedWeekCoverages = new SortedBindingList<WeekCoverage>();

        /// <summary>
        /// The selectd schedule related specific dates.
        /// </summary>
        private SortedBindingList<SpecificDate> relatedSpecificDates = new SortedBindingList<SpecificDate>();

        /// <summary>
        /// Indicates if current schedule has changes.
        /// </summary>
        private bool hasChanges = false;

        /// <summary>
        /// The list of the day in a month.
        /// </summary>
        private List<GenericListItem> days = new List<GenericListItem>();

        /// <summary>
        /// The list of the week number.
        /// </summary>
        private List<GenericListItem> weekNumbers = new List<GenericListItem>();

        /// <summary>
        /// The list of the day of week.
        /// </summary>
        private List<GenericListItem> weekDayTypes = new List<GenericListItem>();

        /// <summary>
        /// The list of the month.
        /// </summary>
        private List<GenericListItem> months = new List<GenericListItem>();

        /// <summary>
        /// Create an instance of PmodSchedule.
        /// </summary>
        /// <param name="model">PmodConfigManager</param>
        public PmodSchedule(PmodConfigManager model)
            : base(model)
        {
            // Change notification and list tracking feed two things: HasChanges, through the
            // ListChanged handlers, and SaveChanges, which reads IsListChanged, GetAddedItems and
            // GetDeletedItems.
            relatedTimeCoverages.EnableChangeNotification(true);
            relatedTimeCoverages.EnableListChangeTracking(true);
            relatedTimeCoverages.ListChanged += new ListChangedEventHandler(relatedTimeCoverages_ListChanged);

            relatedWeekCoverages.EnableChangeNotification(true);
            relatedWeekCoverages.EnableListChangeTracking(true);
            relatedWeekCoverages.ListChanged += new ListChangedEventHandler(relatedWeekCoverages_ListChanged);

            relatedSpecificDates.EnableChangeNotification(true);
            relatedSpecificDates.EnableListChangeTracking(true);
            relatedSpecificDates.ListChanged += new ListChangedEventHandler(relatedSpecificDates_ListChanged);
        }

        #region Properties
        #region The Selected Schedule
        /// <summary>
        /// Gets or sets the selected schedule.
        /// </summary>
        public Schedule SelectedSchedule
        {
            get
            {
                return (Schedule)SelectedEntity;
            }
            set
            {
                SelectedEntity = value;
            }
        }

        /// <summary>
        /// Gets the selected schedule's recurrence pattern.
        /// </summary>
        public Recurrence RelatedRecurrencePattern
        {
            get
            {
                // Returns default(Recurrence) when nothing is selected.
                if (SelectedSchedule == null)
                {
                    return default(Recurrence);
                }
                else
                {
                    return SelectedSchedule.RecurrencePattern;
                }
            }
        }

        public bool IsUnsavedChanges
        {
            get { return HasChanges; }
        }

        /// <summary>
        /// Gets or sets if current schedule has unsaved changes.
        /// </summary>
        protected bool HasChanges
        {
            get { return hasChanges; }
            set
            {
                // Notification is raised only when the value actually changes.
                if (hasChanges == value) return;
                hasChanges = value;
                OnPropertyChanged("HasChanges");
            }
        }

        /// <summary>
        /// Gets if the selected schedule is master schedule type.
        /// </summary>
        public bool IsMasterSchedule
        {
            get
            {
                if (SelectedSchedule == null) return false;

                if (SelectedSchedule.ScheduleType != ScheduleType.Schedule) return false;

                return true;
            }
        }

        /// <summary>
        /// Gets if current selected schedule's schedule type can be template schedule.
        /// </summary>
        public bool CanMakeTemplateSchedule
        {
            get
            {
                // A schedule being added is not stored yet, and a template cannot be made from a
                // template.
                if (SelectedSchedule == null || IsAddingNew) return false;

                if (SelectedSchedule.ScheduleType == ScheduleType.Template) return false;

                return true;
            }
        }

        /// <summary>
        /// Gets if the selected schedule have time coverages.
        /// </summary>
        public bool HaveTimeCoverages
        {
            get
            {
                if (RelatedTimeCoverages.Count <= 0) return false;

                return true;
            }
        }

        /// <summary>
        /// Gets the selected schedule's related time coverages.
        /// </summary>
        public SortedBindingList<TimeCoverage> RelatedTimeCoverages
        {
            get { return relatedTimeCoverages; }
        }

        /// <summary>
        /// Gets the selected schedule's related week coverages.
        /// </summary>
        public SortedBindingList<WeekCoverage> RelatedWeekCoverages
        {
            get { return relatedWeekCoverages; }
        }

        /// <summary>
        /// Gets the selected schedule's related specific dates.
        /// </summary>
        public SortedBindingList<SpecificDate> RelatedSpecificDates
        {
            get { return relatedSpecificDates; }
        }

        /// <summary>
        /// Gets if current select schedule's setup is advanced.
        /// </summary>
        public bool IsAdvancedSetup
        {
            // This and the following properties read SelectedSchedule without a null check, so
            // they require a selected schedule.
            get { return SelectedSchedule.IsAdvanced; }
        }

        /// <summary>
        /// Gets if current select schedule's setup is standard.
        /// </summary>
        public bool IsStandardSetup
        {
            get { return SelectedSchedule.IsStandard; }
        }

        /// <summary>
        /// Gets if current select schedule's recurrence pattern is daily.
        /// </summary>
        public bool IsDaily
        {
            get { return IsEqualRecurrencePattern(Recurrence.Daily); }
        }

        /// <summary>
        /// Gets if current select schedule's recurrence pattern is weekly.
        /// </summary>
        public bool IsWeekly
        {
            get { return IsEqualRecurrencePattern(Recurrence.Weekly); }
        }

        /// <summary>
        /// Gets if current select schedule's recurrence pattern is monthly.
        /// </summary>
        public bool IsMonthly
        {
            get { return IsEqualRecurrencePattern(Recurrence.Monthly); }
        }

        /// <summary>
        /// Gets if current select schedule's recurrence pattern is yearly.
        /// </summary>
        public bool IsYearly
        {
            get { return IsEqualRecurrencePattern(Recurrence.Yearly); }
        }

        /// <summary>
        /// Gets if current select schedule's recurrence range type is no end date.
        /// </summary>
        public bool IsNoEndDateRangeType
        {
            get { return IsEqualRecurrenceRangeType(RecurrenceRangeType.None); }
        }

        /// <summary>
        /// Gets if current select schedule's recurrence range type is count.
        /// </summary>
        public bool IsCountRangeType
        {
            get { return IsEqualRecurrenceRangeType(RecurrenceRangeType.Count); }
        }

        /// <summary>
        /// Gets if current select schedule's recurrence range type is end date.
        /// </summary>
        public bool IsEndDateRangeType
        {
            get { return IsEqualRecurrenceRangeType(RecurrenceRangeType.EndDate); }
        }

        /// <summary>
        /// Gets it the weekly pattern exist sunday.
        /// </summary>
        public bool ExistSundayInWeeklyPattern
        {
            get { return ExistWeekdayInWeeklyPattern(WeekdayEnum.Sunday); }
        }

        /// <summary>
        /// Gets it the weekly pattern exist monday.
        /// </summary>
        public bool ExistMondayInWeeklyPattern
        {
            get { return ExistWeekdayInWeeklyPattern(WeekdayEnum.Monday); }
        }

        /// <summary>
        /// Gets it the weekly pattern exist tuesday.
        /// </summary>
        public bool ExistTuesdayInWeeklyPattern
        {
            get { return ExistWeekdayInWeeklyPattern(WeekdayEnum.Tuesday); }
        }

        /// <summary>
        /// Gets it the weekly pattern exist wednesday.
        /// </summary>
        public bool ExistWednesdayInWeeklyPattern
        {
            get { return ExistWeekdayInWeeklyPattern(WeekdayEnum.Wednesday); }
        }

        /// <summary>
        /// Gets it the weekly pattern exist thursday.
        /// </summary>
        public bool ExistThursdayInWeeklyPattern
        {
            get { return ExistWeekdayInWeeklyPattern(WeekdayEnum.Thursday); }
        }

        /// <summary>
        /// Gets it the weekly pattern exist friday.
        /// </summary>
        public bool ExistFridayInWeeklyPattern
        {
            get { return ExistWeekdayInWeeklyPattern(WeekdayEnum.Friday); }
        }

        /// <summary>
        /// Gets it the weekly pattern exist saturday.
        /// </summary>
        public bool ExistSaturdayInWeeklyPattern
        {
            get { return ExistWeekdayInWeeklyPattern(WeekdayEnum.Saturday); }
        }

        /// <summary>
        /// Gets if the selected schedule's date coverage type is DayOfMonth.
        /// </summary>
        public bool IsDateCoverageTypeDayOfMonth
        {
            get { return IsEqualDateCoverageType(DateCoverageValue.DayOfMonth); }
        }

        /// <summary>
        /// Gets if the selected schedule's date coverage type is SpecialWeekdayOfMonth.
        /// </summary>
        public bool IsDateCoverageTypeSpecialWeekdayOfMonth
        {
            get { return IsEqualDateCoverageType(DateCoverageValue.SpecialWeekdayOfMonth); }
        }

        /// <summary>
        /// Gets if the selected schedule's date coverage type is DayOfSpecialMonth.
        /// </summary>
        public bool IsDateCoverageTypeDayOfSpecialMonth
        {
            get { return IsEqualDateCoverageType(DateCoverageValue.DayOfSpecialMonth); }
        }

        /// <summary>
        /// Gets if the selected schedule's date coverage type is SpecialWeekdayOfSpecialMonth.
        /// </summary>
        public bool IsDateCoverageTypeSpecialWeekdayOfSpecialMonth
        {
            get { return IsEqualDateCoverageType(DateCoverageValue.SpecialWeekdayofSpecialMonth); }
        }

        /// <summary>
        /// Gets if the schedule use specific dates.
        /// </summary>
        public bool UseSpecificDates
        {
            get
            {
                // Specific dates and recurrence exclude each other.
                if (SelectedSchedule.UseRecurrence) return false;

                return true;
            }
        }

        /// <summary>
        /// Gets or sets if the selected schedule use recurrence pattern.
        /// </summary>
        public bool UseRecurrence
        {
            get { return SelectedSchedule.UseRecurrence; }
            set { SelectedSchedule.UseRecurrence = value; }
        }

        /// <summary>
        /// Gets or sets the weekday of the selected schedule week coverages for date coverage.
        /// </summary>
        public WeekdayEnum WeekdayForDateCoverage
        {
            get
            {
                // Only monthly and yearly patterns use a weekday for date coverage; every other
                // pattern gets None.
                if (!(IsMonthly || IsYearly)) return WeekdayEnum.None;

                // With no week coverage the getter returns Monday as the default. For the
                // special-weekday date coverage types it also adds a Monday week coverage, outside
                // standard setup, so the data matches what is shown. Reading this property can
                // therefore change the list and set HasChanges.
                if (RelatedWeekCoverages.Count <= 0)
                {
                    if (SelectedSchedule != null)
                    {
                        if (IsDateCoverageTypeSpecialWeekdayOfMonth || IsDateCoverageTypeSpecialWeekdayOfSpecialMonth)
                        {
                            AddWeekCoverage(WeekdayEnum.Monday);
                        }
                    }

                    return WeekdayEnum.Monday;
                }
                else
                {
                    return RelatedWeekCoverages[0].Weekday;
                }
            }
            // Only the first week coverage is considered. A different weekday replaces it by
            // removing the old one and adding the new one.
            set
            {
                if (!(IsMonthly || IsYearly)) return;

                if (RelatedWeekCoverages.Count <= 0)
                {
                    AddWeekCoverage(value);
                }
                else
                {
                    if (RelatedWeekCoverages[0].Weekday == value) return;

                    RemoveWeekCoverage(RelatedWeekCoverages[0].Weekday);
                    AddWeekCoverage(value);
                }
            }
        }

        /// <summary>
        /// Gets days collection.
        /// </summary>
        public List<GenericListItem> Days
        {
            get { return days; }
        }

        /// <summary>
        /// Gets week numbers collection.
        /// </summary>
        public List<GenericListItem> WeekNumbers
        {
            get { return weekNumbers; }
        }

        /// <summary>
        /// Gets week day types collection.
        /// </summary>
        public List<GenericListItem> WeekDayTypes
        {
            get { return weekDayTypes; }
        }

        /// <summary>
        /// Gets the months collection.
        /// </summary>
        public List<GenericListItem> Months
        {
            get { return months; }
        }

        /// <summary>
        /// Gets schedules type is template in entities master schedule.
        /// </summary>
        public SortedBindingList<Schedule> TemplateSchedules
        {
            // The filter runs on every read.
            get { return DataModel.Schedules.Filter(EntityField.Schedule_ScheduleType, ScheduleType.Template); }
        }

        /// <summary>
        /// Gets or sets is enable the sunrise sunset time coverage.
        /// </summary>
        public bool EnableSunriseSunsetTimeCoverage
        {
            get
            {
                if (SelectedSchedule.TimeCoveragePeriod == TimeCoverageValue.SunriseSunset)
                {
                    return true;
                }

                return false;
            }
            set
            {
                // The early returns limit the notification to real changes. Turning the option off
                // falls back to Range, not to any earlier period.
                if (value && SelectedSchedule.TimeCoveragePeriod == TimeCoverageValue.SunriseSunset) return;
                if (!value && SelectedSchedule.TimeCoveragePeriod != TimeCoverageValue.SunriseSunset) return;

                if (value)
                {
                    SelectedSchedule.TimeCoveragePeriod = TimeCoverageValue.SunriseSunset;
                }
                else
                {
                    SelectedSchedule.TimeCoveragePeriod = TimeCoverageValue.Range;
                }

                OnPropertyChanged("EnableSunriseSunsetTimeCoverage");
            }
        }

        /// <summary>
        /// Gets if the selected schedule use sunrise to sunset time range.
        /// </summary>
        public bool UseSunriseToSunset
        {
            get { return SelectedSchedule.UseSunriseToSunset; }
        }

        /// <summary>
        /// Gets if the selected schedule use sunset to sunrise time range.
        /// </summary>
        public bool UseSunsetToSunrise
        {
            // This is the negation of UseSunriseToSunset, so exactly one of the two is true.
            get { return !SelectedSchedule.UseSunriseToSunset; }
        }

        /// <summary>
        /// Gets if the selected schedule's time coverage period is range.
        /// </summary>
        public bool IsTimeCoveragePeriodRange
        {
            get
            {
                if (SelectedSchedule.TimeCoveragePeriod == TimeCoverageValue.Range)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion


        #region The Data Model
        /// <summary>
        /// Gets the schedules.
        /// </summary>
        protected SortedBindingList<Schedule> Schedules
        {
            get { return DataModel.Schedules; }
        }

        /// <summary>
        /// Gets the week coverages.
        /// </summary>
        protected SortedBindingList<WeekCoverage> WeekCoverages
        {
            get { return DataModel.WeekCoverages; }
        }

        /// <summary>
        /// Gets the time coverages.
        /// </summary>
        protected SortedBindingList<TimeCoverage> TimeCoverages
        {
            get { return DataModel.TimeCoverages; }
        }

        /// <summary>
        /// Gets the recording schedules.
        /// </summary>
        protected SortedBindingList<RecordingSchedule> RecordingSchedules
        {
            get { return DataModel.RecordingSchedules; }
        }

        /// <summary>
        /// Gets the specific dates.
        /// </summary>
        protected SortedBindingList<SpecificDate> SpecificDates
        {
            get { return DataModel.SpecificDates; }
        }
        #endregion
        #endregion

        #region Private Mehtods
        /// <summary>
        /// Call to raise SaveChangesFinished event.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null) return;

            SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Call to raise CancelChangesFinished event.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null) return;

            CancelChangesFinished(this, EventArgs.Empty);
        }

        private bool IsEqualRecurrencePattern(Recurrence recurrence)
        {
            if (SelectedSchedule.RecurrencePattern != recurrence) return false;

            return true;
        }

        private bool IsEqualRecurrenceRangeType(RecurrenceRangeType type)
        {
            if (SelectedSchedule.RecurrenceRangeType != type) return false;

            return true;
        }

        private bool IsEqualDateCoverageType(DateCoverageValue dateCoverage)
        {
            if (SelectedSchedule.DateCoveragePeriod != dateCoverage) return false;

            return true;
        }
        #endregion

        #region Overriden PModBase
        protected override void InitPmod()
        {

        }
        #endregion

        #region Public Method
        #region The Private Methods
        /// <summary>
        /// Call to load schedule related time coverages from database to local rtcs.
        /// </summary>
        /// <param name="schedule"></param>
        private void MakeRelatedTimeCoverages(Schedule schedule)
        {
            // Events are off while the list is refilled, so the ListChanged handlers do not count
            // a reload as an edit.
            this.relatedTimeCoverages.RaiseListChangedEvents = false;
            this.relatedTimeCoverages.Clear();

            foreach (TimeCoverage tc in this.TimeCoverages.Filter(EntityField.TimeCoverage_ScheduleID, schedule.ID))
            {
                this.relatedTimeCoverages.Add(tc.Clone());
            }

            // Tracking is cleared so the loaded items are not reported by IsListChanged or
            // GetAddedItems in SaveChanges.
            this.relatedTimeCoverages.ClearChangeTrackingLists();
            this.relatedTimeCoverages.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Call to load schedule related week coverages from database to local rwcs.
        /// </summary>
        /// <param name="schedule"></param>
        private void MakeRelatedWeekCoverages(Schedule schedule)
        {
            // Same event and tracking rules as MakeRelatedTimeCoverages.
            this.relatedWeekCoverages.RaiseListChangedEvents = false;
            this.relatedWeekCoverages.Clear();

            foreach (WeekCoverage wc in this.WeekCoverages.Filter(EntityField.WeekCoverage_ScheduleID, schedule.ID))
            {
                this.relatedWeekCoverages.Add(wc.Clone());
            }

            this.relatedWeekCoverages.ClearChangeTrackingLists();
            this.relatedWeekCoverages.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Call to load schedule related specific dates from database to local rsds.
        /// </summary>
        /// <param name="schedule"></param>
        private void MakeRelatedSpecificDates(Schedule schedule)
        {
            // Same event and tracking rules as MakeRelatedTimeCoverages.
            this.relatedSpecificDates.RaiseListChangedEvents = false;
            this.relatedSpecificDates.Clear();

            foreach (SpecificDate sd in this.SpecificDates.Filter(EntityField.SpecificDate_ScheduleID, schedule.ID))
            {
                this.relatedSpecificDates.Add(sd.Clone());
            }

            this.relatedSpecificDates.ClearChangeTrackingLists();
            this.relatedSpecificDates.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Call to init the list of day.
        /// </summary>
        private void MakeDays()
        {
            days.Clear();

            // Always 31 days, whatever the month.
            for (int i = 1; i < 32; i++)
            {
                days.Add(new GenericListItem(i.ToString(), i));
            }
        }

        /// <summary>
        /// Call to init the list of the number in a week.
        /// </summary>
        private void MakeWeekNumbers()
        {
            weekNumbers.Clear();
            weekNumbers.Add(new GenericListItem(Resources.First, 1));
            weekNumbers.Add(new GenericListItem(Resources.Second, 2));
            weekNumbers.Add(new GenericListItem(Resources.Third, 3));
            weekNumbers.Add(new GenericListItem(Resources.Fourth, 4));
            weekNumbers.Add(new GenericListItem(Resources.Fifth, 5));
            weekNumbers.Add(new GenericListItem(Resources.Sixth, 6));
        }

        /// <summary>
        /// Call to init the list of the week day type.
        /// </summary>
        private void MakeWeekDayTypes()
        {
            weekDayTypes.Clear();
            weekDayTypes.Add(new GenericListItem(Resources.Sunday, WeekdayEnum.Sunday));
            weekDayTypes.Add(new GenericListItem(Resources.Monday, WeekdayEnum.Monday));
            weekDayTypes.Add(new GenericListItem(Resources.Tuesday, WeekdayEnum.Tuesday));
            weekDayTypes.Add(new GenericListItem(Resources.Wednesday, WeekdayEnum.Wednesday));
            weekDayTypes.Add(new GenericListItem(Resources.Thursday, WeekdayEnum.Thursday));
            weekDayTypes.Add(new GenericListItem(Resources.Friday, WeekdayEnum.Friday));
            weekDayTypes.Add(new GenericListItem(Resources.Saturday, WeekdayEnum.Saturday));
        }

        /// <summary>
        /// Call to init the list of month.
        /// </summary>
        private void MakeMonths()
        {
            months.Clear();
            months.Add(new GenericListItem(Resources.January, MonthEnum.January));
            months.Add(new GenericListItem(Resources.February, MonthEnum.February));
            months.Add(new GenericListItem(Resources.March, MonthEnum.March));
            months.Add(new GenericListItem(Resources.April, MonthEnum.April));
            months.Add(new GenericListItem(Resources.May, MonthEnum.May));
            months.Add(new GenericListItem(Resources.June, MonthEnum.June));
            months.Add(new GenericListItem(Resources.July, MonthEnum.July));
            months.Add(new GenericListItem(Resources.August, MonthEnum.August));
            months.Add(new GenericListItem(Resources.September, MonthEnum.September));
            months.Add(new GenericListItem(Resources.October, MonthEnum.October));
            months.Add(new GenericListItem(Resources.November, MonthEnum.November));
            months.Add(new GenericListItem(Resources.December, MonthEnum.December));
        }

        /// <summary>
        /// Call to testify the special weekday pattern whether exist in weekly pattern.
        /// </summary>
        /// <param name="weekday"></param>
        /// <returns></returns>
        private bool ExistWeekdayInWeeklyPattern(WeekdayEnum weekday)
        {
            WeekCoverage wc = RelatedWeekCoverages.Find(EntityField.WeekCoverage_Weekday, weekday);

            if (wc == null) return false;

            return true;
        }

        /// <summary>
        /// Call to make one master schedule according to its template schedule.
        /// </summary>
        /// <param name="targetSchedule">master schedule</param>
        /// <param name="templateSchedule">template schedule</param>
        /// <param name="weekCoverages">collection of week coverages related to master schedule</param>
        /// <param name="timeCoverages">collection of time coverages related to master schedule</param>
        /// <param name="specificDates">collection of specific dates related to master schedule</param>
        private void MakeScheduleByTemplate(Schedule targetSchedule, Schedule templateSchedule,
            out SortedBindingList<WeekCoverage> weekCoverages, out SortedBindingList<TimeCoverage> timeCoverages,
            out SortedBindingList<SpecificDate> specificDates)
        {
            // The target takes the template's fields, then a temp ID of its own. The copied
            // coverages and dates therefore point at the new schedule rather than at the template.
            targetSchedule.UpdateEntityChanges(templateSchedule, false);
            targetSchedule.ScheduleID = TeldaliaBase.GetNextTempID();

            SortedBindingList<WeekCoverage> allWeekCoverages;
            TimeCoverage newTimeCoverage;
            WeekCoverage newWeekCoverage;

            weekCoverages = new SortedBindingList<WeekCoverage>();
            timeCoverages = new SortedBindingList<TimeCoverage>();
            specificDates = new SortedBindingList<SpecificDate>();
            allWeekCoverages = new SortedBindingList<WeekCoverage>();

            // Each template time coverage is copied with a temp ID. If it is tied to a week
            // coverage, that week coverage is copied alongside it and the copy is linked to it.
            // The new schedule's time coverages never point at the template's week coverages.
            foreach (TimeCoverage timeCoverage in templateSchedule.TimeCoverages)
            {
                newTimeCoverage = timeCoverage.Clone();
                newTimeCoverage.TimeCoverageID = TeldaliaBase.GetNextTempID();
                newTimeCoverage.ScheduleID = targetSchedule.ID;
                newTimeCoverage.Schedule = targetSchedule;

                if (timeCoverage.WeekCoverage != null)
                {
                    newWeekCoverage = timeCoverage.WeekCoverage.Clone();
                    newWeekCoverage.WeekCoverageID = TeldaliaBase.GetNextTempID();
                    newWeekCoverage.ScheduleID = targetSchedule.ID;
                    newWeekCoverage.Schedule = targetSchedule;
                    newTimeCoverage.WeekCoverageID = newWeekCoverage.ID;
                    newTimeCoverage.WeekCoverage = newWeekCoverage;

                    allWeekCoverages.Add(newWeekCoverage);
                    weekCoverages.Add(newWeekCoverage);
                }

                timeCoverages.Add(newTimeCoverage);
            }

            WeekCoverage newWC;

            // Template week coverages that have no time coverage are copied too. A weekday already
            // produced by the loop above is skipped.
            foreach (WeekCoverage weekCoverage in templateSchedule.WeekCoverages)
            {
                if (allWeekCoverages.Find(EntityField.WeekCoverage_Weekday, weekCoverage.Weekday) != null) continue;

                newWC = weekCoverage.Clone();
                newWC.WeekCoverageID = TeldaliaBase.GetNextTempID();
                newWC.ScheduleID = targetSchedule.ID;
                newWC.Schedule = targetSchedule;

                allWeekCoverages.Add(newWC);
                weekCoverages.Add(newWC);
            }

            SpecificDate newSpecificDate;

            foreach (SpecificDate specialDate in templateSchedule.SpecificDates)
            {
                // The SpecificDateID is left as cloned, because SaveChanges gives every added date
                // its own temp ID.
                newSpecificDate = specialDate.Clone();
                newSpecificDate.ScheduleID = targetSchedule.ID;
                newSpecificDate.Schedule = targetSchedule;

                specificDates.Add(newSpecificDate);
            }
        }

        /// <summary>
        /// Call to remove items from list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        private void RemoveAllList<T>(SortedBindingList<T> list) where T : TeldaliaBase
        {
            //Clone first to avoid an exception occured when removing item from list in this loop.
            SortedBindingList<T> allItems = new SortedBindingList<T>();
            allItems.AddRange(list);

            foreach (T item in allItems)
            {
                list.Remove(item);
            }
        }
        #endregion

        #region The Public Methods
        /// <summary>
        /// Changes relative datas by changes of selected schedule
        /// </summary>
        public void SaveChanges()
        {
            // Week and time coverages are rewritten in full. Every stored row for the schedule is
            // deleted, and each item in the related list is added again under a fresh temp ID.
            // Specific dates are handled differently: only the list's added and deleted items are
            // written, so unchanged dates stay in place. A list that reports no change is not
            // written at all.
            try
            {
                // The schedule row is queued before its coverages and dates, which are given
                // SelectedSchedule.ID.
                using (TransactionTask T = new TransactionTask(DataModel))
                {
                    if (!IsAddingNew)
                    {
                        T.UpdateEntity(SelectedSchedule);
                    }
                    else
                    {
                        T.AddEntity(SelectedSchedule);
                    }

                    // IsListChanged comes from the tracking enabled in the constructor. A reload
                    // through the Make methods clears it, so only user edits or AddNew's template
                    // copy cause a rewrite.
                    if (RelatedWeekCoverages.IsListChanged)
                    {
                        SortedBindingList<WeekCoverage> allWeekCoverages = this.WeekCoverages.Filter(EntityField.WeekCoverage_ScheduleID, SelectedSchedule.ID);

                        foreach (WeekCoverage item in allWeekCoverages)
                        {
                            T.DeleteEntity<WeekCoverage>(item.ID);
                        }

                        foreach (WeekCoverage item in RelatedWeekCoverages)
                        {
                            // Items created before the schedule had an ID carry a ScheduleID of
                            // zero or less. Those still tied to a Schedule object take the
                            // selected schedule's ID.
                            if (item.ScheduleID <= 0)
                            {
                                if (item.Schedule != null)
                                {
                                    item.ScheduleID = SelectedSchedule.ID;
                                }
                            }

                            // Each item gets a new temp ID because its stored row was just deleted
                            // and it is written as a new one. The time coverages linked to its old
                            // ID are linked to it again, so they take the new ID.
                            SortedBindingList<TimeCoverage> linkedTimeCoverages = RelatedTimeCoverages.Filter(EntityField.TimeCoverage_WeekCoverageID, item.WeekCoverageID);
                            item.WeekCoverageID = TeldaliaBase.GetNextTempID();
                            foreach (TimeCoverage timeCoverage in linkedTimeCoverages)
                                timeCoverage.WeekCoverage = item;

                            T.AddEntity(item);
                        }
                    }

                    // This block runs after the week coverages. A time coverage whose WeekCoverage
                    // is the same object held in RelatedWeekCoverages therefore reads the temp ID
                    // that object was just given.
                    if (RelatedTimeCoverages.IsListChanged)
                    {
                        SortedBindingList<TimeCoverage> allTimeCoverages;

                        allTimeCoverages = this.TimeCoverages.Filter(EntityField.TimeCoverage_ScheduleID, SelectedSchedule.ID);

                        foreach (TimeCoverage item in allTimeCoverages)
                        {
                            T.DeleteEntity<TimeCoverage>(item.ID);
                        }

                        foreach (TimeCoverage item in RelatedTimeCoverages)
                        {
                            if (item.ScheduleID <= 0)
                            {
                                if (item.Schedule != null)
                                {
                                    item.ScheduleID = SelectedSchedule.ID;
                                }
                            }

                            // Only a missing link is filled in from the WeekCoverage reference. A
                            // positive WeekCoverageID is written as it stands.
                            if (item.WeekCoverageID <= 0)
                            {
                                if (item.WeekCoverage != null)
                                {
                                    item.WeekCoverageID = item.WeekCoverage.ID;
                                }
                            }

                            item.TimeCoverageID = TeldaliaBase.GetNextTempID();

                            T.AddEntity(item);
                        }
                    }

                    if (RelatedSpecificDates.IsListChanged)
                    {
                        //delete those specific dates that are actually deleted in the collection
                        foreach (SpecificDate item in RelatedSpecificDates.GetDeletedItems())
                        {
                            T.DeleteEntity<SpecificDate>(item.ID);
                        }

                        //add the specific dates
                        foreach (SpecificDate item in RelatedSpecificDates.GetAddedItems())
                        {
                            // Added dates are bound to the selected schedule, whatever ScheduleID
                            // they carried, and then written under a fresh temp ID.
                            item.ScheduleID = SelectedSchedule.ID;

                            item.SpecificDateID = TeldaliaBase.GetNextTempID();

                            T.AddEntity(item);
                        }
                    }

                    T.Commit();
                }

                // After the commit the lists are rebuilt from the data model, which also clears
                // their tracking. The next save therefore starts from what is stored.
                MakeRelatedWeekCoverages(SelectedSchedule);
                MakeRelatedTimeCoverages(SelectedSchedule);
                MakeRelatedSpecificDates(SelectedSchedule);

                OnSaveChangesFinished();

                // While a new schedule is being added, HasChanges stays true after a save.
                if (!IsAddingNew)
                    HasChanges = false;
            }
            catch (Exception ex)
            {
                // On failure the lists are not reloaded and HasChanges keeps its value, so the
                // edits stay on screen. The message wording depends on whether the schedule was
                // new.
                LogWriter.WriteLogEntry(ex);

                if (IsAddingNew)
                {
                    OnMessageRaised(new MessageInformation(MessageType.Error, Resources.ScheduleSetup,
                            string.Format(Resources.AddFailedWithError, Resources.Schedule), MessageBoxButtons.OK, ex));
                }
                else
                {
                    OnMessageRaised(new MessageInformation(MessageType.Error, Resources.ScheduleSetup,
                            Resources.SaveFailedWithError, MessageBoxButtons.OK, ex));
                }
            }
        }

        /// <summary>
        /// To cancel the changes been made to the return the way it was since last save
        /// </summary>
        public void CancelChanges()
        {
            try
            {
                // A schedule not found in Schedules, such as one being added, only has its flags
                // and lists reset.
                Schedule schedule = Schedules.FindByID(SelectedSchedule.ID);

                if (schedule != null)
                {
                    // Fields that differ from the stored copy are written back onto the selected
                    // schedule.
                    SelectedSchedule.UpdateChangedFields(SelectedSchedule.GetChangedFields(schedule, false));
                }
            }
            catch (Exception ex)
            {
                // A failed restore is only logged; the flags and lists are still reset below.
                LogWriter.WriteLogEntry(ex);
            }

            SelectedSchedule.ResetChangeFlags();

            // The lists are reloaded from the stored rows, which drops unsaved coverage and date
            // edits.
            MakeRelatedWeekCoverages(SelectedSchedule);
            MakeRelatedTimeCoverages(SelectedSchedule);
            MakeRelatedSpecificDates(SelectedSchedule);

            OnCancelChangesFinished();

            // As in SaveChanges, a schedule being added keeps HasChanges true.
            if (!IsAddingNew)
                HasChanges = false;
        }

        /// <summary>
        /// Load and init for an existed schedule.
        /// </summary>
        /// <param name="objEntity"></param>
        public void Load(object objEntity)
        {
            Schedule entity = objEntity as Schedule;

            // Anything that is not a Schedule is rejected with an exception.
            if (entity == null) throw new Exception("Not selected entity");

            this.isAddingNew = false;

            // Edits apply to this clone, which is given this data model as its DataStore.
            Schedule schedule = entity.Clone();
            schedule.DataStore = DataModel;
            // The Make methods suppress events, so loading does not mark changes.
            MakeRelatedTimeCoverages(schedule);
            MakeRelatedWeekCoverages(schedule);
            MakeRelatedSpecificDates(schedule);

            MakeDays();
            MakeWeekNumbers();
            MakeWeekDayTypes();
            MakeMonths();

            // The handler is attached before the schedule becomes selected, so every later
            // property change sets HasChanges.
            schedule.PropertyChanged += new PropertyChangedEventHandler(SelectedSchedule_PropertyChanged);

            this.SelectedSchedule = schedule;
        }

        /// <summary>
        /// Add a new schedule.
        /// </summary>
        /// <param name="objParam"></param>
        public object AddNew(object objParam)
        {
            AddNewArgs arg = objParam as AddNewArgs;
            // Requires valid AddNewArgs, meaning node type Schedule or TemplateSchedule.
            if (arg == null || !arg.IsValid) throw new Exception("Parameter is invalid for add new entity");

            isAddingNew = true;
            // A new schedule counts as changed from the start.
            HasChanges = true;

            Schedule schedule = new Schedule();

            // The lists are cleared and refilled with the copies without clearing tracking.
            // SaveChanges therefore sees them as changed and writes them.
            if (arg.TemplateSchedule != null) //According to the template schedule
            {
                RelatedWeekCoverages.Clear();
                RelatedTimeCoverages.Clear();
                RelatedSpecificDates.Clear();

                SortedBindingList<WeekCoverage> newWeekCoverages = null;
                SortedBindingList<TimeCoverage> newTimeCoverages = null;
                SortedBindingList<SpecificDate> newSpecificDates = null;

                MakeScheduleByTemplate(schedule, arg.TemplateSchedule, out newWeekCoverages, out newTimeCoverages, out newSpecificDates);

                RelatedWeekCoverages.AddRange(newWeekCoverages);
                RelatedTimeCoverages.AddRange(newTimeCoverages);
                RelatedSpecificDates.AddRange(newSpecificDates);
            }
            else //a new schedule
            {
                // The lists are built from the fresh schedule's ID. Defaults follow: weekly,
                // range, start and end today, one occurrence, no end date, sunrise to sunset.
                MakeRelatedTimeCoverages(schedule);
                MakeRelatedWeekCoverages(schedule);
                MakeRelatedSpecificDates(schedule);

                schedule.IsAdvanced = arg.IsAdvancedSchedule;
                schedule.RecurrencePattern = Recurrence.Weekly;
                schedule.TimeCoveragePeriod = TimeCoverageValue.Range;
                schedule.RecurrenceStart = DateTime.Now.Date;
                schedule.RecurrenceEndDate = DateTime.Now.Date;//Today is the default value.
                schedule.RecurrenceCount = 1;//Once is the default value.
                schedule.RecurrenceRangeType = RecurrenceRangeType.None;
                schedule.UseSunriseToSunset = true;
            }

            // An empty name makes IsSaveOK reject the schedule until it is named. Since IsValid
            // passed, NewScheduleType is Master or Template, and GetValueOrDefault never falls
            // back.
            schedule.ScheduleName = "";
            schedule.ScheduleType = arg.NewScheduleType.GetValueOrDefault();

            MakeDays();
            MakeWeekNumbers();
            MakeWeekDayTypes();
            MakeMonths();

            schedule.PropertyChanged += new PropertyChangedEventHandler(SelectedSchedule_PropertyChanged);

            SelectedSchedule = schedule;

            return schedule;
        }

        /// <summary>
        /// Call to complete the editing.
        /// </summary>
        public void EndNew()
        {
            // Does nothing unless a new schedule is being added.
            if (!IsAddingNew) return;

            SaveChanges();
        }

        /// <summary>
        /// Call to cancel the editing
        /// </summary>
        public void CancelNew()
        {
            // Does nothing unless a new schedule is being added.
            if (!IsAddingNew) return;

            CancelChanges();
        }

        /// <summary>
        /// Call to validate the entity whether it's valid for saving.
        /// </summary>
        /// <returns></returns>
        public bool IsSaveOK()
        {
            // Errors are collected first so all of them are reported together.
            List<ValidationError> errors = new List<ValidationError>();

            //ScheduleName
            SelectedSchedule.ScheduleName = SelectedSchedule.ScheduleName.Trim();

            // The name was trimmed in place above, so a name made only of spaces fails here.
            if (string.IsNullOrEmpty(SelectedSchedule.ScheduleName))
            {
                errors.Add(new ValidationError(EntityField.Schedule_ScheduleName, Resources.MsgEmptyScheduleName));
            }

            //RecurrenceRangeType
            RecurrenceRangeType rangeType = SelectedSchedule.RecurrenceRangeType;
            // The end date is checked only for the EndDate range type. Equal start and end dates
            // pass.
            if (rangeType == RecurrenceRangeType.EndDate && SelectedSchedule.RecurrenceStart > SelectedSchedule.RecurrenceEndDate)
            {
                errors.Add(new ValidationError(EntityField.Schedule_RecurrenceEndDate, Resources.MsgInvalidRecurrenceEndDate));
            }

            if (errors.Count > 0)
            {
                OnValidationError(errors);

                return false;
            }

            return true;
        }

        public override void Dispose()
        {
            // Handlers are detached before clearing, so clearing neither sets HasChanges nor
            // raises OnEditableDataChanged. A new delegate for the same method and target compares
            // equal, so the removal matches.
            relatedTimeCoverages.ListChanged -= new ListChangedEventHandler(relatedTimeCoverages_ListChanged);
            relatedWeekCoverages.ListChanged -= new ListChangedEventHandler(relatedWeekCoverages_ListChanged);
            relatedSpecificDates.ListChanged -= new ListChangedEventHandler(relatedSpecificDates_ListChanged);

            RelatedTimeCoverages.Clear();
            RelatedWeekCoverages.Clear();
            RelatedSpecificDates.Clear();
        }

        /// <summary>
        /// Call to update relatived time coverages according to the scheduleDatas.
        /// </summary>
        /// <param name="scheduleDatas"></param>
        public void UpdateTimeCoverages(List<ScheduleData> scheduleDatas)
        {
            // The time coverages are rebuilt from scheduleDatas on every call. In standard setup
            // the week coverages are rebuilt too. In advanced setup they are kept, and the new
            // time coverages are not tied to any of them.
            this.RemoveAllList(RelatedTimeCoverages);

            if (IsStandardSetup)
            {
                this.RemoveAllList(RelatedWeekCoverages);
            }

            // temps holds the week coverages created in this call, so a weekday that appears in
            // several rows gets a single WeekCoverage. Example: Monday 08:00-12:00 and Monday
            // 13:00-17:00 give one Monday week coverage with two time coverages linked to it.
            SortedBindingList<WeekCoverage> temps = new SortedBindingList<WeekCoverage>();

            foreach (ScheduleData data in scheduleDatas)
            {
                if (IsStandardSetup)
                {
                    TimeCoverage newTimeCoverage = new TimeCoverage(0, SelectedSchedule.ID, data.TimeFrom, data.TimeTo, data.IsDayAfter, SelectedSchedule.IsAdvanced);

                    newTimeCoverage.Schedule = SelectedSchedule;
                    newTimeCoverage.ScheduleID = SelectedSchedule.ID;

                    WeekCoverage tempWD = temps.Find(EntityField.WeekCoverage_Weekday, data.WeekDay);

                    if (tempWD == null)
                    {
                        WeekCoverage newWeekCoverage = new WeekCoverage(SelectedSchedule.ID, data.WeekDay, SelectedSchedule.IsAdvanced);

                        newWeekCoverage.Schedule = SelectedSchedule;
                        newWeekCoverage.ScheduleID = SelectedSchedule.ID;

                        newTimeCoverage.WeekCoverage = newWeekCoverage;
                        newTimeCoverage.WeekCoverageID = newWeekCoverage.ID;

                        temps.Add(newWeekCoverage);
                        // Added directly rather than through AddWeekCoverage, which ignores calls
                        // in standard setup.
                        RelatedWeekCoverages.Add(newWeekCoverage);
                    }
                    else
                    {
                        newTimeCoverage.WeekCoverage = tempWD;
                        newTimeCoverage.WeekCoverageID = tempWD.ID;
                    }

                    RelatedTimeCoverages.Add(newTimeCoverage);
                }
                else
                {
                    TimeCoverage newTimeCoverage = new TimeCoverage(0, SelectedSchedule.ID, data.TimeFrom, data.TimeTo, data.IsDayAfter, SelectedSchedule.IsAdvanced);

                    newTimeCoverage.Schedule = SelectedSchedule;
                    newTimeCoverage.ScheduleID = SelectedSchedule.ID;

                    RelatedTimeCoverages.Add(newTimeCoverage);
                }
            }
        }

        /// <summary>
        /// Call to change schedule setup.
        /// </summary>
        /// <param name="advanced"></param>
        public void ChangeScheduleSetup(bool advanced)
        {
            // Does nothing when the setup already matches, so the coverages are not rebuilt.
            if (SelectedSchedule.IsAdvanced == advanced) return;

            SelectedSchedule.IsAdvanced = advanced;

            // Standard setup allows only a weekly pattern with range time coverage and no end
            // date.
            if (!advanced) // Standard
            {
                SelectedSchedule.TimeCoveragePeriod = TimeCoverageValue.Range;

                // Leaving a non-weekly pattern drops all week and time coverages, since they were
                // built for another pattern.
                if (SelectedSchedule.RecurrencePattern != Recurrence.Weekly)
                {
                    SelectedSchedule.RecurrencePattern = Recurrence.Weekly;

                    RemoveAllList(RelatedWeekCoverages);
                    RemoveAllList(RelatedTimeCoverages);
                    SelectedSchedule.ResetPatterns();
                }
                else
                {
                    // With no weekdays chosen, the time coverages have nothing to attach to, so
                    // they are dropped.
                    if (RelatedWeekCoverages.Count <= 0)
                    {
                        RemoveAllList(RelatedTimeCoverages);
                    }
                    else
                    {
                        // Every time coverage is repeated for every weekday. Example: 3 weekdays
                        // and 2 time ranges give 6 time coverages, each tied to one weekday's ID.
                        // The new list is built first because RelatedTimeCoverages is being
                        // iterated.
                        SortedBindingList<TimeCoverage> newTimeCoverages = new SortedBindingList<TimeCoverage>();
                        TimeCoverage newTimeCoverage;

                        foreach (WeekCoverage weekCoverage in RelatedWeekCoverages)
                        {
                            foreach (TimeCoverage timeCoverage in RelatedTimeCoverages)
                            {
                                newTimeCoverage = new TimeCoverage(weekCoverage.ID, timeCoverage.ScheduleID, timeCoverage.TimeFrom,
                                    timeCoverage.TimeTo, timeCoverage.IsDayAfter, timeCoverage.IsAdvanced);

                                newTimeCoverages.Add(newTimeCoverage);
                            }
                        }

                        RemoveAllList(RelatedTimeCoverages);
                        RelatedTimeCoverages.AddRange(newTimeCoverages);
                    }
                }

                // The range is reset to no end date, with start and end today and a count of one.
                // These are the same values AddNew gives a new schedule.
                SelectedSchedule.RecurrenceRangeType = RecurrenceRangeType.None;
                SelectedSchedule.RecurrenceStart = DateTime.Now.Date;
                SelectedSchedule.RecurrenceEndDate = DateTime.Now.Date;
                SelectedSchedule.RecurrenceCount = 1;
            }
            else //Advanced
            {
                // Advanced setup starts today and ends one day later; a start on the 10th gives an
                // end on the 11th. Week coverages are kept, and time coverages are dropped.
                SelectedSchedule.RecurrenceStart = DateTime.Now.Date;
                SelectedSchedule.RecurrenceEndDate = SelectedSchedule.RecurrenceStart + new TimeSpan(1, 0, 0, 0);
                RemoveAllList(RelatedTimeCoverages);
            }

            OnPropertyChanged("IsAdvanced");
        }

        /// <summary>
        /// Call to change the recurrence pattern for the selected schedule.
        /// </summary>
        /// <param name="recurrence"></param>
        public void ChangeRecurrencePattern(Recurrence recurrence)
        {
            // Does nothing for the current pattern, so its week coverages are not discarded.
            if (SelectedSchedule.RecurrencePattern == recurrence) return;

            // Pattern fields and week coverages belong to the old pattern and are discarded before
            // the switch.
            SelectedSchedule.ResetPatterns();
            RelatedWeekCoverages.Clear();

            switch (recurrence)
            {
                // Monthly starts on day-of-month coverage. Yearly also needs a month, and January
                // is used when none is set.
                case Recurrence.Monthly:
                    ChangeDateCoveragePeriod(DateCoverageValue.DayOfMonth);
                    break;
                case Recurrence.Yearly:
                    if (SelectedSchedule.MonthNumber <= 0) SelectedSchedule.MonthNumber = MonthEnum.January;
                    ChangeDateCoveragePeriod(DateCoverageValue.DayOfSpecialMonth);
                    break;
            }

            // The pattern is set last, after the date coverage defaults.
            SelectedSchedule.RecurrencePattern = recurrence;
            OnPropertyChanged("RecurrencePattern");
        }

        /// <summary>
        /// Call to change the recurrence range type for the selected schedule.
        /// </summary>
        /// <param name="type"></param>
        public void ChangeRecurrenceRangeType(RecurrenceRangeType type)
        {
            if (SelectedSchedule.RecurrenceRangeType == type) return;

            SelectedSchedule.RecurrenceRangeType = type;

            // Switching to an end date resets it to today. IsSaveOK accepts an end date equal to
            // the start.
            if (type == RecurrenceRangeType.EndDate) SelectedSchedule.RecurrenceEndDate = DateTime.Now.Date;

            OnPropertyChanged("RecurrenceRangeType");
        }

        /// <summary>
        /// Call to change date coverage preriod for the selected schedule.
        /// </summary>
        /// <param name="type"></param>
        public void ChangeDateCoveragePeriod(DateCoverageValue type)
        {
            // Because of this early return, the day and week defaults below apply only when the
            // type actually changes.
            if (SelectedSchedule.DateCoveragePeriod == type) return;

            SelectedSchedule.DateCoveragePeriod = type;

            // Day and week numbers are kept at 1 or more so they match an entry of Days (1 to 31)
            // and WeekNumbers (1 to 6).
            if (SelectedSchedule.DayNumber <= 0) SelectedSchedule.DayNumber = 1;
            if (SelectedSchedule.WeekNumber <= 0) SelectedSchedule.WeekNumber = 1;

            OnPropertyChanged("DateCoveragePeriod");
        }

        /// <summary>
        /// Call to add week coverage
        /// </summary>
        /// <param name="weekDay"></param>
        public void AddWeekCoverage(WeekdayEnum weekDay)
        {
            // In standard setup, week coverages come only from UpdateTimeCoverages, so the call is
            // ignored here. A weekday already present is also ignored, keeping one week coverage
            // per weekday.
            if (IsStandardSetup) return;
            if (RelatedWeekCoverages.Find(EntityField.WeekCoverage_Weekday, weekDay) != null) return;

            WeekCoverage newWC = new WeekCoverage();
            newWC.Schedule = SelectedSchedule;
            newWC.ScheduleID = SelectedSchedule.ID;
            newWC.Weekday = weekDay;

            RelatedWeekCoverages.Add(newWC);

            OnPropertyChanged("WeekCoverages");
        }

        /// <summary>
        /// Call to remove week coverage
        /// </summary>
        /// <param name="weekDay"></param>
        public void RemoveWeekCoverage(WeekdayEnum weekDay)
        {
            if (IsStandardSetup) return;

            WeekCoverage wc = RelatedWeekCoverages.Find(EntityField.WeekCoverage_Weekday, weekDay);

            if (wc == null) return;

            // Time coverages linked to the removed weekday are detached by clearing their
            // WeekCoverageID; they are not removed.
            foreach (TimeCoverage tc in RelatedTimeCoverages.Filter(EntityField.TimeCoverage_WeekCoverageID, wc.ID))
            {
                tc.WeekCoverageID = 0;
            }

            RelatedWeekCoverages.Remove(wc);

            OnPropertyChanged("WeekCoverages");
        }

        /// <summary>
        /// Call to save the schedule as a template schedule
        /// </summary>
        /// <param name="scheduleName"></param>
        public void SaveAsTemplateSchedule(string scheduleName)
        {
            // The template is saved as a separate new schedule. The edited schedule, its lists and
            // HasChanges are not touched.
            Schedule schedule = SelectedSchedule.Clone();
            schedule.ScheduleName = scheduleName;
            // A ScheduleID of zero marks a new row.
            schedule.ScheduleID = 0;
            schedule.ScheduleType = ScheduleType.Template;

            try
            {
                using (TransactionTask T = new TransactionTask(DataModel))
                {
                    T.AddEntity(schedule);

                    SortedBindingList<WeekCoverage> newWeekCoverages = new SortedBindingList<WeekCoverage>();

                    WeekCoverage newWeekCoverage;
                    TimeCoverage newTimeCoverage;
                    SpecificDate newSpecificDate;

                    foreach (WeekCoverage weekCoverage in RelatedWeekCoverages)
                    {
                        newWeekCoverage = weekCoverage.Clone();
                        newWeekCoverage.WeekCoverageID = 0;
                        newWeekCoverage.ScheduleID = schedule.ID;

                        T.AddEntity(newWeekCoverage);
                        newWeekCoverages.Add(newWeekCoverage);
                    }

                    WeekCoverage wc;

                    foreach (TimeCoverage timeCoverage in RelatedTimeCoverages)
                    {
                        newTimeCoverage = timeCoverage.Clone();
                        newTimeCoverage.TimeCoverageID = TeldaliaBase.GetNextTempID();
                        newTimeCoverage.ScheduleID = schedule.ID;

                        // A time coverage tied to a weekday is linked to the new copy of that
                        // weekday's week coverage, found by weekday.
                        if (timeCoverage.WeekCoverage != null)
                        {
                            wc = newWeekCoverages.Find(EntityField.WeekCoverage_Weekday, timeCoverage.Weekday);

                            newTimeCoverage.WeekCoverageID = wc.ID;

                        }

                        T.AddEntity(newTimeCoverage);
                    }

                    foreach (SpecificDate specificDate in RelatedSpecificDates)
                    {
                        newSpecificDate = specificDate.Clone();
                        newSpecificDate.SpecificDateID = TeldaliaBase.GetNextTempID();
                        newSpecificDate.ScheduleID = schedule.ID;

                        T.AddEntity(newSpecificDate);
                    }

                    T.Commit();
                }
            }
            catch (Exception ex)
            {
                // On failure nothing is retried; the error is logged and reported.
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        /// <summary>
        /// Call to change sunrise sunset time range status.
        /// </summary>
        /// <param name="useSunriseToSunset"></param>
        public void ChangeSunriseSunsetTimeRange(bool useSunriseToSunset)
        {
            if (SelectedSchedule.UseSunriseToSunset == useSunriseToSunset) return;

            SelectedSchedule.UseSunriseToSunset = useSunriseToSunset;

            OnPropertyChanged("UseSunriseToSunset");
        }

        /// <summary>
        /// Call to add a specific date.
        /// </summary>
        /// <param name="dateTime"></param>
        public void AddSpecificDate(DateTime dateTime)
        {
            // Only the date part is kept, and a day already in the list is ignored. Example: 14:30
            // on a date adds that date at midnight, and a later call for 09:00 on the same date
            // does nothing.
            if (relatedSpecificDates.Find(EntityField.SpecificDate_SpecificDay, dateTime.Date) != null) return;

            SpecificDate specificDate = new SpecificDate();
            specificDate.ScheduleID = SelectedSchedule.ID;
            specificDate.Schedule = SelectedSchedule;
            specificDate.SpecificDay = dateTime.Date;

            this.relatedSpecificDates.Add(specificDate);
        }

        /// <summary>
        /// Call to remove a specific date.
        /// </summary>
        /// <param name="specificDate"></param>
        public void RemoveSpecificDate(SpecificDate specificDate)
        {
            // The removal is tracked, so SaveChanges deletes the row through GetDeletedItems.
            this.relatedSpecificDates.Remove(specificDate);
        }

        /// <summary>
        /// Call to testify the specific date whether is added into schedule.
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public bool IsSpecificDateAdded(DateTime dateTime)
        {
            if (relatedSpecificDates.Find(EntityField.SpecificDate_SpecificDay, dateTime.Date) != null)
            {
                return true;
            }

            return false;
        }
        #endregion
        #endregion

        #region Private Events Handlers
        /// <summary>
        /// Handle the related time coverages changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void relatedTimeCoverages_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Skips list changes made while no schedule is selected, such as the clearing in
            // AddNew before the first schedule is assigned.
            if (SelectedSchedule == null) return;

            HasChanges = true;
            OnEditableDataChanged();
        }

        /// <summary>
        /// Handle the related week coverages changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void relatedWeekCoverages_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedSchedule == null) return;

            HasChanges = true;
            OnEditableDataChanged();
        }

        /// <summary>
        /// Handle the related specific dates changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void relatedSpecificDates_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedSchedule == null) return;

            HasChanges = true;
            OnEditableDataChanged();
        }

        /// <summary>
        /// Handle the selected schedule changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedSchedule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on the selected schedule marks unsaved changes, including those
            // made by the Change methods.
            HasChanges = true;
            OnEditableDataChanged();
        }
        #endregion

        #region The Public Class
        public class AddNewArgs
        {
            private TeldaliaNodeType _nodeType;
            private Schedule _templateSchedule;
            private bool _isAdvancedSchedule;

            /// <summary>
            /// Create an instance of AddNewArgs
            /// </summary>
            /// <param name="type">Teldalia Node Type</param>
            public AddNewArgs(TeldaliaNodeType type)
            {
                this._nodeType = type;
            }

            /// <summary>
            ///  Create an instance of AddNewArgs
            /// </summary>
            /// <param name="type">Teldalia Node Type</param>
            /// <param name="templateSchedule">The Template Schedule</param>
            /// <param name="isAdvancedSchedule">Is the new schedule is Advanced Schedule</param>
            public AddNewArgs(TeldaliaNodeType type, Schedule templateSchedule, bool isAdvancedSchedule)
            {
                this._nodeType = type;

                // A schedule that is not a template is dropped here, and AddNew then builds a
                // fresh schedule instead.
                if (templateSchedule != null && templateSchedule.ScheduleType == ScheduleType.Template)
                {
                    this._templateSchedule = templateSchedule;
                }

                this._isAdvancedSchedule = isAdvancedSchedule;
            }

            /// <summary>
            /// Gets the parameter is valid or not.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    // Only these two node types can create a schedule.
                    if (this._nodeType == TeldaliaNodeType.Schedule || this._nodeType == TeldaliaNodeType.TemplateSchedule)
                    {
                        return true;
                    }

                    return false;
                }
            }

            /// <summary>
            /// Gets the Teldalia Node Type.
            /// </summary>
            public TeldaliaNodeType TeldaliaNodeType
            {
                get
                {
                    return this._nodeType;
                }
            }

            /// <summary>
            /// Gets the new schedule type according to the TeldaliaNodeType.
            /// </summary>
            public ScheduleType? NewScheduleType
            {
                get
                {
                    switch (this._nodeType)
                    {
                        case TeldaliaNodeType.Schedule:
                            return ScheduleType.Schedule;
                        case TeldaliaNodeType.TemplateSchedule:
                            return ScheduleType.Template;
                        // Device and any other node type give null; IsValid rejects these before
                        // AddNew uses the value.
                        case TeldaliaNodeType.Undefined:
                        default:
                            return null;
                    }
                }
            }

            /// <summary>
            /// Gets the Template Schedule.
            /// </summary>
            public Schedule TemplateSchedule
            {
                get
                {
                    return this._templateSchedule;
                }
            }

            /// <summary>
            /// Gets the IsAdvancedSchedule.
            /// </summary>
            public bool IsAdvancedSchedule
            {
                get { return this._isAdvancedSchedule; }
            }
        }
        #endregion
    }
}
