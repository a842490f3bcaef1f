namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// The display calls of recorded video.
    /// </summary>
    public interface ISearchDisplayHandler : IDisplayHandler
    {
    }
}
