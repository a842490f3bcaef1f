/*
 * Mutable struct pairing a latitude with a longitude, in that constructor order, with no range
 * checks.
 */
namespace Teldalia.Client.Shared.Controls.Maps.Common
{
	public struct GeoPoint
	{
		public GeoPoint(double lat, double lon)
		{
			latitude = lat;
			longitude = lon;
		}

		public double Latitude
		{
			get { return latitude; }
			set { latitude = value; }
		}
		public double Longitude
		{
			get { return longitude; }
			set { longitude = value; }
		}

		#region Datas

		double latitude;
		double longitude;

		#endregion
	}
}
