namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// The run context of the map client window (PmodGISMap): its connection to the Media Control
    /// Server, and leaving the program or the session.
    /// </summary>
    public interface IGISMapContext
    {
        IMCSConnecter Connection { get; }

        void ExitApplication();

        void LogOff();
    }
}
