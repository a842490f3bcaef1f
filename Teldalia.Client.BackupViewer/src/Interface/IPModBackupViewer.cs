namespace Teldalia.Client.BackupViewer.Interface
{
    /// <summary>
    /// Marks the viewer's main presentation model.
    /// </summary>
    public interface IPModBackupViewer
    {
    }
}
