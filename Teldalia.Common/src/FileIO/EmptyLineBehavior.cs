/*
 * Four choices for what an empty line in file input means.
 */
namespace Teldalia.Common.FileIO
{
    public enum EmptyLineBehavior
    {
        NoColumns,
        EmptyColumn,
        Ignore,
        EndOfFile
    }
}
