namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// Raised when a command model has executed a command.
    /// </summary>
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
