/*
 * Wraps a Task<TResult> so bound screens can read its state and are told when it finishes. The
 * constructors pick a scheduler. The main constructor registers one continuation that raises
 * PropertyChanged on that scheduler: first for IsCompleted, then for the properties that match how
 * the task ended. The getters read the task's live status on every call and return defaults rather
 * than blocking or throwing while it runs.
 */
namespace Galtania.Framework.Common.Tasks
{
    public sealed class ObservableTask<TResult> : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Uses the caller's synchronization context when there is one, so the change events are
        /// posted to it; with none, null is passed and the main constructor falls back to
        /// TaskScheduler.Current.
        /// </summary>
        public ObservableTask(System.Threading.Tasks.Task<TResult> task)
            : this(task, System.Threading.SynchronizationContext.Current != null ?
                System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext() : null)
        { }

        /// <summary>
        /// A null context gives a null scheduler, which leads to the same fallback as the first
        /// constructor.
        /// </summary>
        public ObservableTask(System.Threading.Tasks.Task<TResult> task, System.Threading.SynchronizationContext synchronizationContext)
            : this(task, synchronizationContext != null ? new SynchronizationContextTaskScheduler(synchronizationContext) : null as System.Threading.Tasks.TaskScheduler)
        { }

        public ObservableTask(System.Threading.Tasks.Task<TResult> task, System.Threading.Tasks.TaskScheduler scheduler)
        {
            if (task == null)
            {
                throw new System.ArgumentNullException("task", "The parameter must not be null.");
            }

            Task = task;

            // A task that has already finished gets no continuation and so never raises events;
            // its final state can be read at once through the getters.
            if (!task.IsCompleted)
            {
                // ExecuteSynchronously lets the handler run right after the task ends when the
                // scheduler allows it; TaskScheduler.Current is read here, during construction,
                // not when the task ends.
                task.ContinueWith(
                    t =>
                    {
                        // IsCompleted is raised for every outcome; only the properties that
                        // changed for that outcome follow, e.g. a faulted task raises IsCompleted,
                        // IsFaulted, Exception and ErrorMessage.
                        OnPropertyChanged("IsCompleted");
                        if (t.IsCanceled)
                        {
                            OnPropertyChanged("IsCanceled");
                        }
                        else if (t.IsFaulted)
                        {
                            OnPropertyChanged("IsFaulted");
                            OnPropertyChanged("Exception");
                            OnPropertyChanged("ErrorMessage");
                        }
                        else
                        {
                            OnPropertyChanged("IsCompletedSuccessfully");
                            OnPropertyChanged("Result");
                        }
                    },
                    System.Threading.CancellationToken.None,
                    System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                    scheduler ?? System.Threading.Tasks.TaskScheduler.Current);
            }
        }

        public System.Threading.Tasks.Task<TResult> Task { get; }

        public TResult Result
        {
            // Reading Task.Result of an unfinished or failed task would block or throw, so
            // default(TResult) is returned until the task has run to completion.
            get { return Task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion ? Task.Result : default(TResult); }
        }

        public bool IsCanceled
        {
            get { return Task.IsCanceled; }
        }

        public bool IsCompleted
        {
            get { return Task.IsCompleted; }
        }

        public bool IsCompletedSuccessfully
        {
            get { return Task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion; }
        }

        public bool IsFaulted
        {
            get { return Task.IsFaulted; }
        }

        public System.Exception Exception
        {
            get
            {
                if (Task.Status != System.Threading.Tasks.TaskStatus.Faulted) return null;
                // A single inner exception is unwrapped so ErrorMessage shows the real error; with
                // several, the whole AggregateException is returned.
                return Task.Exception.InnerExceptions.Count == 1 ? Task.Exception.InnerExceptions[0] : Task.Exception;
            }
        }

        public string ErrorMessage
        {
            // Null whenever the task has not faulted.
            get { return Exception?.Message; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
