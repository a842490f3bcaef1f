namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Enumerates categories of application settings.
    /// </summary>
    public enum ApplicationSettingCategory
    {
        /// <summary>
        /// Zero, so an unset field reads as Undefined.
        /// </summary>
        Undefined = 0,
        Login = 1,
    }
}
