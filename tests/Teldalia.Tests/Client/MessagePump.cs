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
            PumpUntil(() => false, milliseconds);
        }

        // Until the condition holds or the time is up; whether it holds.
        public static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }
    }
}
