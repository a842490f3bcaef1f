/*
 * Delegate type for events that pass an ExportStatusEventArgs from a sender.
 */
namespace Teldalia.Client.Shared.Export
{
    public delegate void ExportStatusEventHandler(object sender, ExportStatusEventArgs e);
}
