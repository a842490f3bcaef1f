/*
 * Pairs a presentation model with a client module and builds a permission-denied text from the
 * module's type.
 */
using Teldalia.Client.PresentationModel;
using Teldalia.Client.RemoteClient.Properties;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.RemoteClient.HelperClasses
{
    public class ChangePermissionData
    {
        /// <summary>
        /// Both values are stored as given, without null checks. Message dereferences ClientModule,
        /// so a null module throws when Message is read.
        /// </summary>
        public ChangePermissionData(PmodRemoteClient pmodRemoteClient, IClientModule clientModule)
        {
            PmodRemoteClient = pmodRemoteClient;
            ClientModule = clientModule;
        }

        public bool IsDeny
        {
            get { return true; }
        }

        public string Message
        {
            get
            {
                // Alarm manager and alarm details share one text. Any module type not listed here
                // falls through to an empty string.
                switch (ClientModule.ClientModuleType)
                {
                    case ClientModuleType.AlarmManager:
                    case ClientModuleType.AlarmDetails:
                        return "Now AlarmManager permission deny";
                    case ClientModuleType.Search:
                        return "Now Search permission deny";
                    case ClientModuleType.Maps:
                        return "Now Maps permission deny";
                }

                return string.Empty;
            }
        }

        public PmodRemoteClient PmodRemoteClient { get; set; }

        public IClientModule ClientModule { get; set; }
    }
}
