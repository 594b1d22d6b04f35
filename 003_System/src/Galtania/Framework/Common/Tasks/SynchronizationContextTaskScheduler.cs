/*
 * Runs tasks by posting them to a given SynchronizationContext, e.g. so that ObservableTask raises
 * its change events on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Galtania.Framework.Common.Tasks
{
    public sealed class SynchronizationContextTaskScheduler : TaskScheduler
    {
        private readonly SynchronizationContext _SynchronizationContext;

        public SynchronizationContextTaskScheduler(SynchronizationContext synchronizationContext)
        {
            if (synchronizationContext == null)
            {
                throw new ArgumentNullException(nameof(synchronizationContext), "The parameter must not be null.");
            }

            _SynchronizationContext = synchronizationContext;
        }

        protected override void QueueTask(Task task)
        {
            _SynchronizationContext.Post(state => TryExecuteTask((Task)state), task);
        }

        /// <summary>
        /// Inline only when already running on the context.
        /// </summary>
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            return SynchronizationContext.Current == _SynchronizationContext && TryExecuteTask(task);
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            return Array.Empty<Task>();
        }
    }
}
