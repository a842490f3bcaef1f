using System;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void StorageConfigurationEventHandler(object sender, StorageConfigurationEventArgs e);

    /// <summary>
    /// A storage server's answer to a request for its disk or network folder information, matched
    /// to the request by ContextID.
    /// </summary>
    public class StorageConfigurationEventArgs : EventArgs
    {
        private CommandContext _context;
        private StorageInformations _storageInformations;

        public StorageConfigurationEventArgs(CommandContext context, StorageInformations storageInformations)
        {
            _context = context;
            _storageInformations = storageInformations;
        }

        public int ContextID { get { return _context.ContextID; } }

        public bool IsSuccess { get { return _context.State == CommandContext.ContextState.Success; } }

        /// <summary>
        /// Empty when the request failed.
        /// </summary>
        public StorageInformations StorageInformations { get { return _storageInformations; } }
    }
}
