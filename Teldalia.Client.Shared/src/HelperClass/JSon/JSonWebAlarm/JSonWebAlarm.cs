/*
 * Declares the Newtonsoft.Json shapes for a response that lists alarm records. A status envelope
 * wraps a paged Data block, and Data.List holds one record per alarm with its person, type,
 * description, dates, position and processing status. Data and List reuse class names from other
 * namespaces, and the separate namespace keeps them apart.
 */
using Teldalia.SharedResources;
using System.Collections.Generic;

namespace Teldalia.Client.Shared.HelperClass.JSon.JSonWebAlarm
{
    /// <summary>
    /// Envelope read first so callers can check Status before touching Data.
    /// </summary>
    public class JSonWebAlarm
    {
        [Newtonsoft.Json.JsonPropertyAttribute("status")]
        public string Status { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("statusMsg")]
        public string StatusMsg { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("debugMsg")]
        public string DebugMsg { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("data")]
        public Data Data { get; set; }
    }

    /// <summary>
    /// Paging values are strings, the same as in the alarm-files response, so numeric use needs
    /// parsing.
    /// </summary>
    public class Data
    {
        [Newtonsoft.Json.JsonPropertyAttribute("totalCount")]
        public string TotalCount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("pageSize")]
        public string PageSize { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("page")]
        public string Page { get; set; }

        /// <summary>
        /// Null when the JSON has no "list" key, so callers must check before iterating.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("list")]
        public List[] List { get; set; }
    }

    /// <summary>
    /// One alarm record, where each *_nm field carries the display name that goes with the matching
    /// code field, such as atype and atype_nm.
    /// </summary>
    public class List
    {
        [Newtonsoft.Json.JsonPropertyAttribute("uid")]
        public string Uid { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("aid")]
        public string Aid { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("mobilephone")]
        public string Mobilephone { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("atype")]
        public string Atype { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("atype_nm")]
        public string Atype_nm { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("adesc")]
        public string Adesc { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("rdesc")]
        public string Rdesc { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("acd_date")]
        public string Acd_date { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("issue_date")]
        public string IssueDate { get; set; }

        /// <summary>
        /// Position fields are strings, in the same form as LocationList, and need parsing before
        /// use as coordinates.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lat")]
        public string Lat { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("lng")]
        public string Lng { get; set; }

        /// <summary>
        /// Typed as object, so Newtonsoft keeps whatever JSON shape arrives: a plain value for a
        /// string or number, a JToken for an object or array, and null when absent.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("addr")]
        public object Addr { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("status")]
        public string Status { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("status_nm")]
        public string StatusNm { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("reg_date")]
        public string RegDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("reg_id")]
        public string RegId { get; set; }
    }
}
