/*
 * Defines the XML shape of a marker list. IMSMarkers is the "Markers" root, with one "Marker"
 * element per IMSPMarker. Each IMSPMarker is a flat copy of a common Marker entity plus a device
 * name supplied by the caller. Enum-typed values are stored as ints, so the XML carries numbers
 * rather than enum names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Teldalia.InteropServer.InteropService
{
	[Serializable]
	[XmlRoot("Markers")]
	public class IMSMarkers
	{
		/// <summary>
		/// Starts empty, so a new instance serializes as an empty root and can be appended to at
		/// once; the setter can still replace it with null.
		/// </summary>
		List<IMSPMarker> markers = new List<IMSPMarker>();

		/// <summary>
		/// Items are written as repeated Marker elements directly under the root, with no wrapping
		/// list element.
		/// </summary>
		[XmlElement("Marker")]
		public List<IMSPMarker> Markers
		{
			get
			{
				return markers;
			}
			set
			{
				markers = value;
			}
		}
	}

	[Serializable]
	[XmlRoot("Marker")]
	public class IMSPMarker
	{
		private int _markerID;
		private int _DeviceID;
		private int _serverID;
		private double _latitude;
		private double _Longitude;
		private double _altitude;
		private bool _isDisplayEnabled;
		private int _coordinateType;
		private int _MarkerType;
		private string _DeviceName;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to rebuild markers from XML.
		/// </summary>
		public IMSPMarker()
		{
		}

		public IMSPMarker(Teldalia.Common.Entities.Marker maker,string deviceName)
		{
			_markerID = maker.MarkerID;
			_DeviceID = maker.DeviceID;
			_serverID = maker.ServerID;
			_latitude = maker.Latitude;
			_Longitude = maker.Longitude;
			_altitude = maker.Altitude;
			_MarkerType = (int)maker.MarkerType;
			_isDisplayEnabled = maker.IsDisplayEnabled;
			_coordinateType = (int)maker.CoordinateType;
			_DeviceName = deviceName;
		}
		public int MarkerID
		{
			get
			{
				return _markerID;
			}
			set
			{
				_markerID = value;
			}
		}

		public int DeviceID
		{
			get
			{
				return _DeviceID;
			}
			set
			{
				_DeviceID = value;
			}
		}

		public int ServerID
		{
			get
			{
				return _serverID;
			}
			set
			{
				_serverID = value;
			}
		}

		public double Latitude
		{
			get
			{
				return _latitude;
			}
			set
			{
				_latitude = value;
			}
		}

		public double Longitude
		{
			get
			{
				return _Longitude;
			}
			set
			{
				_Longitude = value;
			}
		}

		public double Altitude
		{
			get
			{
				return _altitude;
			}
			set
			{
				_altitude = value;
			}
		}

		public bool IsDisplayEnabled
		{
			get
			{
				return _isDisplayEnabled;
			}
			set
			{
				_isDisplayEnabled = value;
			}
		}

		public int MarkerType
		{
			get
			{
				return _MarkerType;
			}
			set
			{
				_MarkerType = value;
			}
		}

		public string DeviceName
		{
			get
			{
				return _DeviceName;
			}
			set
			{
				_DeviceName = value;
			}
		}

		public int CoordinateType
		{
			get
			{
				return _coordinateType;
			}
			set
			{
				_coordinateType = value;
			}
		}
	}
}
