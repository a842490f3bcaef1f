/*
 * Lists the tile actions a key can map to, with Unknown as the zero default.
 */
namespace Teldalia.Client.Shared.KeyMaps
{
    public enum TileKeyCommands
    {
        Unknown,
        SelectPrevious,
        SelectNext,
        SwitchViewMode,
        PauseStream,
        ResumeStream,
        Unassign,
    }
}
