/*
 * Declares a tree-list viewer that shows one SystemViewerMode at a time. It raises ViewModeChanged
 * with the new mode and refreshes its data either for the current mode or for a mode passed in.
 */
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// AllServiceCodeLayoutView is first, so it is the zero default.
    /// </summary>
    public enum ServiceCodeViewMode
    {
        AllServiceCodeLayoutView,
        ServiceCodeLayoutView,
        UserViewLayoutView
    }

    public enum SystemViewerMode
    {
        SystemView,
        CustomGroupView,
        SystemSiteView,
        ServiceTree,
        AllServiceTree
    }

    /// <summary>
    /// The viewer is passed as a plain object, so handlers must cast it to use it.
    /// </summary>
    public delegate void ViewModeChangedHandler(object viewer, SystemViewerMode newViewMode);

    public interface ISystemViewer : ITreeList
    {
        event ViewModeChangedHandler ViewModeChanged;

        SystemViewerMode ViewMode { get; set; }

        void RefreshDataSource();
        void RefreshDataSource(SystemViewerMode viewMode);
    }
}
