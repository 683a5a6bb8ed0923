using System;
using LiveScoreServer.Sports.AllSports;

namespace MineRia.LiveScore.SportsEngine.Hockey
{
    /// <summary>
    /// The state of the hockey game: scores, shots, period, the game clock counting down each
    /// period, and the penalties. Its public properties are the state a client is sent.
    /// </summary>
    public class HockeyCache : ClockedGameCache
    {
        /// <summary>The length of a period, in seconds.</summary>
        private const int PeriodLength = 20 * 60;

        public static readonly HockeyCache Instance = new HockeyCache();

        private HockeyCache()
        {
            Clock = new GameClock(true, PeriodLength);
            Penalties = new HockeyPenalties();
            Period = 1;
        }

        public int Period { get; private set; }

        public int ScoreAway { get; private set; }

        public int ScoreHome { get; private set; }

        public int ShotsAway { get; private set; }

        public int ShotsHome { get; private set; }

        public HockeyPenalties Penalties { get; private set; }

        /// <summary>The game time played: the periods before this one and this period's run-down.</summary>
        public int TotalGameSeconds
        {
            get { return Period * PeriodLength - Clock.Seconds; }
        }

        /// <summary>A period starts with a full, stopped clock.</summary>
        public void IncreasePeriod()
        {
            SetPeriod(Period + 1);
        }

        public void DecreasePeriod()
        {
            if (Period > 1)
                SetPeriod(Period - 1);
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

        public void IncreaseShotsAway()
        {
            ShotsAway++;
        }

        public void DecreaseShotsAway()
        {
            ShotsAway = Math.Max(0, ShotsAway - 1);
        }

        public void IncreaseShotsHome()
        {
            ShotsHome++;
        }

        public void DecreaseShotsHome()
        {
            ShotsHome = Math.Max(0, ShotsHome - 1);
        }

        private void SetPeriod(int period)
        {
            Period = period;
            Clock.Stop();
            Clock.Set(PeriodLength);
        }
    }
}
