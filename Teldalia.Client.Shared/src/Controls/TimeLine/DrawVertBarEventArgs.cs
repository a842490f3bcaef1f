/*
 * Carries, for one row and one point in time, a vertical bar's color, description and percentage.
 * The time is fixed by the constructor, while the other values are left for handlers to set.
 */
using System;
using System.Drawing;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    public class DrawVertBarEventArgs : BaseTimeLineEventArgs
    {
        /// <summary>
        /// Not initialized, so BarColor reads Color.Empty, Description null and Percent 0 until
        /// set.
        /// </summary>
        private Color _barColor;
        private DateTime _dateTime;
        private string _description;
        private int _percent;

        public DrawVertBarEventArgs(int rowIndex, DateTime dateTime)
            : base(rowIndex)
        {
            _dateTime = dateTime;
        }

        public Color BarColor
        {
            get { return _barColor; }
            set { _barColor = value; }
        }

        public DateTime DateTime
        {
            get { return _dateTime; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public int Percent
        {
            get { return _percent; }
            // Clamps into 0 to 100: setting -5 stores 0, 150 stores 100, and 42 stays 42.
            set
            {
                if (value < 0)
                    _percent = 0;
                else
                    if (value > 100)
                        _percent = 100;
                    else
                        _percent = value;
            }
        }


    }
}
