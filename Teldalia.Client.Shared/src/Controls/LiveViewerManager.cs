/*
 * Keeps camera lists sorted and grouped under integer keys, shared by reference through a property
 * whose setter replaces the whole dictionary.
 */
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls
{
    public class LiveViewerManager
    {
        /// <summary>
        /// Starts empty, so the getter returns a usable dictionary until a caller assigns another.
        /// </summary>
        private Dictionary<int, SortedBindingList<Camera>> cameraList = new Dictionary
           <int, SortedBindingList<Camera>>();

        public Dictionary<int, SortedBindingList<Camera>> CameraList
        {
            get { return cameraList; }
            set { cameraList = value; }
        }
    }
}
