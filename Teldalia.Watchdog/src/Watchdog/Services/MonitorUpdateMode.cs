/*
 * Declares two monitor update modes, Local and Gateway, with the values 0 and 1.
 */
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Watchdog.Services
{
    public enum MonitorUpdateMode
    {
        Local,
        Gateway
    }
}
