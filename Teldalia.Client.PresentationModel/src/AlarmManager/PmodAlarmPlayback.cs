using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
    /// <summary>
    /// Model of the playback page of the new alarm manager.
    /// </summary>
    public class PmodAlarmPlayback : PmodAlarmPageBase
    {
        public PmodAlarmPlayback(PmodRemoteClient model, ClientModuleType clientType)
            : base(model, clientType)
        {
        }

        public override void Dispose()
        {
        }
    }
}
