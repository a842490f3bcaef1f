/*
 * Defines the buttons a page can show as bit flags, named sets of those buttons, and the delegate
 * that reports a button event. A set's value is its buttons' bits ORed together, so a bitwise AND
 * with one PageButton tells whether the set includes that button.
 */
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Pages
{
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);

    /// <summary>
    /// One bit per button, so combinations fit in one int.
    /// </summary>
    public enum PageButton
    {
        OK = 0x0001,
        Yes = 0x0002,
        No = 0x0004,
        Abort = 0x0008,
        Retry = 0x0010,
        Cancel = 0x0020,
        Apply = 0x0040,
        Reconnect = 0x0080,
        ReadOnly = 0x0100,
        LogOff = 0x0200,
        /// <summary>
        /// The flags use 0x0001 to 0x0400, eleven bits in all, so a new button needs the next free
        /// bit, 0x0800, or it would overlap an existing one.
        /// </summary>
        Ignore = 0x0400,
    }

    /// <summary>
    /// Each value ORs its buttons, for example YesNoCancel = 0x0002 | 0x0004 | 0x0020 = 0x0026.
    /// </summary>
    public enum PageButtonsType
    {
        /// <summary>
        /// For example, RetryCancel is 0x0010 | 0x0020 = 0x0030, and 0x0030 &amp; 0x0020 is
        /// nonzero, so the set includes Cancel.
        /// </summary>
        RetryCancel = PageButton.Retry | PageButton.Cancel,
        OK = PageButton.OK,
        OKCancel = PageButton.OK | PageButton.Cancel,
        CancelApply = PageButton.Cancel | PageButton.Apply,
        OKCancelApply = PageButton.OK | PageButton.Cancel | PageButton.Apply,
        LogOff = PageButton.LogOff,
        ReconnectLogOff = PageButton.Reconnect | PageButton.LogOff,
        ReadOnlyLogOff = PageButton.ReadOnly | PageButton.LogOff,
        AbortRetryIgnore = PageButton.Abort | PageButton.Retry | PageButton.Ignore,
        YesNoCancel = PageButton.Yes | PageButton.No | PageButton.Cancel,
        YesNo = PageButton.Yes | PageButton.No,
        Cancel = PageButton.Cancel,
        Apply = PageButton.Apply,
    }
}
