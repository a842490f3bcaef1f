/*
 * Declares the PTZAbsoluteMove event, its handler delegate, and OnPTZAbsoluteMove to raise it.
 */
namespace Teldalia.Servers.Common.Interfaces
{
    public delegate void PTZAbsoluteMoveEventHandler(object sender, PTZAbsoluteMoveEventArgs e);

    public interface IPTZAbsoluteMoveReceiver
    {
        event PTZAbsoluteMoveEventHandler PTZAbsoluteMove;

        void OnPTZAbsoluteMove(PTZAbsoluteMoveEventArgs e);
    }
}
