namespace Teldalia.Client.BackupViewer.Interface
{
    /// <summary>
    /// What the command line opened: the backup file, its password, where its data starts and its
    /// channel table.
    /// </summary>
    public interface ICmdParam
    {
        string Password { get; }
        string DataFilePath { get; }
        int DataStartPosition { get; }
        ChannelMapTable ChannelMapTable { get; }
    }
}
