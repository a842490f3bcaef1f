/*
 * Collects the map points for one SOS record. The safety service's own SOS latitude and longitude
 * always come first, and any further coordinates are appended in call order, so callers get them
 * as one ordered set.
 */
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls.Maps.Common
    {
    public class GISSOSItem
        {
        GISSafetyService _gisSafetyService;
        List<MapPoint> _mapPoints = new List<MapPoint>();

        public GISSOSItem(GISSafetyService gisSafetyService)
            {
            _gisSafetyService = gisSafetyService;
            _mapPoints.Add(new MapPoint(gisSafetyService.SOSLatitude, gisSafetyService.SOSLongitude));
            }

        public GISSOSItem(GISSafetyService gisSafetyService, GISSOSCoordinate gisSOSCoordinate)
            {
            _gisSafetyService = gisSafetyService;
            _mapPoints.Add(new MapPoint(gisSafetyService.SOSLatitude, gisSafetyService.SOSLongitude));
            AddCoordinate(gisSOSCoordinate);
            }

        public void AddCoordinate(GISSOSCoordinate gisSOSCoordinate)
            {
            // No entry is added for a null coordinate.
            if (gisSOSCoordinate != null)
                {
                _mapPoints.Add(new MapPoint(gisSOSCoordinate.GISLatitude, gisSOSCoordinate.GISLongitude));
                }
            }

        public GISSafetyService GISSafetyService
            {
            get { return _gisSafetyService; }
            }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by callers alter this item's points.
        /// </summary>
        public List<MapPoint> MapPoints
            {
            get { return _mapPoints; }
            }
        }
    }
