/*
 * Carries, for one row index handed to the base class, a threshold value plus the colors, font and
 * visibility flag that go with it. Every setting starts with a default that a handler may read or
 * replace through the matching property, and nothing is checked on assignment.
 */
using System.Drawing;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    public class DrawThresholdEventArgs : BaseTimeLineEventArgs
    {
        /// <summary>
        /// Left uninitialized, so Threshold reads 0 until a handler sets it.
        /// </summary>
        private int _threshold;
        private Color _lineColor = Color.Orange;
        private Color _fontColor = Color.White;
        /// <summary>
        /// Both disabled colors share one gray default, while the enabled pair differs as orange
        /// line and white text.
        /// </summary>
        private Color _disabledLineColor = Color.Gray;
        private Color _disabledFontColor = Color.Gray;
        /// <summary>
        /// Each instance creates its own 7-point Tahoma font unless a handler assigns another.
        /// </summary>
        private Font _font = new Font("Tahoma", 7);
        /// <summary>
        /// Starts true, so Show reads true until a handler sets it false.
        /// </summary>
        private bool _show = true;

        public DrawThresholdEventArgs(int rowIndex)
            : base(rowIndex)
        {
        }

        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }
        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }
        public Color DisabledLineColor
        {
            get { return _disabledLineColor; }
            set { _disabledLineColor = value; }
        }
        public Color DisabledFontColor
        {
            get { return _disabledFontColor; }
            set { _disabledFontColor = value; }
        }
        public Font Font
        {
            set { _font = value; }
            get { return _font; }
        }
        public int Threshold
        {
            set { _threshold = value; }
            get { return _threshold; }
        }
        public bool Show
        {
            set { _show = value; }
            get { return _show; }
        }
    }
}
