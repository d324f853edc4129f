// Stand-in for the Java class io.fabric.sdk.android.services.concurrency.PriorityThreadPoolExecutor: a pool of
// worker threads, started as work comes, running the runnables given to execute; a runnable that is a Task is
// marked finished when it ends, with its error if it threw.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Android.Runtime;
using Android.Runtime.JavaSide;

namespace JavaSide.FabricSdk
{
    [JavaClass("io/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor", Extends = "java/util/concurrent/ThreadPoolExecutor")]
    sealed class PriorityThreadPoolExecutor
    {
        /// <summary>
        /// Runnables are taken first in, first out, so they start in the order execute gets them,
        /// unlike Fabric's PriorityThreadPoolExecutor, whose queue orders its tasks by their
        /// priority.
        /// </summary>
        readonly BlockingCollection<object> queue = new BlockingCollection<object>();
        readonly int size;
        int workers;

        PriorityThreadPoolExecutor(int size) { this.size = size; }

        [JavaMethod("create", "()Lio/fabric/sdk/android/services/concurrency/PriorityThreadPoolExecutor;", Static = true)]
        internal static PriorityThreadPoolExecutor Create() => new PriorityThreadPoolExecutor(Environment.ProcessorCount + 1);

        [JavaMethod("execute", "(Ljava/lang/Runnable;)V")]
        void Execute(object runnable)
        {
            queue.Add(runnable ?? throw new ArgumentNullException(nameof(runnable)));
            if (Interlocked.Increment(ref workers) <= size)
                new Thread(Work) { IsBackground = true, Name = "fabric-pool" }.Start();
        }

        [JavaMethod("shutdown", "()V")]
        void Shutdown() => queue.CompleteAdding();

        [JavaMethod("isShutdown", "()Z")]
        bool IsShutdown() => queue.IsAddingCompleted;

        void Work()
        {
            var task = JavaClasses.Find("io/fabric/sdk/android/services/concurrency/Task", false);
            foreach (var runnable in queue.GetConsumingEnumerable()) {
                bool isTask = JavaClasses.IsInstance(runnable, task);
                try {
                    JniHandles.Call(runnable, "run", "()V");
                } catch (Exception e) when (isTask) {
                    JniHandles.Call(runnable, "setError", "(Ljava/lang/Throwable;)V", e as Java.Lang.Throwable ?? new Java.Lang.Throwable(e.ToString()));
                } finally {
                    if (isTask)
                        JniHandles.Call(runnable, "setFinished", "(Z)V", true);
                }
            }
        }
    }
}
