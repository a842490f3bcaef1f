/*
 * Internal choices for printing smart-alarm reports: all, by category, by camera or by user.
 */
#region Using Directives


using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

#endregion

namespace Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport
{
    internal enum ReportPrint
    {
        SmartAlarmAll,
        SmartAlarmCategory,
        SmartAlarmCamera,
        SmartAlarmUser
    };
}
