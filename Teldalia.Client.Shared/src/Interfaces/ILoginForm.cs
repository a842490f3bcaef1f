using System.Collections.Specialized;

using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ILoginForm
    {
        /// <summary>
        /// Returns the established BRANELORConnection; the last user, port and server are passed in from
        /// the previous session.
        /// </summary>
        BRANELORConnection LoginToBRANELOR(ClientApplicationType appType, StringCollection branelorServerList, string lastUser, int lastPort, string lastBranelorServer);
        /// <summary>
        /// Same as above plus allowReadOnlyMode.
        /// </summary>
        BRANELORConnection LoginToBRANELOR(ClientApplicationType appType, StringCollection branelorServerList, string lastUser, int lastPort, string lastBranelorServer, bool allowReadOnlyMode);
        global::System.Drawing.Icon Icon { get; set; }
        string Title { get; set; }
        string Password { get; }
    }
}
