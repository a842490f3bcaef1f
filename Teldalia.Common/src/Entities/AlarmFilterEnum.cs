/*
 * Each filter is a distinct power of two from 1 to 128, so several can be OR-ed into one value.
 * None is 0.
 */
namespace Teldalia.Common.Entities
{
    public enum AlarmFilterEnum
    {
        None = 0,
        AreaIntrusion = 1,
        WrongDirection = 2,
        MissingLeft = 4,
        Loitering = 8,
        VirtualFence = 16,
        FlowCounter = 32,
        Sabotage = 64,
        FaceDetection = 128
    }
}
