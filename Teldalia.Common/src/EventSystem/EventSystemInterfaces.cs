using Teldalia.Common.Interfaces;

namespace Teldalia.Common.EventSystem
{
    /// <summary>
    /// Parameter of a command message sent through the command dispatcher.
    /// </summary>
    public interface ICommandMessageParam
    {
    }

    /// <summary>
    /// Result of a command message that a receiver executed.
    /// </summary>
    public interface ICommandMessageResult
    {
    }

    /// <summary>
    /// The event service of a server as it is reached by remoting (EventService.rem,
    /// SSEventService.rem).
    /// </summary>
    public interface IRemoteEventService : IEventService, IRemoteService
    {
    }
}
