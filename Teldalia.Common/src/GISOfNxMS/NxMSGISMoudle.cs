using System;
using System.Runtime.InteropServices;

namespace Teldalia.Common.GISOfNxMS
{
    /// <summary>
    /// 설명 : GIS 시스템과 NXMS 에서 서로 통신 사용 되는 
    /// DLL 파일에서 선언하는 역할 을 해준다.
    /// </summary>
    public class NxMSGISMoudle
    {
        /// <summary>
        /// 설명 : GIS 영역 초기화
        /// </summary>
        [DllImport("GIS_CCTV_IPC_DLL.dll")]
        public static extern bool Create(IntPtr hWnd, string pszMyName, string pszTheirName);

        /// <summary>
        /// 설명 : GIS 파괴 함수
        /// </summary>
        [DllImport("GIS_CCTV_IPC_DLL.dll")]
        public static extern void Destroy();

        /// <summary>
        /// 설명 : 데이터 전송 역할 을 해준다.
        /// </summary>
         [DllImport("GIS_CCTV_IPC_DLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Send(uint dwMsgID, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] Buffer, uint dwDataSize);
    }
}
