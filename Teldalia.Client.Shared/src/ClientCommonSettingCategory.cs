namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Enumerates categories of client common settings.
    /// </summary>
    public enum ClientCommonSettingCategory
    {
        /// <summary>
        /// Zero, so an unset field reads as Undefined.
        /// </summary>
        Undefined = 0,
        General = 1,
    }
}
