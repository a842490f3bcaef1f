namespace Teldalia.Client.BackupViewer
{
    public enum ExportType
    {
        etAvi,
        etExe
    }
}
