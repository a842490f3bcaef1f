/*
 * Numeric input kinds: Integer is 0 and Float is 1.
 */
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
    public enum NumericTextType
    {
        Integer,
        Float,
    }
}
