/*
 * Lets a form hide and later show its undocked toolbars.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    public interface IFullScreenable
    {
        void HideUndockedToolbars();
        void ShowUndockedToolbars();
    }
}
