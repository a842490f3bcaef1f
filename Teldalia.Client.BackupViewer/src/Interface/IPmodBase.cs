namespace Teldalia.Client.BackupViewer.Interface
{
    /// <summary>
    /// Marks the viewer's presentation models.
    /// </summary>
    public interface IPmodBase
    {
    }
}
