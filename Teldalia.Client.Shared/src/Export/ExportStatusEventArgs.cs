using System;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Carries the exporter's status and, while writing, how far it has got in percent.
    /// </summary>
    public class ExportStatusEventArgs : EventArgs
    {
        private ExportStatus status;
        private int progress;

        public ExportStatusEventArgs(ExportStatus status)
            : this(status, 0)
        {
        }

        public ExportStatusEventArgs(ExportStatus status, int progress)
        {
            this.status = status;
            this.progress = progress;
        }

        public ExportStatus Status
        {
            get { return status; }
        }

        public int Progress
        {
            get { return progress; }
        }
    }
}
