/*
 * Modifier key combinations numbered 0 to 5, starting with None.
 */
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.KeyMaps
{
    public enum EnableKeys {None, Control, Alt, ControlShift, ControlAlt, ShiftAlt};
}
