using System.Threading;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// Signals of a transporter's worker threads. EventArray holds the new-item signal at 0 and the
    /// exit signal at 1, so a WaitAny that returns 1 ends a worker.
    /// </summary>
    public class SyncEvents
    {
        private ManualResetEvent newItemEvent = new ManualResetEvent(false);
        private ManualResetEvent exitThreadEvent = new ManualResetEvent(false);
        private AutoResetEvent pauseEvent = new AutoResetEvent(false);
        private WaitHandle[] eventArray;

        public SyncEvents()
        {
            eventArray = new WaitHandle[] { newItemEvent, exitThreadEvent };
        }

        public ManualResetEvent NewItemEvent
        {
            get { return newItemEvent; }
        }

        public ManualResetEvent ExitThreadEvent
        {
            get { return exitThreadEvent; }
        }

        public AutoResetEvent PauseEvent
        {
            get { return pauseEvent; }
        }

        public WaitHandle[] EventArray
        {
            get { return eventArray; }
        }
    }
}
