/*
 * Serializable bundle of a report file path, its summary text and the related log file paths.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public class ReportResult
    {
        public string ReportFilePath;
        public string ReportSummary;
        public List<string> LogFilePaths;

        /// <summary>
        /// The list is stored as passed, so later changes to the caller's list show through
        /// LogFilePaths.
        /// </summary>
        public ReportResult(string _reportFilePath, string _reportSummary, List<string> _logFilePaths)
        {
            ReportFilePath = _reportFilePath;
            ReportSummary = _reportSummary;
            LogFilePaths = _logFilePaths;
        }
    }
}
