namespace Teldalia.Common
{
    /// <summary>
    /// First values of the software identity columns: rows the product ships stay below them,
    /// rows users add get keys from them on.
    /// </summary>
    public static class SoftwareIdentities
    {
        public const int AlarmCategoryID = 100000;
    }
}
