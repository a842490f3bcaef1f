/*
 * Event data that carries one GISActionManager, stored at construction and exposed through a
 * read-only property.
 */
using System;

namespace Teldalia.Common.Data
{
    [Serializable]
    public class GISActionEventArgs : EventArgs
    {
        GISActionManager _gisActionManager;

        public GISActionEventArgs(GISActionManager gisActionManager)
        {
            _gisActionManager = gisActionManager;
        }

        public GISActionManager GISActionManager
        {
            get
            {
                return _gisActionManager;
            }
        }

    }
}
