using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;

namespace Teldalia.Servers.Common.Interfaces
{
    /// <summary>
    /// Adds the BRANELOR server's own record and its SMTP settings to the remote data service.
    /// </summary>
    public interface IBranelorDataService : IRemoteDataService
    {
        Server BranelorServerRecord { get; }
        SmtpInfo SmtpSettings { get; }
    }
}
