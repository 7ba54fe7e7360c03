// Stand-in for the Midi library's clock (see README): a beat clock whose scheduled messages are sent on its
// own thread when their time comes. Written from its callers.
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Midi
{
    /// <summary>A clock counting beats at a fixed tempo, sending scheduled messages at their time.</summary>
    public class Clock
    {
        private readonly float beatsPerSecond;
        private readonly Stopwatch stopwatch = new Stopwatch();
        private readonly List<Message> scheduled = new List<Message>();
        private readonly object sync = new object();
        private Thread thread;

        /// <summary>Creates a stopped clock at time 0.</summary>
        public Clock(float beatsPerMinute)
        {
            beatsPerSecond = beatsPerMinute / 60f;
        }

        /// <summary>True between Start and Stop.</summary>
        public bool IsRunning
        {
            get { lock (sync) { return thread != null; } }
        }

        /// <summary>The time in beats; it stands still while the clock is stopped.</summary>
        public float Time
        {
            get { return (float)stopwatch.Elapsed.TotalSeconds * beatsPerSecond; }
        }

        /// <summary>Starts the clock and the thread that sends what is due.</summary>
        public void Start()
        {
            lock (sync)
            {
                if (thread != null)
                    return;
                stopwatch.Start();
                thread = new Thread(Run) { IsBackground = true, Name = "Midi.Clock" };
                thread.Start();
            }
        }

        /// <summary>Stops the clock; messages not yet due stay scheduled.</summary>
        public void Stop()
        {
            Thread running;
            lock (sync)
            {
                running = thread;
                thread = null;
                stopwatch.Stop();
                Monitor.PulseAll(sync);
            }
            if (running != null && running != Thread.CurrentThread)
                running.Join();
        }

        /// <summary>Schedules a message to be sent when the clock reaches its time.</summary>
        public void Schedule(Message message)
        {
            lock (sync)
            {
                int i = scheduled.Count;
                while (i > 0 && scheduled[i - 1].Time > message.Time)
                    i--;
                scheduled.Insert(i, message);
                Monitor.PulseAll(sync);
            }
        }

        private void Run()
        {
            while (true)
            {
                Message due = null;
                lock (sync)
                {
                    if (thread != Thread.CurrentThread)
                        return;
                    if (scheduled.Count > 0 && scheduled[0].Time <= Time)
                    {
                        due = scheduled[0];
                        scheduled.RemoveAt(0);
                    }
                    else
                    {
                        int wait = scheduled.Count == 0 ? Timeout.Infinite
                            : (int)((scheduled[0].Time - Time) / beatsPerSecond * 1000f) + 1;
                        Monitor.Wait(sync, wait);
                    }
                }
                if (due != null)
                    due.SendNow();
            }
        }
    }
}
