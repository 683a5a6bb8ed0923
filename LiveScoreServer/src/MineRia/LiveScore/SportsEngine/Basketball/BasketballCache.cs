/*
 * Holds the single shared basketball game state. The constructor creates a GameClock of 600
 * seconds and subscribes to its Ticked event, so every clock tick takes one second off the shot
 * clock. It then calls NewGame to set the starting values. The shot clock has its own lock because
 * both ticks and commands change it. The other counts have no lock. Decreases are clamped at zero,
 * and the period is clamped at one.
 */
using System;
using LiveScoreServer.Sports.AllSports;

namespace MineRia.LiveScore.SportsEngine.Basketball
{
    /// <summary>
    /// The state of the basketball game, shared by every client of the basketball server. The game
    /// clock counts down from the period's length; the shot clock counts down with it.
    /// </summary>
    public class BasketballCache : ClockedGameCache
    {
        /// <summary>
        /// 600 seconds per period, which is both the clock's starting length and what NewGame sets
        /// it back to.
        /// </summary>
        private const int PeriodSeconds = 600;
        /// <summary>
        /// 24 is the full shot clock reset, and 14 is the shorter reset after a foul.
        /// </summary>
        private const int ShotClockSeconds = 24;
        private const int ShotClockFoulSeconds = 14;

        /// <summary>
        /// Created once when the type is first used. Every caller, including the tests, shares it
        /// and sees the others' changes.
        /// </summary>
        private static readonly BasketballCache instance = new BasketballCache();
        /// <summary>
        /// Guards ShotClock, which is written both from the clock's Ticked handler and from the
        /// shot clock methods.
        /// </summary>
        private readonly object shotClockLock = new object();

        private BasketballCache()
        {
            Clock = new GameClock(true, PeriodSeconds);
            // Each tick takes one second off the shot clock, e.g. 14 becomes 13. Once it reaches
            // 0, later ticks leave it at 0.
            Clock.Ticked += (sender, e) => ChangeShotClock(-1);
            // NewGame runs after Clock is assigned, because it stops and sets the clock.
            NewGame();
        }

        public static BasketballCache Instance
        {
            get { return instance; }
        }

        public int ShotClock { get; private set; }

        public int Period { get; private set; }

        public int ScoreAway { get; private set; }

        public int ScoreHome { get; private set; }

        public int TimeoutsAway { get; private set; }

        public int TimeoutsHome { get; private set; }

        public int FoulsAway { get; private set; }

        public int FoulsHome { get; private set; }

        public bool BonusAway { get; private set; }

        public bool BonusHome { get; private set; }

        public bool TimerRunning
        {
            get { return Clock.Running; }
        }

        public int TimeSeconds
        {
            get { return Clock.Seconds; }
        }

        /// <summary>Starts a new game: everything back to the start of the first period.</summary>
        public override void StartGame()
        {
            // The state is reset first, and base.StartGame then runs on the fresh state.
            NewGame();
            base.StartGame();
        }

        public void IncreaseScoreAway(int points)
        {
            ScoreAway += points;
        }

        public void DecreaseScoreAway(int points)
        {
            // Clamped at zero: a score of 2 less 3 points gives 0.
            ScoreAway = Math.Max(0, ScoreAway - points);
        }

        public void IncreaseScoreHome(int points)
        {
            ScoreHome += points;
        }

        public void DecreaseScoreHome(int points)
        {
            ScoreHome = Math.Max(0, ScoreHome - points);
        }

        public void IncreasePeriod()
        {
            Period++;
        }

        /// <summary>The period never goes below the first.</summary>
        public void DecreasePeriod()
        {
            // Example: at period 1 this stays 1.
            Period = Math.Max(1, Period - 1);
        }

        public void ResetShotClock()
        {
            // The write happens under the same lock as a tick's read-and-write, so a reset cannot
            // be lost to an update running at the same time.
            lock (shotClockLock)
                ShotClock = ShotClockSeconds;
        }

        /// <summary>The shorter reset after a foul.</summary>
        public void ResetShotClockFouls()
        {
            lock (shotClockLock)
                ShotClock = ShotClockFoulSeconds;
        }

        public void IncreaseShotClock()
        {
            ChangeShotClock(1);
        }

        public void DecreaseShotClock()
        {
            ChangeShotClock(-1);
        }

        public void IncreaseTimeoutsAway()
        {
            TimeoutsAway++;
        }

        public void DecreaseTimeoutsAway()
        {
            TimeoutsAway = Math.Max(0, TimeoutsAway - 1);
        }

        public void IncreaseTimeoutsHome()
        {
            TimeoutsHome++;
        }

        public void DecreaseTimeoutsHome()
        {
            TimeoutsHome = Math.Max(0, TimeoutsHome - 1);
        }

        public void ToggleBonusAway()
        {
            BonusAway = !BonusAway;
        }

        public void ToggleBonusHome()
        {
            BonusHome = !BonusHome;
        }

        public void IncreaseFoulsAway()
        {
            FoulsAway++;
        }

        public void DecreaseFoulsAway()
        {
            FoulsAway = Math.Max(0, FoulsAway - 1);
        }

        public void IncreaseFoulsHome()
        {
            FoulsHome++;
        }

        public void DecreaseFoulsHome()
        {
            FoulsHome = Math.Max(0, FoulsHome - 1);
        }

        /// <summary>Moves the shot clock; it stays at zero once there.</summary>
        private void ChangeShotClock(int seconds)
        {
            // The read and the write share one lock, so a tick and a command arriving together
            // cannot lose either change. Example: 13 + (-1) gives 12, and 0 + (-1) gives 0.
            lock (shotClockLock)
                ShotClock = Math.Max(0, ShotClock + seconds);
        }

        private void NewGame()
        {
            // The clock is stopped and set back to a full period before the counters are cleared.
            Clock.Stop();
            Clock.Set(PeriodSeconds);
            ResetShotClock();
            // The game starts in period 1, which is also the floor that DecreasePeriod keeps.
            Period = 1;
            ScoreAway = ScoreHome = 0;
            TimeoutsAway = TimeoutsHome = 0;
            FoulsAway = FoulsHome = 0;
            BonusAway = BonusHome = false;
        }
    }
}
