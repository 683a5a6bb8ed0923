namespace LiveScoreServer.Sports.MMA.Data
{
    using System;
    using LiveScoreServer.Sports.AllSports;


    /// <summary>
    /// The one fight the server keeps: the round (never below one) and the round clock, which
    /// counts down once a second while running.
    /// </summary>
    public class MMACache
    {
        #region Fields

        /// <summary>A round's length until SetTime gives another.</summary>
        private const int RoundSeconds = 5 * 60;

        private static readonly MMACache instance = new MMACache();

        #endregion

        #region Constructors and Destructors

        private MMACache()
        {
            Round = 1;
            Clock = new GameClock(true, RoundSeconds);
        }

        #endregion

        #region Public Properties

        public static MMACache Instance
        {
            get { return instance; }
        }

        public bool GameStarted { get; private set; }

        public int Round { get; private set; }

        public GameClock Clock { get; private set; }

        #endregion

        #region Public Methods and Operators

        public void StartGame()
        {
            GameStarted = true;
        }

        /// <summary>Ends the fight; the clock stops with it.</summary>
        public void StopGame()
        {
            GameStarted = false;
            Clock.Stop();
        }

        public void IncreaseRounds()
        {
            Round++;
        }

        public void DecreaseRounds()
        {
            Round = Math.Max(1, Round - 1);
        }

        public void StartTime()
        {
            Clock.Start();
        }

        public void StopTime()
        {
            Clock.Stop();
        }

        /// <summary>Puts the time on the clock, in seconds; ResetTime goes back to it from then on.</summary>
        public void SetTime(int seconds)
        {
            Clock.Set(seconds);
        }

        public void ResetTime()
        {
            Clock.Reset();
        }

        #endregion
    }
}
