using System;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.EventSystem;

namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Backup access is a subsystem like the others, so it is initialized, notified and
    /// uninitialized through the base contract.
    /// </summary>
    public interface ISSBackupSubSystem : ISSBaseSubSystem
    {        
        /// <summary>
        /// Takes a single client identifier per call, so several clients need one call each.
        /// </summary>
        void AddAllowedClientGuid(Guid guid);       
    }
}
