/*
 * Holds one map search hit: a name and a description, plus the latitude and longitude it points
 * to. All four values are set once by the constructor and exposed only through read-only
 * properties.
 */
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
	public class SearchResult
	{
		public SearchResult(string name, string description, double latitude, double longitude)
		{
			resultName = name;
			resultDescription = description;

			resultLatitude = latitude;
			resultLongitude = longitude;
		}

		public string Name
		{
			get
			{
				return resultName;
			}
		}

		public string Description
		{
			get
			{
				return resultDescription;
			}
		}

		public double Latitude
		{
			get
			{
				return resultLatitude;
			}
		}

		public double Longitude
		{
			get
			{
				return resultLongitude;
			}
		}

		#region Datas
		double resultLatitude;
		double resultLongitude;
		string resultName;
		string resultDescription;
		#endregion
	}
}
