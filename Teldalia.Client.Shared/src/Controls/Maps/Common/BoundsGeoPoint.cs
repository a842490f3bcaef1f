/*
 * Holds a latitude and longitude bounding box as four doubles in a mutable struct. The constructor
 * takes its arguments in the order minLat, maxLat, minLon, maxLon. Neither the constructor nor the
 * setters check that each minimum is at or below its maximum.
 */
namespace Teldalia.Client.Shared.Controls.Maps.Common
{
	public struct BoundsGeoPoint
	{
		public BoundsGeoPoint(double minLat, double maxLat, double minLon, double maxLon)
		{
			minLatitude = minLat;
			maxLatitude = maxLat;
			minLongitude = minLon;
			maxLongitude = maxLon;
		}

		public double MinLatitude
		{
			get { return minLatitude; }
			set { minLatitude = value; }
		}
		public double MaxLatitude
		{
			get { return maxLatitude; }
			set { maxLatitude = value; }
		}
		public double MinLongitude
		{
			get { return minLongitude; }
			set { minLongitude = value; }
		}
		public double MaxLongitude
		{
			get { return maxLongitude; }
			set { maxLongitude = value; }
		}

		#region Datas

		double minLatitude;
		double maxLatitude;

		double minLongitude;
		double maxLongitude;
		
		#endregion
	}
}
