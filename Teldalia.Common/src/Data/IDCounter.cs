namespace Teldalia.Common.Data
{
    /// <summary>
    /// Thread-safe increasing ID source. GetNewID increments before returning, so the first ID is
    /// initialCount + 1; the default constructor starts IDs at 2. No overflow check is made.
    /// </summary>
    public class IDCounter
    {
        private volatile int _counter;
        private object objLock;

        public IDCounter() : this(1)
        {
        }

        public IDCounter(int initialCount)
        {
            this.objLock = new object();
            this._counter = 1;
            this._counter = initialCount;
        }

        public int GetNewID()
        {
            int newID = 0;
            lock (this.objLock)
            {
                this._counter++;
                newID = this._counter;
            }
            return newID;
        }
    }
}
