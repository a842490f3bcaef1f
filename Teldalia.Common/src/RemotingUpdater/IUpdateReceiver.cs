namespace Teldalia.Common.RemotingUpdater
{
    /// <summary>
    /// Callback of an update client, kept with the client's user information.
    /// </summary>
    public interface IUpdateReceiver
    {
    }
}
