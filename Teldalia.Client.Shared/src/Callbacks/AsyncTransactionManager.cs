/*
 * Defines the transaction phases Started (0), Running and Ended, and the callback that receives a
 * phase with its parameter.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Callbacks
{
    public enum AsyncTransactionStatus
    {
        Started = 0,
        Running,
        Ended
    }

    public delegate void AsyncTransactionStatusCallBack(AsyncTransactionStatus status, AsyncTransactionStatusParam param);
}
