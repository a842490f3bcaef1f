namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Custom leaves the text placement to the button itself.
    /// </summary>
    public enum TeldaliaButtonTextStyle
    {
        None,
        Left,
        Center,
        Right,
        Top,
        Bottom,
        Custom
    }

    public enum TeldaliaButtonTypeEnum
    {
        Button,
        Check,
        DropDown,
    }
}
