/*
 * Carries an incident and a device as event data. Both are set once in the constructor and exposed
 * read-only, with no null checks, so a handler may receive null for either.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.HelperClass.GIS;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.GISModule
{
    public class ChangedCameraHandlerArgs:EventArgs
    {
        Device _device;
        IncidentData _incidentData;
        public ChangedCameraHandlerArgs(IncidentData incidentData,Device device)
        {
            _device = device;
            _incidentData = incidentData;
        }

        public Device Device
        {
            get { return _device; }
        }

        public IncidentData IncidentData
        {
            get { return _incidentData; }
        }
    }
}
