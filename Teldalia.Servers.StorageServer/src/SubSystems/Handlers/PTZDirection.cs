using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.DataObjects;
using CM=Teldalia.Servers.Common;


namespace Teldalia.Servers.StorageServer.SubSystems.Handlers
{
    /// <summary>
    /// LEFT is pinned to 0 and the rest follow in order, so reordering changes their values.
    /// </summary>
    public enum PTZDirection
    {
        LEFT = 0,
        RIGHT,
        UP,
        DOWN
    }
}
