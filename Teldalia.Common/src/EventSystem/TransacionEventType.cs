/*
 * Marks a transaction's begin as 0 and its completion as 1.
 */
namespace Teldalia.Common.EventSystem
{
    public enum TransacionEventType
    {
        TransactionBegin,
        TransactionComplete
    }
}
