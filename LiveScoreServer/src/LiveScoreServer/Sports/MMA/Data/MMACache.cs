namespace LiveScoreServer.Sports.MMA.Data
{
    using System;
    using LiveScoreServer.Sports.AllSports;


    /// <summary>
    /// The one fight the server keeps: the round (never below one) and the round clock, which
    /// counts down once a second while running.
    /// </summary>
    public class MMACache : ClockedGameCache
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

        public int Round { get; private set; }

        #endregion

        #region Public Methods and Operators

        public void IncreaseRounds()
        {
            Round++;
        }

        public void DecreaseRounds()
        {
            Round = Math.Max(1, Round - 1);
        }

        #endregion
    }
}
