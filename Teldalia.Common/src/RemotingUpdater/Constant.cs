/*
 * Defines serializable user-list types and the sizing constants and message strings for the
 * remoting updater. A frame has a header of COMMAND_SIZE plus LENGTH_SIZE, and data fills the rest
 * of a buffer whose size comes from application settings. The signal strings are four characters
 * long, the same as COMMAND_SIZE.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Properties;
using System.Xml.Serialization;

namespace Teldalia.Common.RemotingUpdater
{
    [Serializable]
    public class User
    {
        public String UserName;
    }

    /// <summary>
    /// Simple class to hold the serializable 
    /// list of remoting users.
    /// </summary>
    [Serializable]
    public class UserList
    {
        /// <summary>
        /// Initialized inline, so a new UserList starts with an empty list rather than null.
        /// </summary>
        public List<User> Users = new List<User>();
    }

    public static class UpdateCommonValues
    {
        //Client Send value
        public const int DEFAULT_BUFFER_SIZE = 100 * 1000;
        public const int COMMAND_SIZE = 4;
        public const int LENGTH_SIZE = 10;
        /// <summary>
        /// 4 + 10 gives a 14-unit header.
        /// </summary>
        public const int HEADER_SIZE = COMMAND_SIZE + LENGTH_SIZE;

        //Common Send Value
        public static int BUFFER_SIZE
        {
            get
            {
                //Properties 에서 세팅된 Updater 버퍼 세팅값을 불러온다.
                //없을 경우는 Default 값인 100K 로 세팅.
                if (Settings.Default.UpdateBufferSize == default(int))
                {
                    // A setting of 0, the int default, falls back to the 100,000 default.
                    return DEFAULT_BUFFER_SIZE;
                }
                else
                {
                    return Settings.Default.UpdateBufferSize;
                }
            }
        }
        /// <summary>
        /// This is derived on every read; with the default buffer it is 100,000 - 14 = 99,986.
        /// </summary>
        public static int DATA_SIZE { get { return BUFFER_SIZE - HEADER_SIZE; } }
        public static string RequestXmlMsg { get { return "XML"; } }
        public static string RequestAllFileMsg { get { return "File"; } }
        public static string RequestPathMsg { get { return "Path"; } }
        public static string DownloadCompleteMsg { get { return "Complete"; } }
        public static string ErrorMsg { get { return "Error"; } }
        public static string SendXmlFileMsg { get { return "SendXml"; } }
        /// <summary>
        /// Start, Continue and Complete are the sequential values 1000 to 1002, and
        /// RequestEachFileMsg takes 1003.
        /// </summary>
        public static string StartSignal { get { return "1000"; } }
        public static string ContinueSignal { get { return "1001"; } }
        public static string CompleteSignal { get { return "1002"; } }
        public static string RequestEachFileMsg { get { return "1003"; } }
    }
}
