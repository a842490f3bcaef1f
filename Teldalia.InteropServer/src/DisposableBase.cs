using System;

namespace Teldalia.InteropServer
{
    /// <summary>
    /// Base of objects that know whether they were disposed.
    /// </summary>
    public class DisposableBase : IDisposable
    {
        private bool disposed;

        public bool Disposed
        {
            get { return disposed; }
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
