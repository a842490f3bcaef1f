/*
 * ScheduleViewControl implements this; its Redraw invalidates the control to repaint.
 */
namespace Teldalia.Client.Shared.Controls.ScheduleViewControl
{
    public interface IScheduleViewControl
    {
        void Redraw();
    }
}
