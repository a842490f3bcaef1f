using System;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// By default, protocols are created based on LoggingLevel and no ProtocolFilter is used.
    /// This class can be used in combination with the BeforeCreateProtocol event
    /// to override these default settings.
    /// </summary>
    public class BeforeCreateProtocolEventArgs : EventArgs
    {
        IProtocol newProtocol;
        public BeforeCreateProtocolEventArgs() { }

        /// <summary>
        /// Get or set the new protocol that is being created
        /// </summary>
        public IProtocol NewProtocol
        {
            get { return newProtocol; }
            set { newProtocol = value; }
        }
    }
}
