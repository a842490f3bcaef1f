#region Using Directives

using System;
using System.Drawing.Text;
using System.Windows.Forms;

using Teldalia.Common.Entities;

using DevExpress.Utils;
using DevExpress.Utils.Paint;

using System.Drawing.Drawing2D;

#endregion


namespace Teldalia.Client.Shared.Controls.ScheduleViewControl
{
    #region HourType Enum

    /// <summary>
    /// Define the Hour type Enum - Schedule View Hour Control.
    /// </summary>
    public enum HourType
    {
        /// <summary>
        /// Hour 12.
        /// </summary>
        Hour12,
        /// <summary>
        /// Hour 24.
        /// </summary>
        Hour24
    }
    #endregion

    #region ScheduleViewType Enum

    /// <summary>
    /// Define the Schedule Viewer Type in Schedule View Control.
    /// </summary>
    public enum ScheduleViewType
    {
        /// <summary>
        /// Time Line Type.
        /// </summary>
        TimeLine,
        /// <summary>
        /// Time Line With Afeter Type.
        /// </summary>
        TimeLineWithAfter,
        /// <summary>
        /// Weekly Viewr Type.
        /// </summary>
        Weekly
    }
    #endregion

    #region TimeIntervals Enum

    /// <summary>
    /// Define the Intervals in the schedule view control.
    /// </summary>
    public enum TimeIntervals
    {
        /// <summary>
        /// 1 Hour Interval.
        /// </summary>
        Hour = 1,
        /// <summary>
        /// 30 Minutes.
        /// </summary>
        Minutes30 = 2,
        /// <summary>
        /// 15 Minutes.
        /// </summary>
        Minutes15 = 4
    }
    #endregion

    #region SelectionType Enum
    /// <summary>
    /// Define the TimeCell Selection Type in the Schedule View control.
    /// </summary>
    public enum SelectionType
    {
        /// <summary>
        /// No Selection Time Cell.
        /// </summary>
        None,
        /// <summary>
        /// Selected the Time Cell.
        /// </summary>
        Selection,
        /// <summary>
        /// Unselected the TimeCell.
        /// </summary>
        Unselection
    }
    #endregion

    #region ScheduleItemChanged Event

    /// <summary>
    /// When it is time in the schedule schadule occured.
    /// </summary>
    /// <param name="sender">Schedule it Cell</param>
    public delegate void ScheduleItemChangedHandler(object sender);
    #endregion
}
