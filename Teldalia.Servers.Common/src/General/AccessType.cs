/*
 * Names three kinds of change: create (0), modify and delete.
 */
namespace Teldalia.Servers.Common.General
{
    public enum AccessType
    {
        Create = 0,
        Modify,
        Delete,
    }
}
