/*
 * Declares the contract for an export task handler: callers add tasks, remove them by ID, attach a
 * notification receiver and ask whether any tasks remain.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Data;

namespace Teldalia.Client.ExportMonitor.Interfaces
{
    public interface IExportActionHandler
    {
        void AddExportTask(ExportTaskItem taskItem);

        void RemoveExportTask(Guid taskID);

        void SetNotifyEventReciever(INotifyEventReceiver eventReceiver);

        bool HasExportTasks();
    }
}
