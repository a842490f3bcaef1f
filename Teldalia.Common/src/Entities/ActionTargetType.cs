/*
 * Kinds of action target numbered 0–7, with None at 0 as the default.
 */
namespace Teldalia.Common.Entities
{
    public enum ActionTargetType
    {
        None = 0,
        Device = 1,
        User = 2,
        Role = 3,
        Server = 4,
        MessageSendGroup = 5,
        EmergencyGroup = 6,
        EmergencyAgent = 7
    }
}
