namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Raised by dock tools.
    /// </summary>
    public delegate void DockToolEventHandler(object sender, DockToolEventArgs e);
}
