/*
 * Sends Ctrl+Tab and Left/Right keys pressed while focus is inside the tab control to its own
 * OnKeyUp, instead of normal dialog-key handling.
 */
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraTab;

namespace Teldalia.Client.Shared.Controls
{
	public class TeldaliaTabControl:DevExpress.XtraTab.XtraTabControl
	{
		protected override bool ProcessDialogKey(Keys keyData)
		{
			Keys key = (keyData & Keys.KeyCode);
			if (key == Keys.Tab && ((keyData & Keys.Control) != 0))
			{
				if (base.ContainsFocus)
				{
					if (this.AllowTabFocus)
					{
						base.Focus();
					}
					// With AllowTabFocus false, a focused child keeps focus, so the key falls
					// through to base processing.
					if (this.Focused)
					{
						KeyEventArgs e = new KeyEventArgs(keyData);
						this.OnKeyUp(e);
						// True marks the key handled, so base dialog navigation does not also act
						// on it.
						return true;
					}
				}
			}
			else if (key == Keys.Left || key == Keys.Right)
			{
				if (base.ContainsFocus)
				{
					if (this.AllowTabFocus)
					{
						base.Focus();
					}
					if (this.Focused)
					{
						KeyEventArgs e = new KeyEventArgs(keyData);
						this.OnKeyUp(e);
						return true;
					}
				}
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
