using System;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// A managed buffer pinned for native code: IntPtr is the address of its first byte for as
    /// long as this object lives.
    /// </summary>
    public class InteropBuffer
    {
        private GCHandle handle;

        public InteropBuffer(byte[] buffer)
        {
            handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
        }

        ~InteropBuffer()
        {
            if (handle.IsAllocated) handle.Free();
        }

        public IntPtr IntPtr
        {
            get { return handle.AddrOfPinnedObject(); }
        }
    }
}
