using System;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.AllSports;
using SoccerControl;

namespace VideoRenderService.Plugins.Soccer
{
    /// <summary>
    /// The state of the soccer match: scores, the part being played, the match clock counting up
    /// through it, and the additional time. Its public properties are the state a client is sent.
    /// </summary>
    public class SoccerCache : ClockedGameCache
    {
        /// <summary>The match time each part ends at, in seconds, in SCHalftime order.</summary>
        private static readonly int[] PartEnds = { 45 * 60, 90 * 60, 105 * 60, 120 * 60 };

        public static readonly SoccerCache Instance = new SoccerCache();

        private SoccerCache()
        {
            SetHalfTime(SCHalftime.FirstHalf);
        }

        public int ScoreAway { get; private set; }

        public int ScoreHome { get; private set; }

        public SCHalftime HalfTime { get; private set; }

        public bool AdditionalTimeEnabled { get; private set; }

        /// <summary>The additional time announced, in minutes.</summary>
        public int AdditionalTime { get; private set; }

        /// <summary>Sends the client the match's current state as one JSON line.</summary>
        public void UpdateMatch(LiveScoreClient client)
        {
            client.SendMessage("UpdateMatch", this);
        }

        /// <summary>Stops the clock at the start of the part being played.</summary>
        public override void ResetTime()
        {
            Clock.Stop();
            Clock.Set(PartStart(HalfTime));
        }

        public void IncreaseScoreAway()
        {
            ScoreAway++;
        }

        public void DecreaseScoreAway()
        {
            ScoreAway = Math.Max(0, ScoreAway - 1);
        }

        public void IncreaseScoreHome()
        {
            ScoreHome++;
        }

        public void DecreaseScoreHome()
        {
            ScoreHome = Math.Max(0, ScoreHome - 1);
        }

        public void SetAdditionalTimeEnabled(bool enabled)
        {
            AdditionalTimeEnabled = enabled;
        }

        public void SetAdditionalTime(int minutes)
        {
            AdditionalTime = Math.Max(0, minutes);
        }

        /// <summary>
        /// Goes to the part: the clock stops at its start and runs up to its end. A value that
        /// names no part throws before anything changes.
        /// </summary>
        public void SetHalfTime(SCHalftime half)
        {
            GameClock clock = new GameClock(false, PartEnds[(byte)half]);
            clock.Set(PartStart(half));
            if (Clock != null)
                Clock.Stop();
            HalfTime = half;
            Clock = clock;
        }

        private static int PartStart(SCHalftime half)
        {
            return half == SCHalftime.FirstHalf ? 0 : PartEnds[(byte)half - 1];
        }
    }
}
