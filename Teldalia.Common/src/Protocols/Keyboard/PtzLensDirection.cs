namespace Teldalia.Common.Protocols.Keyboard
{
    /// <summary>The direction carried by a KeyboardPtzCommand.PtzZoom command.</summary>
    public enum ZoomDirection
    {
        Zoom_In,
        Zoom_Out
    }

    /// <summary>The direction carried by a KeyboardPtzCommand.PtzFocus command.</summary>
    public enum FocusDirection
    {
        Focus_Near,
        Focus_Far
    }
}
