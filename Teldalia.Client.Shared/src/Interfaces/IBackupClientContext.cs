namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// The run context of the backup client: the connection to the Media Control Server that its
    /// model (PmodBackupClient) reads its data through.
    /// </summary>
    public interface IBackupClientContext
    {
        IMCSConnecter Connection { get; }
    }
}
