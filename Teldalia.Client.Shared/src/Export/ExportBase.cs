/*
 * Runs a subclass-supplied export routine either on the caller's thread or on a new background
 * thread, and exposes start, finish and status-change events for subclasses to raise. Subclasses
 * report progress by assigning ExportStatus, which raises ExportStatusChanged only when the value
 * changes. Cancel only sets a locked flag, so stopping depends on the routine reading
 * isExportStopped. Dispose cancels and then releases the watermark font.
 */
using System;
using System.Drawing;
using System.Threading;

namespace Teldalia.Client.Shared.Export
{
    public abstract class ExportBase: IDisposable
    {
        #region Data

        protected Thread exportThread;

        /// <summary>
        /// This class only stores and exposes these settings and never applies them itself.
        /// </summary>
        protected bool useDigitalSignature = true;
        protected Color waterMarkColor = Color.White;
        protected Font waterMarkFont = new Font("Tahoma", 20, FontStyle.Bold);
        protected string digitalSignatureKey = "";

        /// <summary>
        /// Cancel writes this under lockExportStopped, while both start methods reset it to false
        /// without the lock before the routine runs.
        /// </summary>
        protected bool isExportStopped = false;
        protected object lockExportStopped = new object();

        protected ExportStatus exportStatus;

        #endregion

        public ExportBase()
        {
        }

        #region Events

        public event EventHandler ExportStarted;
        protected void OnExportStarted()
        {
            if (this.ExportStarted != null) this.ExportStarted(this, EventArgs.Empty);
        }

        public event ExportFinishEventHandler ExportFinished;
        protected void OnExportFinished(ExportFinishEventArgs e)
        {
            if (this.ExportFinished != null) this.ExportFinished(this, e);
        }

        public event ExportStatusEventHandler ExportStatusChanged;
        protected void OnExportStatusChanged(ExportStatusEventArgs e)
        {
            if (this.ExportStatusChanged != null) this.ExportStatusChanged(this, e);
        }

        #endregion

        #region Properties

        public bool UseDigitalSignature
        {
            get { return useDigitalSignature; }
            set { useDigitalSignature = value; }
        }

        public string DigitalSignatureKey
        {
            get { return this.digitalSignatureKey; }
            set { this.digitalSignatureKey = value; }
        }

        public bool CanStopExport
        {
            get 
            {
                // Only RegisterDigitalSignature blocks stopping; every other status, including the
                // default before any export, allows it.
                if (this.ExportStatus == ExportStatus.RegisterDigitalSignature)
                {
                    return false;
                }

                return true;
            }
        }

        public ExportStatus ExportStatus
        {
            get 
            {
                return this.exportStatus;
            }
            protected set
            {
                // Skipping equal values means repeated assignments raise ExportStatusChanged once
                // per actual transition.
                if (this.exportStatus == value)
                {
                    return;
                }

                this.exportStatus = value;
                this.OnExportStatusChanged(new ExportStatusEventArgs(this.exportStatus));
            }
        }

        #endregion

        protected void StartExportThread()
        {
            // Passing this means ExportRoutine receives the exporter as objParam on both the
            // threaded and synchronous paths.
            this.exportThread = new Thread(new ParameterizedThreadStart(this.ExportRoutine));
            this.exportThread.Start(this);
        }

        protected void StopExportThread()
        {
            // Nothing happens if no thread was started or the routine has already returned.
            if (this.exportThread != null && this.exportThread.IsAlive)
            {
                this.exportThread.Abort();
            }
        }

        protected abstract void ExportRoutine(Object objParam);

        public virtual void AsyncStartExport()
        {
            this.isExportStopped = false;
            this.StartExportThread();
        }

        /// <summary>
        /// The routine runs on the caller's thread, so this returns only after the export routine
        /// returns.
        /// </summary>
        public virtual void StartExport()
        {
            this.isExportStopped = false;
            this.ExportRoutine(this);
        }

        public virtual void Cancel()
        {
            lock (this.lockExportStopped)
            {
                this.isExportStopped = true;
            }
        }

        public virtual void Dispose()
        {
            // Cancellation is requested through the same flag as Cancel before the font created at
            // construction is released.
            this.Cancel();
            if (this.waterMarkFont != null)
            {
                this.waterMarkFont.Dispose();
            }
        }
    }
}
