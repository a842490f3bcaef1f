/*
 * Bounds and default for a manual record period: 2 to 1440, default 2.
 */
namespace Teldalia.Common.Actions
{
    public enum ManualRecordPeriod
    {
        Min = 2,
        Max = 1440,
        Default = 2
    }
}
