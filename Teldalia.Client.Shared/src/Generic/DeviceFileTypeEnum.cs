namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// Backed by uint with every value fixed explicitly, so the numbers stay stable as 32-bit
    /// unsigned values.
    /// </summary>
    public enum DeviceFileTypeEnum:uint
    {
        Unknown = 0,         // (0)	 Unknown file type
        Backup = 1,          // (1)	 Defult File Type 
        BackupViewer = 2,    // (2)	 BackupViewer Service에서 가능하도록 변환된 화일
        ClipBackup = 3,      // (3)	 백업화일에서 Clip 화일을 추출할 경우
        Setup = 4,           // (4)	 SetupConfiguration화일이다.
    }
}
