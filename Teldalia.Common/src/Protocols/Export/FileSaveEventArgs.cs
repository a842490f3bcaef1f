/*
 * Carries an integer request identifier, set once at construction and read-only afterwards, to
 * file save event handlers.
 */
using System;

namespace Teldalia.Common.Protocols.Export
{
    public class FileSaveEventArgs : EventArgs
    {
        private int id;
        public FileSaveEventArgs(int _id)
        {
            id = _id;
        }

        public int RequestID
        {
            get
            {
                return id;
            }
        }
    }
}
