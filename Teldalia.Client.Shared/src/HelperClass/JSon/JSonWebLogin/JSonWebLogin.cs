/*
 * Declares the Newtonsoft.Json shape for a login response: the shared status envelope plus a Data
 * block with user id, user name and level, all as strings.
 */
using Teldalia.SharedResources;

namespace Teldalia.Client.Shared.HelperClass.JSon.JSonWebLogin
{
    public class JSonWebLogin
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
    /// Level is text, so any comparison against numeric levels has to parse it first.
    /// </summary>
    public class Data
    {
        [Newtonsoft.Json.JsonPropertyAttribute("userid")]
        public string Userid { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("username")]
        public string Username { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("level")]
        public string Level { get; set; }
    }
}
