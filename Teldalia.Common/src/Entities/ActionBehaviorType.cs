/*
 * Numbers action behaviours consecutively from None (0) to ActionRemoteIPSControl (12). Name
 * lookups must spell ActoinSendSMS exactly as written.
 */
namespace Teldalia.Common.Entities
{
    public enum ActionBehaviorType
    {
        None = 0,
        ActionCamera = 1,
        ActionSendMessage = 2,
        ActionRecording = 3,
        ActionSendMail = 4,
        ActionBeep = 5,
        ActionEmergency = 6,
        ActionMacro = 7,
        ActionAlarm = 8,
        ActionSound = 9,
        ActionAssignAlarm = 10,
        ActoinSendSMS = 11,
        ActionRemoteIPSControl = 12
    }
}
