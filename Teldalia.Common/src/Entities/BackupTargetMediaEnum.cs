/*
 * Backup target media kinds numbered 0–3, with CDRom as the default.
 */
namespace Teldalia.Common.Entities
{
    public enum BackupTargetMediaEnum
    {
        CDRom = 0,
        Fixed = 1,
        Network = 2,
        Removable = 3
    }
}
