/*
 * Provides a service object that passes export-task calls (add, remove, query, event-receiver
 * setup) straight to an injected action handler, and turns ExitProgram and Show calls into local
 * events. The interface members are implemented explicitly, so they can only be called through an
 * IExportMonitorService reference. Task calls need the handler from the second constructor first.
 */
using System;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.ExportMonitor.Interfaces;
using Teldalia.Common.Data;

namespace Teldalia.Client.ExportMonitor.Services
{
    [Serializable()]
    public class ExportMonitorService : MarshalByRefForever, IExportMonitorService
    {
        public const string ObjectUri = "ExportMonitorService.rem";

        IExportActionHandler exportActionHandler;

        protected IExportActionHandler ActionHandler
        {
            get { return exportActionHandler; }
        }

        /// <summary>
        /// The attribute targets the event's backing delegate field, so subscribers are not
        /// serialized along with this Serializable object.
        /// </summary>
        [field: NonSerialized()]
        public event EventHandler ExitProgram;

        void OnExitProgram()
        {
            // With no subscribers the event is simply not raised.
            if (ExitProgram == null)
                return;

            ExitProgram(this, EventArgs.Empty);
        }

        [field: NonSerialized()]
        public event EventHandler Show;

        void OnShow()
        {
            if (Show == null)
                return;

            Show(this, EventArgs.Empty);
        }

        public ExportMonitorService()
            : base()
        {
        }

        public ExportMonitorService(IExportActionHandler actionHandler)
            : this()
        {
            exportActionHandler = actionHandler;
        }

        INotifyEventReceiver eventRecv;
        /// <summary>
        /// Stores the receiver, then forwards it to the handler; any exception is logged and
        /// swallowed, so the caller sees no failure.
        /// </summary>
        void IExportMonitorService.SubscribeToEvents(INotifyEventReceiver eventReciever)
        {
            try
            {
                this.eventRecv = eventReciever;

                this.ActionHandler.SetNotifyEventReciever(eventRecv);
            }
            catch (Exception exp)
            {
                LogWriter.WriteLogEntry(exp);
            }
        }

        void IExportMonitorService.AddExportTask(ExportTaskItem taskItem)
        {
            // ActionHandler is null after the parameterless constructor, so this would throw
            // NullReferenceException there.
            this.ActionHandler.AddExportTask(taskItem);
        }

        void IExportMonitorService.RemoveExportTask(Guid taskID)
        {
            this.ActionHandler.RemoveExportTask(taskID);
        }

        bool IExportMonitorService.HasExportTasks()
        {
            return this.ActionHandler.HasExportTasks();
        }

        void IExportMonitorService.ExitProgram()
        {
            this.OnExitProgram();
        }

        void IExportMonitorService.Show()
        {
            this.OnShow();
        }
    }
}
