namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// One parameter of a DeviceFile (nothing reads its contents yet).
    /// </summary>
    [System.Serializable]
    public class DeviceFileParameter
    {
    }
}
