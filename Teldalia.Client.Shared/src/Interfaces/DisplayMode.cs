namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// LiveView의 화면 표시 모드이다.
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// Simple is 0 and therefore the default display mode.
        /// </summary>
        Simple,
        Normal
    }
}
