using System;
using System.Diagnostics;
using System.Threading;
using Newtonsoft.Json;

namespace LiveScoreServer.Sports.AllSports
{
    /// <summary>
    /// A game clock shared by the sports: it ticks once a second while running, down to zero or up
    /// to its period's length, and stops there. The part of a second that ran before a stop counts
    /// towards the next tick.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GameClock
    {
        private readonly object clockLock = new object();
        private Timer timer;
        private int startSeconds;
        private readonly Stopwatch sinceTick = new Stopwatch();
        private long carriedMilliseconds;

        /// <param name="countDown">Counts down to zero when true, up to the period length when false.</param>
        /// <param name="periodSeconds">The period's length: where a count-down clock starts and a count-up clock stops (0: no end).</param>
        public GameClock(bool countDown, int periodSeconds)
        {
            CountDown = countDown;
            PeriodSeconds = periodSeconds;
            startSeconds = countDown ? periodSeconds : 0;
            Seconds = startSeconds;
        }

        public bool CountDown { get; private set; }

        public int PeriodSeconds { get; private set; }

        /// <summary>The time on the clock, in seconds.</summary>
        [JsonProperty]
        public int Seconds { get; private set; }

        [JsonProperty]
        public bool Running { get; private set; }

        /// <summary>Raised after each second the clock moved.</summary>
        public event EventHandler Ticked;

        /// <summary>
        /// Puts the time on the clock. A count-down clock also resets to it from then on.
        /// A negative time is taken as zero; a running clock at its end stops there.
        /// </summary>
        public void Set(int seconds)
        {
            lock (clockLock)
            {
                Seconds = Math.Max(0, seconds);
                if (CountDown)
                    startSeconds = Seconds;
                if (AtEnd())
                    Stop();
            }
        }

        public void Start()
        {
            lock (clockLock)
            {
                if (Running || AtEnd())
                    return;
                Running = true;
                sinceTick.Restart();
                timer = new Timer(state => Tick(), null, 1000 - carriedMilliseconds, 1000);
            }
        }

        public void Stop()
        {
            lock (clockLock)
            {
                if (Running)
                    carriedMilliseconds = Math.Min(999, carriedMilliseconds + sinceTick.ElapsedMilliseconds);
                Running = false;
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        /// <summary>Stops the clock and puts it back to where its period starts.</summary>
        public void Reset()
        {
            lock (clockLock)
            {
                Stop();
                Seconds = startSeconds;
                carriedMilliseconds = 0;
            }
        }

        /// <summary>One second of a running clock.</summary>
        internal void Tick()
        {
            lock (clockLock)
            {
                if (!Running)
                    return;
                sinceTick.Restart();
                carriedMilliseconds = 0;
                Seconds += CountDown ? -1 : 1;
                if (AtEnd())
                    Stop();
            }
            EventHandler ticked = Ticked;
            if (ticked != null)
                ticked(this, EventArgs.Empty);
        }

        private bool AtEnd()
        {
            return CountDown ? Seconds <= 0 : PeriodSeconds > 0 && Seconds >= PeriodSeconds;
        }
    }
}
