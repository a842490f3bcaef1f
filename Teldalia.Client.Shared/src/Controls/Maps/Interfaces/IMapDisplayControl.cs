/*
 * Abstracts a map host as document text, size, scroll bars and a scripting object, plus a Resize
 * event. It also offers InvokeScript by name with an object array, and UpdateMarkers with
 * MarkerInfo entries from the YahooMap namespace.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Teldalia.Client.Shared.Controls.Maps.Interfaces
{
    public interface IMapDisplayControl
    {
        #region Properties

        string DocumentText 
        { 
            get; 
            set; 
        }

        Size Size 
        { 
            get;
            set;
        }

        bool ScrollBarsEnabled
        {
            get;
            set;
        }

        object ObjectForScripting
        {
            get;
            set;
        }

        #endregion Properties

        #region for Javascript

        event EventHandler Resize;

        /// <summary>
        /// The script's return value comes back untyped, as object.
        /// </summary>
        object InvokeScript(string ScriptName, object[] Data);

        void UpdateMarkers(List<Teldalia.Client.Shared.Controls.Maps.YahooMap.MarkerInfo> markerInfos);

        #endregion
    }
}
