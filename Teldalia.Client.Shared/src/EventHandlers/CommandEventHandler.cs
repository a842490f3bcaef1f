namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// Handler of a command model's CommandExecuted event.
    /// </summary>
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
