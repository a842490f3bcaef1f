/*
 * Device types numbered 1–24 without gaps. No member is 0, so default(DeviceTypeEnum) names no
 * type. ManaulIPPhone keeps its spelling for name lookups.
 */
namespace Teldalia.Common.Entities
{
    public enum DeviceTypeEnum
    {
        Camera = 1,
        CameraWithPTZ = 2,
        Encoder = 3,
        DVR = 4,
        Sensor = 5,
        Relay = 6,
        DomeCamera = 7,
        DomeCameraWithPTZ = 8,
        AudioIn = 9,
        AudioOut = 10,
        AVR = 11,
        TrackingGroup = 12,
        DigitalBoard = 13,
        MovableDevice = 14,
        EDevice = 15,
        VirtualDevice = 16,
        ManaulIPPhone = 17,
        MultiSensorCamera = 18,
        CameraService = 19,
        MultiSensorCameraService = 20,
        UnknownOnvif = 21,
        Metadata = 22,
        Transcoder = 23,
        DTU = 24
    }
}
