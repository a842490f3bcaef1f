/*
 * Declares the map event handlers. Adding takes AddingMarkerEventArgs, while added, removed, mouse
 * out, mouse over and click share MarkerEventArgs. Map type, center, zoom and end-of-draw changes
 * use plain EventArgs.
 */
using System;

namespace Teldalia.Client.Shared.Controls.Maps.EventHandlers
{
    public delegate void AddingMarkerEventHandler(object sender, AddingMarkerEventArgs e);
    public delegate void AddedMarkerEventHandler(object sender, MarkerEventArgs e);
    public delegate void RemovedMarkerEventHandler(object sender, MarkerEventArgs e);
    public delegate void MarkerMouseOutEventHandler(object sender, MarkerEventArgs e);
    public delegate void MarkerMouseOverEventHandler(object sender, MarkerEventArgs e);
    public delegate void MarkerMouseClickEventHandler(object sender, MarkerEventArgs e);
    public delegate void MapTypeChangedEventHandler(object sender, EventArgs e);
    public delegate void CenterLocationChangedEventHandler(object sender, EventArgs e);
    public delegate void ZoomLevelChangedEventHandler(object sender, EventArgs e);
    public delegate void EndMapDrawEventHandler(object sender, EventArgs e);
    /// <summary>
    /// These two handlers take no sender, only an int named DeviceIconSelect.
    /// </summary>
    public delegate void MapPropertyDisplayEventHandler(int DeviceIconSelect);
    public delegate void MapVideoDisplayEventHandler(int DeviceIconSelect); 
}
