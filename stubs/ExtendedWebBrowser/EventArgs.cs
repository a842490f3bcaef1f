// Stand-in for the event arguments of the extended web browser control (an Internet Explorer
// host with HTML DOM events) that the maps were written against; the browser itself is a
// renderer that is not here (the map controllers host System.Windows.Forms.WebBrowser). Only the
// types the code names, with the members it reads.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.WebBrowser
{
    public class AsynchDownloadRequestEventArgs : EventArgs { }
    public class CustomDownloadRequestEventArgs : EventArgs { }
    public class SynchDownloadRequestEventArgs : EventArgs { }
    public class ProtocolHandlerBeginTransactionEventArgs : EventArgs { }
    public class ProtocolHandlerDataFullyAvailableEventArgs : EventArgs { }
    public class ProtocolHandlerDataFullyReadEventArgs : EventArgs { }
    public class ProtocolHandlerOnResponseEventArgs : EventArgs { }
    public class ProtocolHandlerOperationFailedEventArgs : EventArgs { }
}

namespace Teldalia.Client.Shared.Controls.WebBrowser.Events
{
    /// <summary>
    /// A mouse event of the HTML document, at a point of the browser's client area.
    /// </summary>
    public class HTMLMouseEventArgs : EventArgs
    {
        public HTMLMouseEventArgs(int clientX, int clientY)
        {
            ClientX = clientX;
            ClientY = clientY;
        }

        public int ClientX { get; private set; }
        public int ClientY { get; private set; }
        public Point ClientPoint { get { return new Point(ClientX, ClientY); } }
    }

    public class WBKeyDownEventArgs : EventArgs
    {
        public WBKeyDownEventArgs(Keys keycode)
        {
            this.keycode = keycode;
        }

        public Keys keycode;
    }

    public class WBDropEventArgs : EventArgs { }
    public class DocumentCompleteEventArgs : EventArgs { }
    public class ScriptErrorEventArgs : EventArgs { }
}
