#region Using Directives


#endregion

namespace Teldalia.Client.Shared.Controls.WebBrowser.Enums
{
    // Available options when adding to the URL history list.
    public enum ADDURL_FLAG
    {
        ADDURL_FIRST = 0,
        /// <summary>
        /// This value is the same as ADDURL_FIRST, so both names give 0.
        /// </summary>
        ADDURL_ADDTOHISTORYANDCACHE = ADDURL_FIRST,
        ADDURL_ADDTOCACHE,
        /// <summary>
        /// Max set to 0x7FFFFFFF forces the enum to be stored as a 32-bit int, so it matches the
        /// native type.
        /// </summary>
        ADDURL_Max = 0x7FFFFFFF,
    }

    // values for the bind verb
    public enum BINDVERB
    {
        BINDVERB_GET = 0,  // standard GET request
        BINDVERB_POST = 1,  // standard POST request
        BINDVERB_PUT = 2,  // standard PUT request
        BINDVERB_CUSTOM = 3  // a custom verb, see the str member
    }

    /// <summary>
    /// These values are bit flags and can be combined; for example, FIRST | LAST gives 5 when all
    /// the data comes in a single chunk.
    /// </summary>
    public enum BSCF
    {
        BSCF_FIRSTDATANOTIFICATION = 0x00000001,     // the first time data is availalbe for a given stream
        BSCF_INTERMEDIATEDATANOTIFICATION = 0x00000002,    // subsequent amounts of data available
        BSCF_LASTDATANOTIFICATION = 0x00000004,    // there will be no more data on this stream, although the stream may not be complete
        BSCF_DATAFULLYAVAILABLE = 0x00000008,    // hint that we have all the data on the stream and it is locally available
        BSCF_AVAILABLEDATASIZEUNKNOWN = 0x00000010,    // we have no idea how much more data there will be, so don't show any UI as if there will be more
    }

    public enum CARET_DIRECTION
    {
        CARET_DIRECTION_INDETERMINATE, // This direction indicates that the caret moved by something other than horizontal arrow key movement.  For instance, the mouse or the Home key or the End key causes this value to be returned.
        CARET_DIRECTION_SAME, // (The caret hasn't moved)
        CARET_DIRECTION_BACKWARD, // The caret moved backward.
        CARET_DIRECTION_FORWARD, // The caret moved forward.
        /// <summary>
        /// The Max value only pins the enum to 32 bits and is never a direction.
        /// </summary>
        CARET_DIRECTION_Max = 0x7FFFFFFF,
    }

    public enum COORD_SYSTEM
    {
        COORD_SYSTEM_GLOBAL,
        COORD_SYSTEM_PARENT,
        COORD_SYSTEM_CONTAINER,
        COORD_SYSTEM_CONTENT,
        COORD_SYSTEM_FRAME,
        COORD_SYSTEM_Max = 0x7FFFFFFF,
    }

    /// <summary>
    /// Mshdt Command State Change Constants
    /// </summary>
    public enum CommandStateChangeConstants : int
    {
        /// <summary>
        /// Tells the host that it should requery the command ids displaying. This is a general change notification, not for any specific command.
        /// </summary>
        CSC_UPDATECOMMANDS = -1,
        /// <summary>
        /// Indicates that the Back button should be enabled or disabled.
        /// </summary>
        CSC_NAVIGATEBACK = 2, //any value (not -1) means enable/disable the "back" button
        /// <summary>
        /// Indicates that the Forward button should be enabled or disabled.
        /// </summary>
        CSC_NAVIGATEFORWARD = 1 //any value (not -1) means enable/disable the "forward" button
    }

    public enum DISPLAY_BREAK
    {
        DISPLAY_BREAK_None,
        DISPLAY_BREAK_Block,
        DISPLAY_BREAK_Break,
        DISPLAY_BREAK_Max = 0x7FFFFFFF,
    }

    public enum DISPLAY_GRAVITY
    {
        /// <summary>
        /// These values are bit flags, so gravity can combine PreviousLine and NextLine into 3.
        /// </summary>
        DISPLAY_GRAVITY_PreviousLine = 0x1,
        DISPLAY_GRAVITY_NextLine = 0x2,
        DISPLAY_GRAVITY_Max = 0x7FFFFFFF,
    }

    public enum DOCDOWNLOADCTLFLAG
    {
        /// <summary>
        /// Each value is a single bit, so flags can be ORed together; for example, DLIMAGES |
        /// VIDEOS gives 48.
        /// </summary>
        DLIMAGES = 16,
        VIDEOS = 32,
        BGSOUNDS = 64,
        NO_SCRIPTS = 128,
        NO_JAVA = 256,
        NO_RUNACTIVEXCTLS = 512,
        NO_DLACTIVEXCTLS = 1024,
        DOWNLOADONLY = 2048,
        NO_FRAMEDOWNLOAD = 4096,
        RESYNCHRONIZE = 8192,
        PRAGMA_NO_CACHE = 16384,
        NO_BEHAVIORS = 32768,
        NO_METACHARSET = 65536,
        URL_ENCODING_DISABLE_UTF8 = 131072,
        URL_ENCODING_ENABLE_UTF8 = 262144,
        NOFRAMES = 524288,
        FORCEOFFLINE = 268435456,
        NO_CLIENTPULL = 536870912,
        SILENT = 1073741824,
        /// <summary>
        /// This is the sign bit, 0x80000000, written as a negative int because the enum's type is
        /// int.
        /// </summary>
        OFFLINEIFNOTCONNECTED = -2147483648,
        /// <summary>
        /// OFFLINE is an alias of OFFLINEIFNOTCONNECTED and shares the same bit.
        /// </summary>
        OFFLINE = OFFLINEIFNOTCONNECTED
    }

    // values for dwFlags
    public enum DOCHOSTUIDBLCLK
    {
        DEFAULT = 0,            // brings up the default dialog
        SHOWPROPERTIES = 1,     // brings up the properties window
        SHOWCODE = 2,           // view source
    }

    public enum DOCHOSTUITYPE
    {
        DOCHOSTUITYPE_BROWSE = 0,  // This enables style sheets, ActiveX, VBScript, etc.
        DOCHOSTUITYPE_AUTHOR = 1  // Scripting enabled, but does not implement
        // ICSS or IActiveScriptSite
    }

    public enum DROPEFFECT : uint
    {
        NONE = 0,
        COPY = 1,
        MOVE = 2,
        LINK = 4,
        /// <summary>
        /// The enum is declared as uint so that SCROLL can hold the high bit without a negative
        /// literal.
        /// </summary>
        SCROLL = 0x80000000
    }

    public enum ELEMENT_ADJACENCY
    {
        ELEM_ADJ_BeforeBegin = 0,
        ELEM_ADJ_AfterBegin = 1,
        ELEM_ADJ_BeforeEnd = 2,
        ELEM_ADJ_AfterEnd = 3,
        ELEMENT_ADJACENCY_Max = 0x7FFFFFFF,
    }

    public enum FINDTEXT_FLAGS
    {
        /// <summary>
        /// These are bit flags, so for example BACKWARDS | MATCHCASE gives 5.
        /// </summary>
        FINDTEXT_BACKWARDS = 0x00000001,
        FINDTEXT_WHOLEWORD = 0x00000002,
        FINDTEXT_MATCHCASE = 0x00000004,
        FINDTEXT_RAW = 0x00020000,
        FINDTEXT_MATCHDIAC = 0x20000000,
        FINDTEXT_MATCHKASHIDA = 0x40000000,
        /// <summary>
        /// This is the high bit, 0x80000000, written as a negative int; the Max value after it is a
        /// different number.
        /// </summary>
        FINDTEXT_MATCHALEFHAMZA = -2147483648,
        FINDTEXT_FLAGS_Max = 0x7FFFFFFF,
    }
}
