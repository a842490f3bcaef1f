/*
 * Line orientation: Horizontal is 0 and Vertical is 1.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
    public enum LineDirectionType {
		Horizontal = 0,
		Vertical
	};
}
