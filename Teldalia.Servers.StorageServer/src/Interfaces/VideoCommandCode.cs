namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Device service commands that the Storage Server carries out itself; the numbers are the
    /// device service command IDs that clients send.
    /// </summary>
    public enum VideoCommandCode
    {
        RestartSrouce = 208,
        ControlOutput = 401,
        ControlPTZ = 402
    }
}
