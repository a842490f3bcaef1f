/*
 * Binds the native VCAConfigGen.dll configurator through P/Invoke and declares the enums, bitmap
 * header, callback delegates and event interface its functions use. Every function after
 * VCAConf_Create takes the handle it returns as its first argument. The instance members only
 * store a handle, an image pointer, metadata text and configuration XML for callers; nothing in
 * the class passes them to the library on its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Common.VideoAnalysis.UDP
{
    public class UDPAnalysisModule
    {
        /// <summary>
        /// Every import below names this constant; the DLL is loaded on the first call, not when
        /// the class loads.
        /// </summary>
        private const string VCACONF_DLL = "VCAConfigGen.dll";

        private uint _vcaHandle;
        private IntPtr _rgbBuffer;
        private string _metaData;
        private string _vcaConfXml;

        #region VCAConfigGen.dll 함수들
        
        /// <summary>
        /// style crosses as a four-byte integer and languageName as an ANSI string.
        /// </summary>
        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern uint VCAConf_Create(IntPtr hWndParent, [MarshalAs(UnmanagedType.I4)]DISPLAY_STYLE style, [MarshalAs(UnmanagedType.LPStr)]string languageName);

        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern void VCAConf_Destroy(uint hVCAConf);

        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_Show(uint hVCAConf, [MarshalAs(UnmanagedType.Bool)] bool bShow);

        /// <summary>
        /// Metadata goes as raw bytes plus a length, so text such as MetaData has to be encoded by
        /// the caller first.
        /// </summary>
        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_SetMetadata(uint hVCAConf, byte[] pMetaData, int iMateDataLen);
        
        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_DrawImage(uint hVCAConf, IntPtr pImage);

        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_ChangeImageInfo(uint hVCAConf, ref BITMAPINFOHEADER pbm);

        /// <summary>
        /// The two feature arguments are flag masks combined with |, e.g. ENTER | EXIT is 0x0C;
        /// this overload passes the XML as a managed byte array.
        /// </summary>
        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_SetVCAConfig(uint hVCAConf, byte[] pConfigXML, int iDataLen, VCA5_FEATURE_TYPE_E ulFunction, VMA_FEATURE_TYPE_E ulVMAFunction);
		
		/// <summary>
		/// Same call with the XML in unmanaged memory, which the caller allocates and must keep
		/// valid for the call.
		/// </summary>
		[DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_SetVCAConfig(uint hVCAConf, IntPtr pConfigXML, int iDataLen, VCA5_FEATURE_TYPE_E ulFunction, VMA_FEATURE_TYPE_E ulVMAFunction);

        /// <summary>
        /// The native side fills the refs: ppConfigXML receives a pointer to iDataLen bytes, which
        /// Marshal.Copy can copy into a managed array.
        /// </summary>
        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_GetVCAConfig(uint hVCAConf, ref IntPtr ppConfigXML, ref int iDataLen, ref int iVcaXmlCfgFlag);

        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_GetVCAConfigAll(uint hVCAConf, ref IntPtr ppConfigXML, ref int iDataLen);

        /// <summary>
        /// eventHandler is a raw function pointer, e.g. from Marshal.GetFunctionPointerForDelegate
        /// on a delegate below; that delegate must stay referenced while the library may call it,
        /// or the garbage collector can reclaim it.
        /// </summary>
        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern void VCAConf_RegisterEvent(uint hVCAConf, CONFIGURATOR_EVENT eventType, IntPtr eventHandler);

        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern void VCAConf_Apply(uint hVCAConf);
        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_ChangePage(uint hVCAConf, TABPAGE page);
        [DllImport(VCACONF_DLL, CallingConvention = CallingConvention.StdCall)]
        public static extern bool VCAConf_SetColors(uint hVCAConf, uint crForeground, uint crBackground);
        #endregion

        #region 이벤트 핸들러 Delegate
        /// <summary>
        /// StdCall signatures for the three registered callbacks; their names pair with OnApply,
        /// OnExit and OnChange.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void VCAEvent_OnVCAConfiguratorApply();
        
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void VCAEvent_OnVCAConfiguratorExit();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void VCAEvent_OnVCAConfiguratorChange(TABPAGE page);
        #endregion

        public uint VCAHandle { get { return _vcaHandle; } set { _vcaHandle = value;} }
        public IntPtr RGBBuffer { get { return _rgbBuffer; } set { _rgbBuffer = value; } }

        public string MetaData
        {
            get { return _metaData; }
            set
            {
                _metaData = value;
            }
        }

        public string VCAConfXml
        {
            get { return _vcaConfXml; }
            set
            {
                _vcaConfXml = value;
            }
        }

        #region Win32 Structure
        // BITMAPINFOHEADER : 비트맵 파일의 정보 
        public struct BITMAPINFOHEADER
        {
            /// <summary>
            /// Win32 field order in sequential layout, 40 bytes in all; Win32 expects biSize to
            /// hold that 40, and a positive biHeight means a bottom-up image.
            /// </summary>
            public UInt32 biSize;
            public Int32 biWidth;
            public Int32 biHeight;
            public UInt16 biPlanes;
            public UInt16 biBitCount;
            public UInt32 biCompression;
            public UInt32 biSizeImage;
            public Int32 biXPelsPerMeter;
            public Int32 biYPelsPerMeter;
            public UInt32 biClrUsed;
            public UInt32 biClrImportant;
        }
        #endregion
        /// <summary>
        /// Numbered from 0, so CHILD is 1, CHILD_NOUI 2 and CHILD_NOAPPLY 3.
        /// </summary>
        public enum DISPLAY_STYLE
        {
            POPUP = 0,
            CHILD,
            CHILD_NOUI,
            CHILD_NOAPPLY
        }

        /// <summary>
        /// Bit flags with gaps: 0x1 and 0x8000 are not defined, and ALL sets every one of the 32
        /// bits.
        /// </summary>
        [Flags]
        public enum VCA5_FEATURE_TYPE_E : uint
        { 
            NONE     = 0x00000000,	// none
	        PRESENCE = 0x00000002,	// presence
	        ENTER 	 = 0x00000004,	// enter
	        EXIT	 = 0x00000008,	// exit
	        APPEAR	 = 0x00000010,	// appear
	        DISAPPEAR = 0x00000020, // disappear
	        STOPPED 	 = 0x00000040, 	// stopped
	        DWELL 		 = 0x00000080,	// loitering, dwell
	        DIRECTION	 = 0x00000100,	// direction filtering
	        SPEED 		 = 0x00000200,	// speed filtering
	        ABOBJ 	 = 0x00000400,	// Abandoned object
	        TAILGATING = 0x00000800,	// Tailgating
	        LINECOUNTER = 0x00001000,		// Line counter
			SMOKE		= 0x00002000,	// smoke detection
			FIRE		= 0x00004000,	// fire detection
			COUNTING	= 0x00010000,
            CALIBRATION = 0x00020000,
            METADATA	= 0x00040000,
			PEOPLETRACKING		   = 0x00080000,
	        ALL = 0xffffffff 	// all
        };

		/// <summary>
		/// Here ALL is just the four defined bits, 0x1 | 0x2 | 0x4 | 0x8 = 0xF.
		/// </summary>
		[FlagsAttribute]
        public enum VMA_FEATURE_TYPE_E : uint
        {
            NONE = 0x00000000,	// None
            FALLING = 0x00000001,	// Falling person
            CRASHING = 0x00000002,	// Crashing
            FIGHTING = 0x00000004,	// Fighting
            CROWDING = 0x00000008,
            ALL = 0x0000000F	// All of VMA
        };

        /// <summary>
        /// Plain identifiers, not flags: built-in rules run 1 to 18, custom ones start at 100, and
        /// CROWDING gets 103 by following 102.
        /// </summary>
        public enum VCA_RULE_E
        {
	        VCA_RULE_PRESENCE	= 1,	///< Presence detection
	        VCA_RULE_ENTER   	= 2,	///< Enter detection
	        VCA_RULE_EXIT		= 3,	///< Exit detection
	        VCA_RULE_APPEAR		= 4,	///< Appear detection
	        VCA_RULE_DISAPPEAR	= 5,	///< Disappear detection
	        VCA_RULE_STOP		= 6,	///< Stop detection
	        VCA_RULE_LOITERING	= 7,	///< Loitering detection
	        VCA_RULE_DIRECTIONFILTER = 8,	///< Direction filter
	        VCA_RULE_SPEED			 = 9,	///< Speed filter
	        VCA_RULE_AREA			 = 10,	///< Area filter
	        VCA_RULE_TAILGATING		 = 11,	///< Tailgating
	        VCA_RULE_ABOBJ			 = 12,	///< Abandoned object
			VCA_RULE_LINECOUNTER_A	 = 13,	///< Line Counter A (IN)
			VCA_RULE_LINECOUNTER_B   = 14,	///< Line Counter B (OUT)
	        VCA_RULE_RMOBJ			 = 15,	///< Removed object
	        VCA_RULE_COLSIG			 = 16,	///< Color signature
	        VCA_RULE_SMOKE			 = 17,	///< Smoke detection (Outdoor)
	        VCA_RULE_FIRE			 = 18,	///< Fire detection (Outdoor)
	        VCA_RULE_CUSTOM_FALLING	 = 100,	///< Falling down detection
	        VCA_RULE_CUSTOM_CRASHING = 101, ///< Crashing detection
	        VCA_RULE_CUSTOM_FIGHTING = 102,	///< Fighting detection
	        VCA_RULE_CUSTOM_CROWDING = 103,
        };

        #region Event Interfaces
        /// <summary>
        /// Managed form of the three callbacks; VCAConf_RegisterEvent itself takes function
        /// pointers, not this interface.
        /// </summary>
        public interface IVCAConfiguratorEvent
        {
            void OnVCAConfiguratorApply();
            void OnVCAConfiguratorExit();
            void OnVCAConfiguratorChange(TABPAGE page);
        }

        public enum CONFIGURATOR_EVENT
        {
            OnApply = 0,
            OnExit,
            OnChange
        }
		#endregion

        /// <summary>
        /// Zero-based, so ZONE_PAGE is 1 and SCENECHANGE_PAGE is 6, the values VCAConf_ChangePage
        /// and the change callback carry.
        /// </summary>
        public enum TABPAGE
        {
	        NONE_PAGE = 0,
	        ZONE_PAGE  ,
	        CALIBRATION_PAGE,
	        ADVANCED_PAGE,
	        CLASSIFICATION_PAGE,
	        TAMPERDETECTION_PAGE,
	        SCENECHANGE_PAGE
        }
    }
}
