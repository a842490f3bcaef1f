/*
 * Carries a TimeScaleTypeEnum value as event data; it is set in the constructor and only read
 * afterwards.
 */
using System;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    public class TimeScaleEventArgs : EventArgs
    {
        private TimeScaleTypeEnum _timeScaleType;

        public TimeScaleEventArgs(TimeScaleTypeEnum type)
        {
            _timeScaleType = type;
        }

        public TimeScaleTypeEnum TimeScaleType
        {
            get { return _timeScaleType; }
        }
    }
}
