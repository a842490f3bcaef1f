using System;

namespace Teldalia.Common.Generic
{
    [Serializable]
    public class CircularQueue<T> where T : new()
    {
        protected enum DequeueType
        {
            Normal, Peek, Remove
        }

        T[] queue;
        /// <summary>
        /// headPos is the slot just before the oldest item, and tailPos is the slot of the newest
        /// item. The two are equal only when the queue is empty, and -1 is the starting point.
        /// </summary>
        int headPos = -1, tailPos = -1; // head position and tail position of the data

        object objLock = new Object();

        // Create a circular queue which can hold capacity number of items
        public CircularQueue(int capacity)
        {
            // One slot more than capacity, as headPos always takes a slot once it has moved.
            queue = new T[capacity + 1];
        }

        // Get the capacity of the queue
        public int Capacity
        {
            get
            {
                return queue.Length - 1;
            }
        }

        // Get the count of elements currently in the queue
        public int Count
        {
            get
            {
                lock (objLock)
                {
                    if (headPos == tailPos)
                        return 0;
                    else if (tailPos > headPos)
                        return tailPos - headPos;
                    else
                        return queue.Length - (headPos + 1) + tailPos + 1;
                }
            }
        }

        // Return, peek at or remove the oldest dequeueCount number of items depending on dequeueType
        protected T[] DequeueCore(int dequeueCount, DequeueType dequeueType)
        {
            T[] result = null;

            lock (objLock)
            {
                if (headPos == tailPos)
                    return result;

                // Asking for more than is stored returns only what is there.
                if (Count < dequeueCount)
                    dequeueCount = Count;

                if (dequeueType != DequeueType.Remove)
                    result = new T[dequeueCount];

                if (headPos < tailPos)
                {
                    if (dequeueType != DequeueType.Remove)
                        Array.Copy(queue, headPos + 1, result, 0, dequeueCount);

                    if (dequeueType != DequeueType.Peek)
                        headPos += dequeueCount;
                }
                else
                {
                    // This is the number of items from headPos+1 to the end of the array, which
                    // are read before wrapping to slot 0.
                    int rightameCount = queue.Length - (headPos + 1);

                    if (dequeueType != DequeueType.Remove)
                    {
                        if (rightameCount > 0)
                            Array.Copy(queue, headPos + 1, result, 0, Math.Min(rightameCount, dequeueCount));

                        if (dequeueCount > rightameCount)
                            Array.Copy(queue, 0, result, rightameCount, dequeueCount - rightameCount);
                    }

                    if (dequeueType != DequeueType.Peek)
                    {
                        if (dequeueCount > rightameCount)
                            headPos = dequeueCount - 1 - rightameCount;
                        else
                            headPos += dequeueCount;
                    }
                }
            }

            return result;
        }

        // Enqueue value
        public void Enqueue(T value)
        {
            // A single value goes through the array overload, so it uses the same lock and
            // capacity check.
            T[] temp = new T[1];
            temp[0] = value;
            Enqueue(temp, 0, 1);
        }

        // Enqueue an array of value starting from the specified index
        // If the array size exceeds the maximum capacity, throw exception
        public void Enqueue(T[] value, int index, int enqueueCount)
        {
            int rightameCount;

            lock (objLock)
            {
                // The queue throws rather than overwriting old items when there is no room.
                if (Count + enqueueCount > Capacity)
                    throw new Exception("Queue is full.");

                // The block fits without wrapping only if its last slot, tailPos + enqueueCount,
                // is still inside the array.
                if (tailPos + enqueueCount < queue.Length)
                {
                    Array.Copy(value, index, queue, tailPos + 1, enqueueCount);
                    tailPos += enqueueCount;
                }
                else
                {
                    rightameCount = (queue.Length - 1) - tailPos;

                    if (rightameCount > 0)
                        Array.Copy(value, index, queue, tailPos + 1, rightameCount);

                    if (enqueueCount > rightameCount)
                        Array.Copy(value, index + rightameCount, queue, 0, enqueueCount - rightameCount);

                    // Example with 5 slots, tail 3 and 3 enqueued: one item goes to slot 4 and
                    // two go to slots 0 and 1, so tail becomes 3 - 1 - 1 = 1.
                    tailPos = enqueueCount - 1 - rightameCount;
                }
            }
        }

        // Dequeue the oldest dequeueCount number of items and remove them from the queue
        public T[] Dequeue(int count)
        {
            return DequeueCore(count, DequeueType.Normal);
        }

        // Get all the elements in the queue without removing them
        public T[] Peek()
        {
            return DequeueCore(Count, DequeueType.Peek);
        }

        // Remove the oldest dequeueCount elements from the queue
        public void Remove(int count)
        {
            DequeueCore(count, DequeueType.Remove);
        }

        // Clear the queue
        public void Clear()
        {
            lock (objLock)
            {
                // Old slots are not cleared. They are simply overwritten by later enqueues.
                headPos = tailPos = -1;
            }
        }
    }
}
