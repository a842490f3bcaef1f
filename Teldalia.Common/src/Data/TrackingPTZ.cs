/*
 * A mutable value type holding pan, tilt, zoom and focus as doubles; copies are independent.
 */
namespace Teldalia.Common.Data
{
	public struct TrackingPTZ
	{
		public double Pan;
		public double Tilt;
		public double Zoom;
		public double Focus;
	}

}
