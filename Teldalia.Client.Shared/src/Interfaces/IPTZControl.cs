/*
 * Declares the pan-tilt-zoom command codes, the delegates that carry them, and the interface a PTZ
 * control exposes. Ordinary commands arrive through PTZCommandFired as a PTZCommand with a loose
 * argument array. Absolute moves use their own event, which carries integer pan, tilt, zoom and
 * focus positions.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// args is an object array, so the raiser and the handler must agree on its length and element
    /// types for each command.
    /// </summary>
    public delegate void PTZCommandHandler(PTZCommand command, object[] args);
    public delegate void PTZCommandAbsoluseMoveHandler(int panPos, int tiltPos, int zoomPos, int focusPos);
    public enum PTZCommand
    {
        Stop = 0x00,
        Move = 0x01,
        GotoPreset = 0x02,
        SetPreset = 0x03,
        RemovePreset = 0x04,
        ZoomIn = 0x05,
        ZoomOut = 0x06,
        FocusIn = 0x07,
        FocusOut = 0x08,
        StartPresetTour = 0x09,
        StartSwing = 0x0a,
        StartPatternTour = 0x0b,
        StartOtherTour = 0x0c,
        StartSoftwareTour = 0x0d,
        StopTour = 0x0e,
        AuxOn = 0x0f,
        AuxOff = 0x10,
        AutoFocus = 0x11,
        MenuOpen = 0x12,
        MenuClose = 0x13,
        MenuSelect = 0x14,
        Wiper = 0x15,
        Light = 0x16,
        IrisOpen = 0x17,
        IrisClose = 0x18,
        Lock = 0x19,
        AbsoluteMove = 0x1a,
        SetPosXY = 0x1b,
        SetAbsZoom = 0x1c,
        GetPosXY = 0x1d,
        StartObjectTracking = 0x1e,
        StopObjectTracking = 0x1f,
        ManualUnlock = 0x20,
        /// <summary>
        /// None is 0x21 rather than zero, so default(PTZCommand) is Stop.
        /// </summary>
        None = 0x21,
        PtzSpeed = 0x22
    };


    public interface IPTZControl
    {
        event PTZCommandHandler PTZCommandFired;
        event PTZCommandAbsoluseMoveHandler PTZCommandAbsoluteMoveFired;

        /// <summary>
        /// A settable integer interval; this interface does not fix its unit.
        /// </summary>
        int PTZCommandInterval { get; set; }
    }
}
