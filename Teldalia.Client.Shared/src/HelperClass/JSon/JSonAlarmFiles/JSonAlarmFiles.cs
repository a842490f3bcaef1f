/*
 * Declares the Newtonsoft.Json shapes for a response that lists stored files. The outer object
 * carries status, status message and debug text, Data holds paging counters, and Data.List holds
 * one entry per file. JsonProperty attributes bind each C# property to its lower-case JSON key.
 */
using Teldalia.SharedResources;
using System.Collections.Generic;

namespace Teldalia.Client.Shared.HelperClass.JSon.JSonAlarmFiles
{
    /// <summary>
    /// Top-level envelope, where Status is compared by callers against codes such as the ones in
    /// JSonCommonUtility.
    /// </summary>
    public class JSonAlarmFiles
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
    /// Paging values are declared as strings here, so callers that need numbers must parse
    /// TotalCount, PageSize and Page themselves.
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
        /// Bound to the JSON key "list", and left null when the response omits that key.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("list")]
        public List[] List { get; set; }
    }

    /// <summary>
    /// One file record, where size and registration date are kept as the text received rather than
    /// parsed values.
    /// </summary>
    public class List
    {
        [Newtonsoft.Json.JsonPropertyAttribute("seq")]
        public string Seq { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("filename")]
        public string Filename { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("filesize")]
        public string Filesize { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("reg_date")]
        public string RegDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("reg_id")]
        public string RegId { get; set; }
    }

}
