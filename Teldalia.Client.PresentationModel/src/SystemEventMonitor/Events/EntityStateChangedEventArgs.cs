/*
 * Event data holding a list of entities. The list starts empty and is exposed directly, so senders
 * fill it after construction.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor.Events
{
    public class EntityStateChangedEventArgs:EventArgs
    {
        List<TeldaliaBase> _entities = new List<TeldaliaBase>();
        
        public EntityStateChangedEventArgs()
        {
        }

        public List<TeldaliaBase> Entities { get { return _entities; } }
    }
}
