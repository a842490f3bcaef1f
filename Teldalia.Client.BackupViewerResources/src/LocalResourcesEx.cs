namespace Teldalia.Client.BackupViewerResources
{
    /// <summary>
    /// What the Backup Viewer's own LocalResources derives from.
    /// </summary>
    public class LocalResourcesEx : LocalResources
    {
    }
}
