using System;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    /// <summary>
    /// Asks the client to show the map a marker links to: in the current view, or in a new map
    /// tab when NewTab is set (the marker menu's "open a new map tab").
    /// </summary>
    public class MapLinkArgs : EventArgs
    {
        public MapLinkArgs(Map map, Marker marker, bool newTab)
        {
            this.Map = map;
            this.Marker = marker;
            this.NewTab = newTab;
        }

        public Map Map { get; private set; }
        public Marker Marker { get; private set; }
        public bool NewTab { get; private set; }
    }
}
