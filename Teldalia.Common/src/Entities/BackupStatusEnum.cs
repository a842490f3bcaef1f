/*
 * Backup progress, from NotStarted (0, the default) through Failed (3).
 */
namespace Teldalia.Common.Entities
{
    public enum BackupStatusEnum
    {
        NotStarted = 0,
        InProgress = 1,
        Success = 2,
        Failed = 3
    }
}
