/*
 * Serializable request that holds two points (top and bottom x/y integers), a maximum and a
 * minimum water level, up to four image byte arrays with a separate count, and a device ID and
 * name. Every value is a plain field behind a get/set property with no validation. Nothing ties
 * ImageCount to how many of Image1 to Image4 are non-null, and nothing checks that the minimum is
 * below the maximum.
 */
using System;

namespace Teldalia.Common.Protocols.RiverEye
{
    /// <summary>
    /// [Serializable] lets the runtime's binary serializer copy every private field, including the
    /// byte arrays, so renaming or retyping a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class RequestWaterLevel
    {        
        private int _topX;
        private int _topY;
        private int _bottomX;
        private int _bottomY;
        private double _maxWaterLevel;
        private double _minWaterLevel;
        private int _imageCount;
        private byte[] _image1;
        private byte[] _image2;
        private byte[] _image3;
        private byte[] _image4;
        private int _deviceID;
        private string _deviceName;

        public RequestWaterLevel()
        { 
        }

        public RequestWaterLevel(int topX, int topY,
            int bottomX, int bottomY)
        { 
        }
        public int TopX
        {
            get { return _topX; }
            set { _topX = value; }
        }

        public int TopY
        {
            get { return _topY; }
            set { _topY = value; }
        }

        public int BottomX
        {
            get { return _bottomX; }
            set { _bottomX = value; }
        }

        public int BottomY
        {
            get { return _bottomY; }
            set { _bottomY = value; }
        }

        public double MaxWaterLevel
        {
            get { return _maxWaterLevel; }
            set { _maxWaterLevel = value; }
        }

        public double MinWaterLevel
        {
            get { return _minWaterLevel; }
            set { _minWaterLevel = value; }
        }

        /// <summary>
        /// The four image slots are independent. A caller sending two images sets Image1, Image2
        /// and ImageCount = 2 itself, which leaves Image3 and Image4 null.
        /// </summary>
        public byte[] Image1
        {
            get { return _image1; }
            set { _image1 = value; }
        }

        public byte[] Image2
        {
            get { return _image2; }
            set { _image2 = value; }
        }

        public byte[] Image3
        {
            get { return _image3; }
            set { _image3 = value; }
        }

        public byte[] Image4
        {
            get { return _image4; }
            set { _image4 = value; }
        }

        public int ImageCount
        {
            get { return _imageCount; }
            set { _imageCount = value; }
        }

        public int DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }
    }
}
