using System;
using System.Collections;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Logs
{
    /// <summary>
    /// Reads the logs of one kind for an entity: the days that have logs, the log entries, and the
    /// event types, devices and users that occur in them.
    /// </summary>
    public interface ILogData : IDisposable
    {
        bool IsAvailable { get; }

        DateTime GetLastLogTime(Type entityType, int entityID);

        List<int> GetLogDays(Type entityType, int entityID, DateTime date);

        List<DateTime> GetLogDays(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions);

        IList GetLogs(Type entityType, int entityID, DateTime date);

        IList GetLogs(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions);

        List<EventType> GetLogEventTypes(Type entityType, int entityID, DateTime startTime, DateTime endTime);

        List<Device> GetLogDevices(Type entityType, int entityID, DateTime startTime, DateTime endTime);

        List<User> GetLogUsers(Type entityType, int entityID, DateTime startTime, DateTime endTime);
    }

    /// <summary>
    /// How a search condition joins the conditions before it; NONE for the first.
    /// </summary>
    public enum LogicOperator
    {
        NONE,
        AND,
        OR
    }
}
