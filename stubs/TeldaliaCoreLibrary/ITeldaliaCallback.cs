// Stands in for TeldaliaCoreLibrary's ITeldaliaCallback (COM engine): what the engine calls back.
namespace TeldaliaCoreLibrary
{
    public interface ITeldaliaCallback
    {
        void OnAsyncResult(int ContextID, TeldaliaParameters ResultParameters);
        void OnFiredEvent(int ServiceID, int EventID, TeldaliaParameters InputParameters, TeldaliaParameters OutputParameters);
        void OnStream(int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, int StreamData, int PlayCommand);
    }
}
