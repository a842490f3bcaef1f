using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Controls.PTZControl
{
    /// <summary>
    /// A pan/tilt dial: pressing it moves the camera towards the pressed side (Move with the angle
    /// in degrees clockwise from up: 0 up, 90 right, 180 down, 270 left), sent again every PTZCommandInterval
    /// while held and to where the mouse goes; releasing it sends Stop. The centre does nothing.
    /// </summary>
    public class PTZControlDial : UserControl, IPTZControl
    {
        private readonly Timer timerRepeat = new Timer();
        private int degree = -1;

        public event PTZCommandHandler PTZCommandFired;
        public event PTZCommandAbsoluseMoveHandler PTZCommandAbsoluteMoveFired;

        public PTZControlDial()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackgroundImageLayout = ImageLayout.Stretch;
            timerRepeat.Interval = 1000;
            timerRepeat.Tick += timerRepeat_Tick;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PTZCommandInterval
        {
            get { return timerRepeat.Interval; }
            set { timerRepeat.Interval = value; }
        }

        protected void OnPTZCommandFired(PTZCommand command, params object[] args)
        {
            if (PTZCommandFired != null)
                PTZCommandFired(command, args);
        }

        /// <summary>
        /// The angle of the point seen from the centre, or -1 within the centre's fifth of the dial.
        /// </summary>
        private int DegreeAt(Point point)
        {
            double dx = point.X - Width / 2.0;
            double dy = Height / 2.0 - point.Y;
            if (Math.Sqrt(dx * dx + dy * dy) < Math.Min(Width, Height) / 10.0)
                return -1;
            double angle = Math.Atan2(dx, dy) * 180 / Math.PI;
            return (int)Math.Round(angle < 0 ? angle + 360 : angle) % 360;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            degree = DegreeAt(e.Location);
            if (degree < 0) return;
            OnPTZCommandFired(PTZCommand.Move, degree);
            timerRepeat.Start();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left || degree < 0) return;
            int moved = DegreeAt(e.Location);
            if (moved < 0 || moved == degree) return;
            degree = moved;
            OnPTZCommandFired(PTZCommand.Move, degree);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            timerRepeat.Stop();
            if (degree < 0) return;
            degree = -1;
            OnPTZCommandFired(PTZCommand.Stop);
        }

        private void timerRepeat_Tick(object sender, EventArgs e)
        {
            if (degree >= 0)
                OnPTZCommandFired(PTZCommand.Move, degree);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timerRepeat.Dispose();
            base.Dispose(disposing);
        }
    }
}
