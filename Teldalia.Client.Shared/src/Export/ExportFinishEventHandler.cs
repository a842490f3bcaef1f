namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Raised once an export ends, successful or not (ExportFinishEventArgs stands in ExportAvi.cs).
    /// </summary>
    public delegate void ExportFinishEventHandler(object sender, ExportFinishEventArgs e);
}
