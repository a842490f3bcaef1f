using System;

namespace Teldalia.Client.Shared.Controls.TimeLine
{
    /// <summary>
    /// Base of the time line's row events: the index of the row the event is about. It is fixed at
    /// construction.
    /// </summary>
    public class BaseTimeLineEventArgs : EventArgs
    {
        private int _rowIndex;

        public BaseTimeLineEventArgs(int rowIndex)
        {
            _rowIndex = rowIndex;
        }

        public int RowIndex
        {
            get { return _rowIndex; }
        }
    }
}
