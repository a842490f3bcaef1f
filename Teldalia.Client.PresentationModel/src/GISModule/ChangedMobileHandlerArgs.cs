/*
 * Event data that pairs a SmartPolice entity with a value saying which part of it changed. Both
 * are fixed at construction and exposed read-only.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.GISModule
{
    public class ChangedMobileHandlerArgs : EventArgs
    {
        /// <summary>
        /// Tags the kind of change the event reports. None is the first member, so it is also the
        /// default value of the type.
        /// </summary>
        public enum ChangedMobileType
        {
            None,
            IsConnected,
            ProgressType,
            DeviceID,
        }

        SmartPolice _smartPolice;
        ChangedMobileType _changedMobileType;
        public ChangedMobileHandlerArgs(SmartPolice smartPolice, ChangedMobileType changedMobileType)
        {
            _smartPolice = smartPolice;
            _changedMobileType = changedMobileType;
        }

        public SmartPolice SmartPolice
        {
            get { return _smartPolice; }
        }

        public ChangedMobileType ChangedType
        {
            get { return _changedMobileType; }
        }
    }
}
