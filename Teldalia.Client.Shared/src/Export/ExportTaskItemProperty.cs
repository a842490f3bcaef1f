/*
 * Names the properties of an export task: owner, format, server, time window, schedule and path.
 */
namespace Teldalia.Client.Shared.Export
{
    public enum ExportTaskItemProperty
    {
        TaskOwner,
        ExportFormat,
        ServerAddress,
        ServerPort,
        StartTime,
        EndTime,
        HaveScheduledTime,
        ScheduledTime,
        ExportPath,
    }
}
