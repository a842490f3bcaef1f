/*
 * String constants for building and parsing IMSP/1.0 text messages. They cover the protocol
 * header, the field prefixes for encoding, length, command and content, and the line terminator.
 * For parsing there are a marker for the start of an XML declaration, a login failure status line,
 * and the closing tags of specific XML responses.
 */
namespace Teldalia.Client.Shared.HelperClass.GIS
{
    public static class IMSPClientCommonValues
    {
        #region Send&Reponse Message - Content

        #region Message
        public const string HEADER = "IMSP/1.0";
        public const string BASIC_ENCODING = "ContentEncoding: None";
        public const string CONTENT_LENGTH = "ContentLength: ";
        public const string COMMAND = "Command: ";
        public const string CONTENT = "Content: ";
        /// <summary>
        /// The value is a carriage return followed by a line feed, which separates message lines.
        /// </summary>
        public const string CRCF = "\r\n";

        #region Message Parse
        public const string START_XML_STRING = "<?xml";
        public const string LOGIN_FAIL = "405 AuthorizeFail";
        // Session 로그인
        public const string PARSE_SESSION = "</SessionInfo>";
        // 스마트 처분
        public const string PARSE_SETSMART_POLICE_INFO = "</SmartPoliceInfo>";
        // 스마트 경보
        public const string PARSE_REQUEST_SMART_ALARM = "</RequestSmartAlarm>";
        public const string PARSE_COMPLETED_SMART_ALARM = "</CompletedSmartAlarm>";
        // 세션 등록, 취소
        public const string PARSE_RESPONSE_SESSION_INFO = "</ResponseSessionInfo>";
        #endregion Message Parse

        #endregion Message
        #endregion Send&Reponse Message - Content
    }
}
