namespace Teldalia.Common.Protocols.Export
{
    /// <summary>
    /// Commands of the export file protocol. Commands up to MinNotification are control
    /// (maintenance) commands; the ones after it carry file data.
    /// </summary>
    public enum Command
    {
        Login = 1,
        KeepAlive,
        RequestFile,
        CancelTransferFile,
        MinNotification,
        TransferFile,
        TransferComplete
    }

    public enum CommandType
    {
        Request,
        Response
    }

    public delegate void TransmissionEventHandler(object sender, TransmissionEventArgs e);

    public delegate void TransmissionCompleteEventHandler(object sender, TransmissionCompleteEventArgs e);

    public delegate void FileSaveEventHandler(object sender, FileSaveEventArgs e);
}
