using System;
using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Bounded queue with no repeats: adding past Size drops the oldest items first.
    /// </summary>
    public sealed class BoundedUniqueQueue<T> : System.Collections.Generic.Queue<T>
    {
        public BoundedUniqueQueue(int size)
        {
            this.Size = size;
        }

        int size;
        public int Size
        {
            get { return this.size; }
            private set { this.size = value; }
        }

        /// <summary>
        /// Enqueue some Item value to the Queue
        /// </summary>
        /// <param name="value">Item value to Enqueue</param>
        public void Enq(T value)
        {

            //no dupes permitted
            foreach (var i in this as System.Collections.Generic.Queue<T>)
                if (i.Equals(value)) return;

            // The repeat check and this enqueue happen outside the lock, so only the trimming
            // below is guarded.
            base.Enqueue(value);

            lock (this)
            {
                while (this.Count > this.Size) this.Dequeue();
            }
        }

    }

}
