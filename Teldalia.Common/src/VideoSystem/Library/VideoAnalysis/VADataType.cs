/*
 * Defines two serializable value types whose public properties XmlSerializer writes as XML
 * attributes. VADateTime holds a date and time as six integers to whole-second precision. It is
 * built from a DateTime or from separate parts, turns back into a DateTime through GetDateTime,
 * and compares field by field through Equals and the == and != operators. VAPoint holds an integer
 * X and Y, built from a System.Drawing.Point or from two ints, and compares both through Equals.
 * Neither type checks its values when they are set, so a bad date fails only when GetDateTime is
 * called.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting;
using System.Xml.Serialization;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    [Serializable]
    public struct VADateTime
    {
        private Int32 _year;
        private Int32 _month;
        private Int32 _day;
        private Int32 _hour;
        private Int32 _minute;
        private Int32 _second;

        /// <summary>
        /// Copies only the six calendar and clock parts, so milliseconds and the DateTimeKind are
        /// lost; for example 10:15:30.750 is stored as 10:15:30.
        /// </summary>
        public VADateTime(DateTime dateTime) : this(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second)
        {
            
        }

        /// <summary>
        /// Any int is accepted, including Month 13 or Day 31 in February; an invalid combination
        /// surfaces only in GetDateTime.
        /// </summary>
        public VADateTime(int year, int month, int day, int hour, int minute, int second)
        {
            _year   = year;
            _month  = month;
            _day    = day;
            _hour   = hour;
            _minute = minute;
            _second = second;
        }

        [XmlAttribute]
        public int Year
        {
            get { return _year; }
            // Assigning the current value returns early with no other effect, and the other
            // setters follow the same pattern without range checks.
            set
            {
                if ( _year == value ) 
                    return;


                _year = value;
            }
        }

        [XmlAttribute]
        public int Month
        {
            get { return _month; }
            set
            {
                if ( _month == value )
                    return;

                _month = value;
            }
        }

        [XmlAttribute]
        public int Day
        {
            get { return _day; }
            set
            {
                if ( _day == value )
                    return;

                _day = value;
            }
        }

        [XmlAttribute]
        public int Hour
        {
            get { return _hour; }
            set
            {
                if ( _hour == value )
                    return;

                _hour = value;
            }
        }

        [XmlAttribute]
        public int Minute
        {
            get { return _minute; }
            set
            {
                if ( _minute == value )
                    return;

                _minute = value;
            }
        }

        [XmlAttribute]
        public int Second
        {
            get { return _second; }
            set
            {
                if ( _second == value )
                    return;

                _second = value;
            }
        }

        /// <summary>
        /// The result always has DateTimeKind.Unspecified. The DateTime constructor throws
        /// ArgumentOutOfRangeException for invalid parts, for example default(VADateTime), whose
        /// fields are all zero, or Month 13.
        /// </summary>
        public DateTime GetDateTime()
        {
            return new DateTime( Year, Month, Day, Hour, Minute, Second);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equal only when all six fields match, so two values built from DateTimes that differ
        /// only below one second compare equal. Null or any other type is never equal.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( !( obj is VADateTime ) )
                return false;
            VADateTime vaDateTime = (VADateTime)obj;

            if ( Year   != vaDateTime.Year  || 
                 Month  != vaDateTime.Month || 
                 Day    != vaDateTime.Day   || 
                 Hour   != vaDateTime.Hour  || 
                 Minute != vaDateTime.Minute|| 
                 Second != vaDateTime.Second )
                 return false;
            return true;
        }

        /// <summary>
        /// Both operators delegate to Equals, so they agree with it on all six fields.
        /// </summary>
        public static bool operator ==(VADateTime srcDateTime, VADateTime dstDateTime)
        {
            return srcDateTime.Equals( dstDateTime );
        }

        public static bool operator !=( VADateTime srcDateTime, VADateTime dstDateTime )
        {
            return !srcDateTime.Equals( dstDateTime );
        }
    }

    [ Serializable ]
    public struct VAPoint
    {
        private int _pointX;
        private int _pointY;
        /// <summary>
        /// Copies the X and Y of the System.Drawing.Point into the two private fields.
        /// </summary>
        public VAPoint(Point point) :this(point.X, point.Y)
        {
            
        }

        public VAPoint(int x , int y)
        {
            _pointX = x;
            _pointY = y;
        }

        [XmlAttribute]
        public int X
        {
            get { return _pointX; }
            set
            {
                if ( _pointX == value )
                    return;

                _pointX = value;
            }
        }
        [XmlAttribute]
        public int Y
        {
            get { return _pointY; }
            set
            {
                if ( _pointY == value )
                    return;

                _pointY = value;
            }
        }
        

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equal when both X and Y match; null or any other type is never equal.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( !( obj is VAPoint ) )
                return false;
            VAPoint srcPoint = ( VAPoint )obj;
            if ( X != srcPoint.X||
                Y !=srcPoint.Y )
                return false;
            return true;
        }
    }
}
