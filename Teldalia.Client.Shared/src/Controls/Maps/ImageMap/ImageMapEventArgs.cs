/*
 * Declares image map callbacks for showing a device, changing a marker's entity, point and
 * rotation, moving or removing a marker, and dropping or linking at a point.
 */
using System.Drawing;

using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.Maps.ImageMap
{
    public delegate void ShowDisplayHandler(Device device);
    public delegate void MarkerChanged(object relatedEntity, Point MarkerPoint, int Rotation);    
    public delegate void MoveMarker(Marker marker, Point point);
    public delegate void RemoveMarker(Marker marker);
    public delegate void DragDropDevice(Point point); 
    public delegate void AddLinkedMap(Point point); 
}
