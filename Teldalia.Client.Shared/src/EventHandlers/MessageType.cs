namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// Kind of a MessageInformation; it chooses the icon the message is shown with.
    /// </summary>
    public enum MessageType
    {
        Undefined,
        Information,
        Warning,
        Error,
        OperationError,
        ValidationError,
    }
}
