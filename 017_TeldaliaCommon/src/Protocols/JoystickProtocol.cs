namespace Teldalia.Common.Protocols
{
    /// <summary>
    /// Serial joystick protocols a client can read; any other protocol setting is a KSI keyboard.
    /// </summary>
    public static class JoystickProtocol
    {
        public enum JoystickProtocolType
        {
            Pelco_D,
            Pelco_P
        }
    }
}
