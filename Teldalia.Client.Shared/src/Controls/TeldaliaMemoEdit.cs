using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// A memo editor that takes at most LimitLineCount lines (0: no limit): Enter on the last
    /// allowed line is refused.
    /// </summary>
    public class TeldaliaMemoEdit : MemoEdit
    {
        public int LimitLineCount { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && LimitLineCount > 0 && Lines.Length >= LimitLineCount)
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
