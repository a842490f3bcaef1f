/*
 * Action codes are grouped in hundreds: 101–111, 201–204, 301–302 and 401–414. Their hundreds
 * digit matches ActionGroupEnum's Camera, Recording, Relay and System values. No member is 0, so
 * default(ActionTypeEnum) names no action.
 */
namespace Teldalia.Common.Entities
{
    public enum ActionTypeEnum
    {
        /// <summary>
        /// Every value is explicit, so the gaps between blocks stay fixed when members are added.
        /// </summary>
        PTZGotoPreset = 101,
        PTZStartTour = 102,
        PTZStopTour = 103,
        PTZLightOn = 104,
        PTZLightOff = 105,
        PTZWiperOn = 106,
        PTZWiperOff = 107,
        PTZAuxOn = 108,
        PTZAuxOff = 109,
        RemoteIPSControl = 110,
        DoAutoScan = 111,
        StartRecording = 201,
        StopRecording = 202,
        StartInstantRecording = 203,
        StopInstantRecording = 204,
        RelayOn = 301,
        RelayOff = 302,
        TriggerAlarm = 401,
        TriggerMacro = 402,
        SendMessage = 403,
        SendMail = 404,
        SendAlarmMail = 405,
        RestartServer = 406,
        RestartService = 407,
        PlaySoundtoDevice = 408,
        PlaySoundtoServer = 409,
        PlaySoundtoUser = 410,
        AssignAlarm = 411,
        SendSMS = 412,
        ForwardXmlEventAction = 413,
        HandshakeAndCompressionCapture = 414
    }
}
