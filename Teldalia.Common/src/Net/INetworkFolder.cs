namespace Teldalia.Common.Net
{
    /// <summary>
    /// Opens a session to a network folder (a connection with its login).
    /// </summary>
    public interface INetworkFolder
    {
        int OpenSession(string path, string id, string password);
    }
}
