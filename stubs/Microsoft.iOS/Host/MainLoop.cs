// Part of the iOS host stand-in: the phone's main thread. UIApplication.Main runs this loop on the
// thread that called it; MainThread, MAUI's dispatcher and the thread's SynchronizationContext
// put their work on it.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Dispatching;

namespace IosHost
{
    /// <summary>
    /// Queues actions and runs them in order in Run on the thread that built the loop; the context,
    /// dispatcher and timers post to that one queue, and Run returns after Stop once all queued
    /// work is done.
    /// </summary>
    public sealed class MainLoop
    {
        readonly BlockingCollection<Action> _work = new();

        internal MainLoop()
        {
            Thread = Thread.CurrentThread;
            Context = new LoopSynchronizationContext(this);
            Dispatcher = new LoopDispatcherProvider.LoopDispatcher(this);
        }

        internal IDispatcher Dispatcher { get; }

        public Thread Thread { get; }
        public SynchronizationContext Context { get; }
        public bool IsMainThread => Thread.CurrentThread == Thread;

        public void Post(Action work) => _work.Add(work);

        /// <summary>Runs posted work until Stop; an exception ends the loop as it ends the app on a phone.</summary>
        public void Run()
        {
            SynchronizationContext.SetSynchronizationContext(Context);
            foreach (var work in _work.GetConsumingEnumerable())
                work();
        }

        public void Stop() => _work.CompleteAdding();

        sealed class LoopSynchronizationContext : SynchronizationContext
        {
            readonly MainLoop _loop;
            public LoopSynchronizationContext(MainLoop loop) => _loop = loop;

            public override void Post(SendOrPostCallback d, object state) => _loop.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_loop.IsMainThread)
                {
                    d(state);
                    return;
                }
                using var done = new ManualResetEventSlim();
                _loop.Post(() =>
                {
                    try { d(state); }
                    finally { done.Set(); }
                });
                done.Wait();
            }

            /// <summary>
            /// Hands back this same context, unlike the base SynchronizationContext, whose copy is
            /// a new plain context.
            /// </summary>
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    /// <summary>MAUI's dispatcher over the host's main loop (set with DispatcherProvider.SetCurrent).</summary>
    sealed class LoopDispatcherProvider : IDispatcherProvider
    {
        public IDispatcher GetForCurrentThread() => Host.MainLoop?.Dispatcher;

        internal sealed class LoopDispatcher : IDispatcher
        {
            readonly MainLoop _loop;
            public LoopDispatcher(MainLoop loop) => _loop = loop;

            public bool IsDispatchRequired => !_loop.IsMainThread;

            public bool Dispatch(Action action)
            {
                _loop.Post(action);
                return true;
            }

            public bool DispatchDelayed(TimeSpan delay, Action action)
            {
                Task.Delay(delay).ContinueWith(_ => _loop.Post(action));
                return true;
            }

            public IDispatcherTimer CreateTimer() => new LoopTimer(_loop);
        }

        sealed class LoopTimer : IDispatcherTimer
        {
            readonly MainLoop _loop;
            Timer _timer;

            public LoopTimer(MainLoop loop) => _loop = loop;

            public TimeSpan Interval { get; set; }
            public bool IsRepeating { get; set; } = true;
            public bool IsRunning => _timer != null;
            public event EventHandler Tick;

            public void Start()
            {
                Stop();
                _timer = new Timer(_ => _loop.Post(OnTick), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
            }

            public void Stop()
            {
                _timer?.Dispose();
                _timer = null;
            }

            void OnTick()
            {
                if (!IsRepeating)
                    Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
