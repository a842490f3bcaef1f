/*
 * Contract for a node that exposes a settable Windows Forms check state.
 */
using System.Windows.Forms;

namespace Teldalia.Client.Interfaces
{
    public interface ICheckedNode
    {
        CheckState CheckedState { get; set; }
    }
}
