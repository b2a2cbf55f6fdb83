// Stand-in for MAUI Essentials' MainThread (iOS build): work goes onto the host's main loop.
// MAUI's net10.0 MainThread throws and has no setter, so the app names this class through a
// global using alias. Without a running host (no loop) the calling thread counts as main.
using System;
using System.Threading.Tasks;

namespace IosHost
{
    public static class MainThread
    {
        public static bool IsMainThread => Host.MainLoop?.IsMainThread ?? true;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
                action();
            else
                Host.MainLoop.Post(action);
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            if (IsMainThread)
                return funcTask();
            var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            Host.MainLoop.Post(async () =>
            {
                try
                {
                    await funcTask();
                    done.SetResult();
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return done.Task;
        }
    }
}
