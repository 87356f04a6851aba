// Stand-in for the phone platform: the main (UI) thread's loop. Work posted to it, and the
// timers started on it, run only while the host pumps it on the thread that started it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Phone
{
    class MainLoop : SynchronizationContext
    {
        class Timer
        {
            public DateTime Due;
            public TimeSpan Interval;
            public Func<bool> Callback;
        }

        readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly List<Timer> timers = new List<Timer>();
        TimeSpan clockOffset;

        public Thread Thread { get; } = Thread.CurrentThread;

        public DateTime Now => DateTime.UtcNow + clockOffset;

        public override void Post(SendOrPostCallback callback, object state)
        {
            queue.Add((callback, state));
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (timers)
                timers.Add(new Timer { Due = Now + interval, Interval = interval, Callback = callback });
        }

        public void AdvanceClock(TimeSpan time)
        {
            clockOffset += time;
            Pump();
        }

        /// <summary>
        /// Runs the due timers and what is queued, until nothing is left to do now.
        /// </summary>
        public void Pump()
        {
            while (RunOnce(TimeSpan.Zero)) { }
        }

        /// <summary>
        /// Runs the loop until the condition holds, or gives up after the timeout.
        /// </summary>
        public bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    return false;
                RunOnce(TimeSpan.FromMilliseconds(10));
            }
            return true;
        }

        bool RunOnce(TimeSpan wait)
        {
            Timer due;
            lock (timers)
            {
                due = timers.Find(t => t.Due <= Now);
                if (due != null)
                    timers.Remove(due);
            }
            if (due != null)
            {
                if (due.Callback())
                    StartTimer(due.Interval, due.Callback);
                return true;
            }

            if (!queue.TryTake(out var work, wait))
                return false;
            work.Callback(work.State);
            return true;
        }
    }
}
