/*
 * Runs async test bodies on one thread. Run installs this context while the body starts, so its
 * awaits capture it. PumpUntil then runs the queued continuations on the calling thread until the
 * task completes. Post only counts and queues callbacks.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace MiniWebShop.Tests
{
    /// <summary>
    /// Single-thread context for tests: posted callbacks queue up and run on the test thread while it pumps.
    /// </summary>
    internal sealed class TestSynchronizationContext : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _Queue = new();

        public int PostCount;

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Increment(ref PostCount);
            _Queue.Add((d, state));
        }

        /// <summary>
        /// Returning this instance keeps every copy feeding the same queue.
        /// </summary>
        public override SynchronizationContext CreateCopy() => this;

        public void PumpUntil(Func<bool> condition)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                var end = DateTime.UtcNow.AddSeconds(10);
                while (!condition())
                {
                    // The 20 ms wait lets the loop recheck the condition and deadline even when
                    // nothing is posted.
                    if (_Queue.TryTake(out var item, 20)) item.Callback(item.State);
                    // The deadline is checked after each step, so a body that never finishes fails
                    // after about ten seconds.
                    if (DateTime.UtcNow > end) throw new TimeoutException();
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        public static void Run(Func<TestSynchronizationContext, Task> body)
        {
            var context = new TestSynchronizationContext();
            var previous = Current;
            SetSynchronizationContext(context);
            Task task;
            try { task = body(context); }
            finally { SetSynchronizationContext(previous); }
            context.PumpUntil(() => task.IsCompleted);
            // Rethrows the body's exception on the test thread.
            task.GetAwaiter().GetResult();
        }
    }
}
