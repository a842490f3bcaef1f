/*
 * Kinds of ribbon changes: Add, Remove or Update.
 */
namespace Teldalia.Client.Shared.Generic
{
    public enum RibbonChangeType
    {
        Add,
        Remove,
        Update
    }
}
