/*
 * Declares key bindings per PageButton that can be set, reset or cleared and switched on or off.
 * DoKeyStroke dispatches a key and returns a bool.
 */
using System.Windows.Forms;

using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IProcessDialogKey
    {
        void SetKeyStroke(PageButton buttonType, Keys key);
        void ResetKeyStroke(PageButton buttonType);
        void ClearKeyStroke();
        bool DoKeyStroke(Keys keyData);

        bool UseKeyStroke { get; set; }
    }
}
