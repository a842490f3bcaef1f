/*
 * Defines preview levels numbered 1 to 6, and a click delegate that carries a channel, a levelUp
 * flag and WinForms mouse arguments.
 */
namespace Teldalia.Client.Shared.Controls
{
    public enum PreviewEnum {
    Hour = 1,
    Minutes10 = 2,
    Minutes = 3,
    Second10 = 4,
    Second= 5,
    Finally = 6
    };

    public delegate void MouseClickHandler(
     int channel,
     bool levelUp,
     System.Windows.Forms.MouseEventArgs mouseEventArgs);
       
}
