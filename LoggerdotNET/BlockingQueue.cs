/*
 * Passes items between threads in FIFO order: a semaphore counts queued items so Dequeue blocks
 * until one exists, and a lock on the inner queue serializes access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace LoggerdotNET
{
    public class BlockingQueue<T>
    {
        private Queue<T> _queue;

        private Semaphore _queueSemaphore = new Semaphore(0, int.MaxValue);

        public BlockingQueue(int count)
        {
            _queue = new Queue<T>(count);
        }

        public int Count { get => _queue.Count(); }

        public void Enqueue(T item)
        {
            lock (_queue)
            {
                _queue.Enqueue(item);
            }
            // Released only after the item is added, so a woken consumer finds it.
            _queueSemaphore.Release();
        }

        public T Dequeue()
        {
            // Each Enqueue releases one count, so passing here means an item is waiting.
            _queueSemaphore.WaitOne();
            lock (_queue)
            {
                return _queue.Dequeue();
            }
        }
    }
}
