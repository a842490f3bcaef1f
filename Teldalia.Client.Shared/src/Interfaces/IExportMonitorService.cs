using System;

using Teldalia.Client.Shared.Export;
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// 연결 가용한 모든 자원을 모니터링할 수 있는 인터페이스
    /// </summary>
    public interface IExportMonitorService
    {
        //자원 모니터링 처리
        void AddExportTask(ExportTaskItem taskItem);
        /// <summary>
        /// Tasks are removed by their Guid, not by the ExportTaskItem reference.
        /// </summary>
        void RemoveExportTask(Guid taskID);
        bool HasExportTasks();

        /// <summary>
        /// eventReciever is the receiver that export monitor events are delivered to.
        /// </summary>
        void SubscribeToEvents(INotifyEventReceiver eventReciever);

        void ExitProgram();
        void Show();
    }
}
