using System.ComponentModel;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    /// <summary>
    /// Component that zooms the time scale of its TimeLineControl with the mouse wheel: wheel up
    /// zooms in, wheel down zooms out.
    /// </summary>
    public class TimeLineMouseWheel : Component
    {
        TimeLineBase timeLineControl;

        public TimeLineMouseWheel() { }

        public TimeLineMouseWheel(IContainer container)
        {
            container.Add(this);
        }

        public TimeLineBase TimeLineControl
        {
            get { return timeLineControl; }
            set
            {
                if (timeLineControl != null) timeLineControl.MouseWheel -= timeLineControl_MouseWheel;
                timeLineControl = value;
                if (timeLineControl != null) timeLineControl.MouseWheel += timeLineControl_MouseWheel;
            }
        }

        void timeLineControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0) timeLineControl.ZoomInTimeScale();
            else if (e.Delta < 0) timeLineControl.ZoomOutTimeScale();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) TimeLineControl = null;
            base.Dispose(disposing);
        }
    }
}
