namespace Teldalia.Common.NetworkTask
{
    /// <summary>
    /// A network protocol message sent from a server; a command context keeps the one it was sent
    /// with.
    /// </summary>
    [System.Serializable]
    public class NetworkProtocol
    {
    }
}
