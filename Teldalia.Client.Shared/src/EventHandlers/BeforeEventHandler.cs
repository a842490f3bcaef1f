namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// Raised before a change; a handler cancels it with IsCancel.
    /// </summary>
    public delegate void BeforeEventHandler(object sender, BeforeEventArgs e);
}
