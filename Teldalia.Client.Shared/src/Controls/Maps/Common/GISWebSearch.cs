using System;
using System.Globalization;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    /// <summary>
    /// One result of a web map search (a name or address search of the map service): its title
    /// and position, read from the result's XML (an "item" of a local search, or a geocoding
    /// reply).
    /// </summary>
    public class GISWebSearch
    {
        public enum GISWebSearchType
        {
            NameSearch,
            AddressSearch
        }

        public GISWebSearch(string content, GISClientMapType mapType, GISWebSearchType searchType)
        {
            this.Title = ReadTag(content, "title");
            // a local search gives the position as mapx/mapy, a geocoding reply as lat/lng
            double value;
            if (double.TryParse(ReadTag(content, "lat"), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                this.Latitude = value;
            else if (double.TryParse(ReadTag(content, "mapy"), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                this.Latitude = value;
            if (double.TryParse(ReadTag(content, "lng"), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                this.Longitude = value;
            else if (double.TryParse(ReadTag(content, "mapx"), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                this.Longitude = value;
        }

        private static string ReadTag(string content, string tag)
        {
            int start = content.IndexOf("<" + tag + ">", StringComparison.Ordinal);
            if (start < 0) return string.Empty;
            start += tag.Length + 2;
            int end = content.IndexOf("</" + tag + ">", start, StringComparison.Ordinal);
            return end < 0 ? string.Empty : content.Substring(start, end - start);
        }

        public string Title { get; set; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
    }
}
