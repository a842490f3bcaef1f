/*
 * Carries the data of a facility-add event: a marker, a facility type, an attribute name and a
 * list of values, all fixed at construction and exposed read-only.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.Maps.EventHandlers
    {
    public class AddFacilityEventArgs : EventArgs
        {
        private Marker _marker;
        private FacilityType _facility;
        private string _attribute;
        private List<string> _values;

        public AddFacilityEventArgs(Marker marker, FacilityType facility, string attribute, List<string> values)
            {
            _marker = marker;
            _facility = facility;
            _attribute = attribute;
            // The list is kept by reference, so later changes by the caller show through Values.
            _values = values;
            }

        public Marker Marker
            {
            get { return _marker; }
            }

        public FacilityType Facility
            {
            get { return _facility; }
            }

        public string Attribute
            {
            get { return _attribute; }
            }

        public List<string> Values
            {
            get { return _values; }
            }
        }
    }
