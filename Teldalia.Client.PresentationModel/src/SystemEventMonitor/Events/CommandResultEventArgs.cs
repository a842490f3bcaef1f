/*
 * Event data carrying one boolean result, fixed at construction and read-only afterwards.
 */
using System;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor.Events
{
    public class CommandResultEventArgs:EventArgs
    {
        private bool _result;

        public CommandResultEventArgs(bool result)
        {
            _result = result;
        }

        public bool Result { get { return _result; } }
    }
}
