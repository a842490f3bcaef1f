/*
 * Two waiting-form styles, Progress and Circle. Progress is 0 and is the default.
 */
namespace Teldalia.Client.Shared.Forms
{
    public enum WaitingFormStyle
    {
        Progress,
        Circle
    }
}
