/*
 * Lists the PTZ actions a key can map to: moves in eight directions, zoom, focus and iris, speed
 * steps, slow moves, stop, autofocus, tour start and ten preset moves.
 */
namespace Teldalia.Client.Shared.KeyMaps
{
    public enum PTZKeyCommands
    {
        /// <summary>
        /// Unknown is first, so it is the zero default.
        /// </summary>
        Unknown,
        MoveUp,
        MoveUpRight,
        MoveRight,
        MoveDownRight,
        MoveDown,
        MoveDownLeft,
        MoveLeft,
        MoveUpLeft,
        ZoomIn,
        ZoomOut,
        FocusIn,
        FocusOut,
        IrisOpen,
        IrisClose,
        SpeedUp,
        SpeedDown,
        SlowMoveUp,
        SlowMoveRight,
        SlowMoveDown,
        SlowMoveLeft,
        SlowZoomIn,
        SlowZoomOut,
        PTZStop,
        PTZAutoFocus,
        TourStart,
        PresetMove1,
        PresetMove2,
        PresetMove3,
        PresetMove4,
        PresetMove5,
        PresetMove6,
        PresetMove7,
        PresetMove8,
        PresetMove9,
        PresetMove10,
    }
}
