/*
 * Carries an InteropClient message type and an untyped parameter as event data; both are set once
 * by the constructor and only exposed read-only afterwards.
 */
using System;

namespace Teldalia.Common.UnmanagedLibraries
{
    public class InteropEventArgs : EventArgs
    {
        InteropClient.InteropMessageType message;
        object messageParam;

        public InteropEventArgs(InteropClient.InteropMessageType type, Object param)
        {
            message = type;
            messageParam = param;
        }

        public InteropClient.InteropMessageType Message { get { return message; } }
        public Object Param { get { return messageParam; } }
    }
}
