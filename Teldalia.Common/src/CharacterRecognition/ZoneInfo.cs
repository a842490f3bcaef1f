/*
 * A serializable record of a zone ID with a minimum and a maximum offset; the setters store values
 * unchecked, so nothing keeps MinOffset at or below MaxOffset.
 */
using System;

namespace Teldalia.Common.CharacterRecognition
{
    [Serializable]
    public class ZoneInfo
    {
        private int _zoneID;
        private int _minOffset;
        private int _maxOffset;

        public int ZoneID
        {
            get { return _zoneID; }
            set { _zoneID = value; }
        }
        public int MinOffset
        {
            get { return _minOffset; }
            set { _minOffset = value; }
        }
        public int MaxOffset
        {
            get { return _maxOffset; }
            set { _maxOffset = value; }
        }
    }
}
