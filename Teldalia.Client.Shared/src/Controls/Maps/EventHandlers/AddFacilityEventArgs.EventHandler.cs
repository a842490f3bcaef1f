/*
 * Declares the handler that takes a sender and AddFacilityEventArgs.
 */
namespace Teldalia.Client.Shared.Controls.Maps.EventHandlers
{
    public delegate void AddFacilityEventHandler(object sender, AddFacilityEventArgs e);
}
