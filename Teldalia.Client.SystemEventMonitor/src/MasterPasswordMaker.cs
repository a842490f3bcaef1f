using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// Stand-in of the device makers' master-password generator, which is not on this machine:
    /// IsAvailable is false, so the master-password command stays off and Start does nothing.
    /// </summary>
    public class MasterPasswordMaker
    {
        private readonly IMCSConnecter connection;

        public MasterPasswordMaker(IMCSConnecter connection)
        {
            this.connection = connection;
        }

        public static bool IsAvailable
        {
            get { return false; }
        }

        public void Start(Device networkDevice, MasterPasswordType passwordType)
        {
        }
    }
}
