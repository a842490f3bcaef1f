using System;
using System.Web;

namespace Teldalia.Client.Shared.HelperClass.JSon
{
    /// <summary>
    /// JSon 처리 공통으로 사용될 유틸
    /// </summary>
    public static class JSonCommonUtility
    {
        /// <summary>
        /// 성공 CODE
        /// </summary>
        public const string JSON_SUCCESS = "200";
        /// <summary>
        /// 완료 CODE
        /// </summary>
        public const string JSON_COMPLETED = "99";
        /// <summary>
        /// 취소 CODE
        /// </summary>
        public const string JSON_CANCEL = "98";


        /// <summary>
        /// RESPONSE를 URL 디코딩
        /// </summary>
        /// <param name="responseJSON">response(any)</param>
        /// <returns>string</returns>
        public static string ConvertToUrlDecode(string responseJSON)
        {
            // UrlDecode turns '+' into a space, so a literal plus in the reply must arrive as %2B.
            return HttpUtility.UrlDecode(responseJSON);

        }

        /// <summary>
        /// Json Data를 Object로 변경.
        /// </summary>
        /// <typeparam name="T">Type(Json Type Info 입력)</typeparam>
        /// <param name="responseJSON">응답json</param>
        /// <returns>Object</returns>
        public static T DeserializeObject<T>(string responseJSON)
        {            
            // Malformed JSON or a value that cannot convert to a property type raises a Newtonsoft
            // exception here.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseJSON);                
        }
    }
}
