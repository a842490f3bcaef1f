/*
 * Declares a popup's result as a WinForms DialogResult plus an untyped value.
 */
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IPopupForm
    {
        DialogResult DialogResult { get; set; }
        object DialogValue { get; set; }
    }
}
