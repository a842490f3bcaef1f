namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// Backed by int with fixed values 0 to 2, because it is marshalled inside NOTIFYITEM.
    /// </summary>
    public enum NOTIFYITEM_PREFERENCE : int
    {
        /// <summary>
        /// Show the icon only when the executable is in the foreground.
        /// </summary>
        PREFERENCE_SHOW_WHEN_ACTIVE = 0,

        /// <summary>
        /// Never show the icon.
        /// </summary>
        PREFERENCE_SHOW_NEVER = 1,

        /// <summary>
        /// Always show the icon.
        /// </summary>
        PREFERENCE_SHOW_ALWAYS = 2,
    }
}
