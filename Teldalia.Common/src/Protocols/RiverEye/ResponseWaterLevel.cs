/*
 * Serializable response with private pixel-height, water-level and status fields, and a nested
 * status enum whose default value 0 is None.
 */
using System;

namespace Teldalia.Common.Protocols.RiverEye
{
    [Serializable]
    public class ResponseWaterLevel
    {
        private int _resultPixelHeight;
        private double _resultWaterLevel;
        private ResultStatus _resultStatus;

        public ResponseWaterLevel()
        { 
        }

        public enum ResultStatus
        {
            None, Succeed, Fail            
        }
    }
}
