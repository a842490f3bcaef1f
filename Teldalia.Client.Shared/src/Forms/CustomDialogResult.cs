/*
 * Dialog outcomes: the usual button results plus LogOff and ReadOnly. None is 0 and is the
 * default.
 */
namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// Dialog 결과 값
    /// </summary>
    public enum CustomDialogResult
    {
        None,
        OK,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No,
        LogOff,
        ReadOnly
    }
}
