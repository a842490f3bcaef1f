/*
 * Serializable record of one device file: its numeric type, its path and its list of parameters.
 */
#region using directives

using System.Collections.Generic;

#endregion

namespace Teldalia.Client.Shared.Generic
{
    [System.Serializable]
    public class DeviceFile
    {
        #region Constructor

        public DeviceFile() { }

        #endregion

        #region Members

        private int _deviceFileType;
        public int DeviceFileType
        {
            get { return _deviceFileType; }
            set { _deviceFileType = value; }
        }

        /// <summary>
        /// Casts the stored integer without any range check. A number with no matching member gives
        /// an unnamed enum value rather than an error.
        /// </summary>
        public DeviceFileTypeEnum DeviceFileTypeEnum
        {
            get
            {
                return (DeviceFileTypeEnum)_deviceFileType;
            }
        }

        private string _path;
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Starts as an empty list, but the setter accepts any replacement, including null.
        /// </summary>
        private List<DeviceFileParameter> _deviceFileParameters = new List<DeviceFileParameter>();
        public List<DeviceFileParameter> DeviceFileParameters
        {
            get { return _deviceFileParameters; }
            set { _deviceFileParameters = value; }
        }

        #endregion
    }
}
