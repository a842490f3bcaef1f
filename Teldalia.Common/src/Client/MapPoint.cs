/*
 * Serializable pair of latitude and longitude doubles with no range checks; its only constructor
 * requires both values.
 */
using System;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class MapPoint
  {
    private double latitude;
    private double longitude;

    public MapPoint(double lat, double lon)
    {
      this.latitude = lat;
      this.longitude = lon;
    }

    public double Latitude
    {
      get
      {
        return this.latitude;
      }
      set
      {
        this.latitude = value;
      }
    }

    public double Longitude
    {
      get
      {
        return this.longitude;
      }
      set
      {
        this.longitude = value;
      }
    }
  }
}
