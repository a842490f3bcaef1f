namespace Teldalia.Client.Shared.KeyMaps
{
    /// <summary>
    /// Window messages the key maps take.
    /// </summary>
    public enum SMsg
    {
        WM_KEYDOWN = 0x0100,
    }
}
