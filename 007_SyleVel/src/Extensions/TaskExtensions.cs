using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SyleVel.Extensions
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class TaskExtensions
    {
        /// <summary>
        /// Runs the specified action after the target <see cref="Task" />
        /// is complete, and executes the specified action in that context.
        /// </summary>
        /// <param name="task">Task to continue from.</param>
        /// <param name="continuationAction">Action to perform.</param>
        /// <returns>Task</returns>
        public static Task ContinueOnCurrentThread(this Task task, Action<Task> continuationAction)
        {
            Guard.ArgumentNotNull(task, "task");
            // FromCurrentSynchronizationContext throws InvalidOperationException when the calling
            // thread has no synchronization context, so this must be called from a thread that has
            // one, such as a UI thread.
            return task.ContinueWith(continuationAction, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Runs the specified function after the target <see cref="Task{TResult}" />
        /// is complete, and executes the specified action in that context.
        /// </summary>
        /// <typeparam name="TResult">The type of Task result.</typeparam>
        /// <param name="task">Task to continue from.</param>
        /// <param name="continuationFunction">Action to perform.</param>
        /// <returns>Task</returns>
        public static Task<TResult> ContinueOnCurrentThread<TResult>(this Task<TResult> task, Func<Task<TResult>, TResult> continuationFunction)
        {
            Guard.ArgumentNotNull(task, "task");
            return task.ContinueWith(continuationFunction, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Creates a fork in the flow of task execution.
        /// </summary>
        /// <param name="task">Task to continue from.</param>
        /// <param name="continuation">The next task to perform.</param>
        /// <returns>Task</returns>
        public static Task ContinueWith(this Task task, Task continuation)
        {
            Guard.ArgumentNotNull(task, "task");
            // The continuation task is only awaited, never started, so it must already be started.
            // It runs even when task faulted or was cancelled, because the outcome of the first
            // task is not observed.
            return task.ContinueWith(t => continuation).Unwrap();
        }

        /// <summary>
        /// Creates a fork in the flow of task execution.
        /// </summary>
        /// <typeparam name="TResult">The type of Task result.</typeparam>
        /// <param name="task">Task to continue from.</param>
        /// <param name="continuation">The next task to perform.</param>
        /// <returns>Task</returns>
        public static Task<TResult> ContinueWith<TResult>(this Task<TResult> task, Task<TResult> continuation)
        {
            Guard.ArgumentNotNull(task, "task");
            return task.ContinueWith(t => continuation).Unwrap();
        }
    }
}
