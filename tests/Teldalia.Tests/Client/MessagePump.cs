using System;
using System.Threading;
using System.Windows.Forms;

namespace Teldalia.Tests.Client
{
    // The UI thread's messages handled for a while, as a program's message loop would.
    internal static class MessagePump
    {
        public static void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
