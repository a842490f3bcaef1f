/*
 * Plain holder for recognition statistics with no logic of its own. It holds lists of user and
 * camera names and totals of recognitions, OK results, failed modules, processing delays and
 * processing failures.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Teldalia.Common.Protocols.SmartCenter.Recognition
{
    /// <summary>
    /// 서버,카메라별 처리 속도 및 딜레이, 실패 모듈 갯수 
    /// </summary>
    public class LPRDataStore
    {
        public LPRDataStore()
        {
        }

        #region Property

        /// <summary>
        /// The auto-properties have no initializer, so both lists are null until assigned.
        /// </summary>
        public List<string> UserName
        {
            get;
            set;
        }

        public List<string> CameraName
        {
            get;
            set;
        }

        public int TotalRecognitionCount
        {
            get;
            set;
        }

        public int TotolOK
        {
            get;
            set;
        }

        public int TotolFailMoudle
        {
            get;
            set;
        }

        public int TotolProcessingDelay
        {
            get;
            set;
        }

        public int TotolProcessingFail
        {
            get;
            set;
        }

        #endregion
       
    }
}
