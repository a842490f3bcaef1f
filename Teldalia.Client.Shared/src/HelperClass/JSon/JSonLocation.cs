/*
 * Declares the Newtonsoft.Json shape for a response that returns a list of coordinates, wrapped in
 * the same status, message and data envelope used by the other response types in this namespace.
 */
using System.Collections.Generic;

namespace Teldalia.Client.Shared.HelperClass.JSon
{
    public class JSonLocation
    {
        [Newtonsoft.Json.JsonPropertyAttribute("status")]
        public string Status { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("statusMsg")]
        public string StatusMsg { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("debugMsg")]
        public string DebugMsg { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("data")]
        public LocationData Data { get; set; }       
    }

    public class LocationData
    {
        /// <summary>
        /// Unlike the other response types, TotalCount is an int here, so the JSON value must be
        /// convertible to a number for deserialization to succeed.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("totalCount")]
        public int TotalCount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("list")]
        public LocationList[] List { get; set; }
    }

    /// <summary>
    /// Latitude and longitude arrive as strings, so callers parse them before using them as
    /// numbers.
    /// </summary>
    public class LocationList
    {
        [Newtonsoft.Json.JsonPropertyAttribute("lat")]
        public string Lat { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("lng")]
        public string Lng { get; set; }
    }
}
