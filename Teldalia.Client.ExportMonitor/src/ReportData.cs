/*
 * Pairs a report kind, Progress or Completed, with its event arguments; both are fixed at
 * construction and can only be read afterwards.
 */
using System;

namespace Teldalia.Client.ExportMonitor
{
    public class ReportData
    {
        public enum ReportTypeEnum
        { Progress, Completed }

        private ReportTypeEnum _reportType;
        private EventArgs _arguments;

        public ReportData(ReportTypeEnum type, EventArgs e)
        {
            _reportType = type;
            _arguments = e;
        }

        public ReportTypeEnum ReportType
        {
            get { return _reportType; }
        }

        public EventArgs Arguments
        {
            get { return _arguments; }
        }
    }
}
