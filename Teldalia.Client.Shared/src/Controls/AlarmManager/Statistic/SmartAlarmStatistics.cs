using System;

namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
    /// <summary>
    /// One row of the smart alarm report: an alarm category (its group and name) with how often
    /// its alarms occurred, were mistakes, became incidents and were solved or left unsolved, and the two rates
    /// FormSmartAlarmStatistic works out from them. AlarmDivisionCnt numbers the category's group
    /// in the report; SearchTerm is the searched period, set on the grand total.
    /// </summary>
    public class SmartAlarmStatistics
    {
        public SmartAlarmStatistics()
            : this(string.Empty, string.Empty)
        {
        }

        public SmartAlarmStatistics(string alarmCategoryGroupName, string alarmCategoryText)
        {
            AlarmCategoryGroupName = alarmCategoryGroupName;
            AlarmCategoryText = alarmCategoryText;
            MistakeRate = "0%";
            SolutionRate = "0%";
            SearchTerm = string.Empty;
        }

        public string AlarmCategoryGroupName { get; set; }
        public string AlarmCategoryText { get; set; }
        public int AlarmDivisionCnt { get; set; }
        public int OccurCount { get; set; }
        public int MistakeCount { get; set; }
        public int IncidentCount { get; set; }
        public int SolutionCount { get; set; }
        public int UnsolutionCount { get; set; }
        public string MistakeRate { get; set; }
        public string SolutionRate { get; set; }
        public string SearchTerm { get; set; }
    }

    /// <summary>
    /// The alarms of a category counted per month of the searched year.
    /// </summary>
    public class SmartAlarmMonthStatistics
    {
        public SmartAlarmMonthStatistics()
            : this(string.Empty, string.Empty)
        {
        }

        public SmartAlarmMonthStatistics(string alarmCategoryGroupName, string alarmCategoryText)
        {
            AlarmCategoryGroupName = alarmCategoryGroupName;
            AlarmCategoryText = alarmCategoryText;
        }

        public string AlarmCategoryGroupName { get; set; }
        public string AlarmCategoryText { get; set; }
        public int AlarmDivisionCnt { get; set; }
        public int Jan { get; set; }
        public int Feb { get; set; }
        public int Mar { get; set; }
        public int Apr { get; set; }
        public int May { get; set; }
        public int Jun { get; set; }
        public int Jul { get; set; }
        public int Aug { get; set; }
        public int Sep { get; set; }
        public int Oct { get; set; }
        public int Nov { get; set; }
        public int Dec { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// The alarm counts and rates of one camera, named by its address and code.
    /// </summary>
    public class SmartAlarmCameraStatistics
    {
        public SmartAlarmCameraStatistics()
            : this(string.Empty, string.Empty)
        {
        }

        public SmartAlarmCameraStatistics(string cameraAddress, string cameraCode)
        {
            CameraAddress = cameraAddress;
            CameraCode = cameraCode;
            MistakeRate = "0%";
            SolutionRate = "0%";
        }

        public string CameraAddress { get; set; }
        public string CameraCode { get; set; }
        public int OccurCount { get; set; }
        public int MistakeCount { get; set; }
        public int IncidentCount { get; set; }
        public int SolutionCount { get; set; }
        public int UnsolutionCount { get; set; }
        public string MistakeRate { get; set; }
        public string SolutionRate { get; set; }
    }

    /// <summary>
    /// An action-taken entry read for the report: its ID, its kind and its text.
    /// </summary>
    public class ListActionTaken
    {
        public int ActionTakenID { get; set; }
        public int TakenType { get; set; }
        public string ActionTakenText { get; set; }
    }

    /// <summary>
    /// A category included in the report, with its group's name.
    /// </summary>
    public class ListAlarmCategory
    {
        public int AlarmCategoryID { get; set; }
        public string AlarmCategoryGroupName { get; set; }
        public string AlarmCategoryText { get; set; }
    }
}
