/*
 * Backup kinds, from Manual (0, the default) through Auto (3).
 */
namespace Teldalia.Common.Entities
{
    public enum BackupTypeEnum
    {
        Manual = 0,
        Reservation = 1,
        Schedule = 2,
        Auto = 3
    }
}
