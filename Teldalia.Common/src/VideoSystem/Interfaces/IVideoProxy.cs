namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// A video system reached through a proxy: takes commands and reports to one callback.
    /// </summary>
    public interface IVideoProxy : IVideoController
    {
        void RegisterCallback(IVideoCallback Callback);
    }
}
