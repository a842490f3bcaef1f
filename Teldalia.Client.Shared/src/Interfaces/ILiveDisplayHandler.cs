namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// The display calls of live video.
    /// </summary>
    public interface ILiveDisplayHandler : IDisplayHandler
    {
    }
}
