using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// Video service of the media control server (BRANELORVideoService.rem): routes the video
    /// commands of clients to the storage servers and their callbacks back.
    /// </summary>
    public interface IMCSVideoService : IVideoService, IWatchableService
    {
    }
}
