/*
 * Contract for pages that release their loaded data on request.
 */
namespace Teldalia.Client.ConfigManager {
    public interface IUnloadable {
        void UnloadData();
    }
}
