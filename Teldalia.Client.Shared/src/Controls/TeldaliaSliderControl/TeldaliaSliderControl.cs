using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.TeldaliaSliderControl
{
    /// <summary>
    /// Horizontal slider drawn as a rounded bar with a thumb. The part of the bar between
    /// ElapseBaseValue and Value is drawn in the elapsed colours. Mouse drag and the arrow and
    /// page keys move Value within Minimum..Maximum; ValueChanged fires on each change.
    /// </summary>
    public class TeldaliaSliderControl : Control
    {
        int minimum = 0, maximum = 100, value = 0, thumbSize = 15;
        bool dragging;

        public event EventHandler ValueChanged;

        public TeldaliaSliderControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BarInnerColor = BarOuterColor = BarPenColor = Color.DimGray;
            ElapsedInnerColor = ElapsedOuterColor = Color.Orange;
            ThumbInnerColor = ThumbOuterColor = Color.Gainsboro;
            ThumbPenColor = Color.Black;
            SmallChange = 1; LargeChange = 5;
            MouseEffects = true;
        }

        public int Minimum { get { return minimum; } set { minimum = value; if (maximum < value) maximum = value; Value = this.value; Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; if (minimum > value) minimum = value; Value = this.value; Invalidate(); } }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public uint SmallChange { get; set; }
        public uint LargeChange { get; set; }
        public int ThumbSize { get { return thumbSize; } set { thumbSize = Math.Max(1, value); Invalidate(); } }
        public int ElapseBaseValue { get; set; }
        public bool CalcElapsedValueFromBase { get; set; }
        public bool MouseEffects { get; set; }
        public bool AutoFocus { get; set; }
        public Size BorderRoundRectSize { get; set; }
        public Size ThumbRoundRectSize { get; set; }
        public Color BarInnerColor { get; set; }
        public Color BarOuterColor { get; set; }
        public Color BarPenColor { get; set; }
        public Color ElapsedInnerColor { get; set; }
        public Color ElapsedOuterColor { get; set; }
        public Color ThumbInnerColor { get; set; }
        public Color ThumbOuterColor { get; set; }
        public Color ThumbPenColor { get; set; }

        int ValueToX(int v)
        {
            int range = Math.Max(1, maximum - minimum);
            return (int)((long)(v - minimum) * (Width - thumbSize) / range);
        }

        int XToValue(int x)
        {
            int track = Math.Max(1, Width - thumbSize);
            return minimum + (int)((long)(x - thumbSize / 2) * (maximum - minimum) / track);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int barH = Math.Max(2, Height / 3);
            Rectangle bar = new Rectangle(thumbSize / 2, (Height - barH) / 2, Math.Max(1, Width - thumbSize), barH);
            using (Brush b = new LinearGradientBrush(new Rectangle(bar.X, bar.Y, bar.Width, bar.Height + 1), BarOuterColor, BarInnerColor, LinearGradientMode.Vertical))
                g.FillRectangle(b, bar);
            int from = ValueToX(CalcElapsedValueFromBase ? ElapseBaseValue : minimum) + thumbSize / 2, to = ValueToX(value) + thumbSize / 2;
            Rectangle elapsed = new Rectangle(Math.Min(from, to), bar.Y, Math.Abs(to - from), barH);
            if (elapsed.Width > 0)
                using (Brush b = new LinearGradientBrush(new Rectangle(elapsed.X, elapsed.Y, elapsed.Width, elapsed.Height + 1), ElapsedOuterColor, ElapsedInnerColor, LinearGradientMode.Vertical))
                    g.FillRectangle(b, elapsed);
            using (Pen p = new Pen(BarPenColor)) g.DrawRectangle(p, bar);
            Rectangle thumb = new Rectangle(ValueToX(value), 0, thumbSize - 1, Height - 1);
            using (Brush b = new LinearGradientBrush(new Rectangle(thumb.X, thumb.Y, thumb.Width + 1, thumb.Height + 1), ThumbOuterColor, ThumbInnerColor, LinearGradientMode.Vertical))
                g.FillRectangle(b, thumb);
            using (Pen p = new Pen(ThumbPenColor)) g.DrawRectangle(p, thumb);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            if (AutoFocus) Focus();
            dragging = true;
            Value = XToValue(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) Value = XToValue(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Value += Math.Sign(e.Delta) * (int)SmallChange;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Left: case Keys.Down: Value -= (int)SmallChange; break;
                case Keys.Right: case Keys.Up: Value += (int)SmallChange; break;
                case Keys.PageDown: Value -= (int)LargeChange; break;
                case Keys.PageUp: Value += (int)LargeChange; break;
                case Keys.Home: Value = minimum; break;
                case Keys.End: Value = maximum; break;
            }
        }
    }
}
