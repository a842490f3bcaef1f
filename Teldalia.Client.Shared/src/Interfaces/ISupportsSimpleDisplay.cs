/*
 * Declares one method that switches the implementer to a given DisplayMode.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    public interface ISupportsSimpleDisplay
    {
        void SetDisplayMode(DisplayMode mode);
    }
}
