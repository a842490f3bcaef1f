/*
 * Passes a row index and a threshold offset, both fixed at construction and read-only afterwards.
 */
namespace Teldalia.Client.Shared.Controls.TimeLine
{
    public class ThresholdChangeEventArgs : BaseTimeLineEventArgs
    {
        private int _offset;

        public ThresholdChangeEventArgs(int rowIndex,int offset)
            : base(rowIndex)
        {
            _offset = offset;
        }

        public int ThresholdOffset
        {
            get { return _offset; }
        }
    }
}
