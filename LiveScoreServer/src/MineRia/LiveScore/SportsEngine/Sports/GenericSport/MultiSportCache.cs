namespace MineRia.LiveScore.SportsEngine.Sports.GenericSport
{
    using System;
    using LiveScoreServer.Data.DataClasses.Enums;
    using LiveScoreServer.Sports.AllSports;


    /// <summary>
    /// The one generic game the server keeps (multi-sport, volleyball, drum stream): scores and
    /// games per team, a game clock counting up, a shot clock counting down, whether each clock is
    /// shown and which side each team is on.
    /// </summary>
    public class MultiSportCache : ClockedGameCache
    {
        #region Fields

        /// <summary>The shot clock's length until SetShotClock gives another.</summary>
        private const int ShotClockSeconds = 30;

        private static readonly MultiSportCache instance = new MultiSportCache();

        #endregion

        #region Constructors and Destructors

        private MultiSportCache()
        {
            Clock = new GameClock(false, 0);
            ShotClock = new GameClock(true, ShotClockSeconds);
            ClockDisplayed = true;
            HomeSide = GameSide.Left;
        }

        #endregion

        #region Public Properties

        public static MultiSportCache Instance
        {
            get { return instance; }
        }

        public int ScoreHome { get; private set; }

        public int ScoreAway { get; private set; }

        public int GamesHome { get; private set; }

        public int GamesAway { get; private set; }

        public bool ClockDisplayed { get; private set; }

        public GameClock ShotClock { get; private set; }

        public bool ShotClockDisplayed { get; private set; }

        public GameSide HomeSide { get; private set; }

        public GameSide AwaySide
        {
            get { return HomeSide == GameSide.Left ? GameSide.Right : GameSide.Left; }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>Ends the game; both clocks stop with it.</summary>
        public override void StopGame()
        {
            base.StopGame();
            ShotClock.Stop();
        }

        public void IncreaseScoreHome()
        {
            ScoreHome++;
        }

        public void DecreaseScoreHome()
        {
            ScoreHome = Math.Max(0, ScoreHome - 1);
        }

        public void IncreaseScoreAway()
        {
            ScoreAway++;
        }

        public void DecreaseScoreAway()
        {
            ScoreAway = Math.Max(0, ScoreAway - 1);
        }

        public void IncreaseGamesHome()
        {
            GamesHome++;
        }

        public void DecreaseGamesHome()
        {
            GamesHome = Math.Max(0, GamesHome - 1);
        }

        public void IncreaseGamesAway()
        {
            GamesAway++;
        }

        public void DecreaseGamesAway()
        {
            GamesAway = Math.Max(0, GamesAway - 1);
        }

        public void ToggleClockDisplay()
        {
            ClockDisplayed = !ClockDisplayed;
        }

        public void ToggleShotClockDisplay()
        {
            ShotClockDisplayed = !ShotClockDisplayed;
        }

        public void StartShotClock()
        {
            ShotClock.Start();
        }

        public void StopShotClock()
        {
            ShotClock.Stop();
        }

        /// <summary>Stops the shot clock and puts it back to its set length.</summary>
        public void ResetShotClock()
        {
            ShotClock.Reset();
        }

        /// <summary>Puts the shot clock at the time, in seconds; ResetShotClock goes back to it from then on.</summary>
        public void SetShotClock(int seconds)
        {
            ShotClock.Set(seconds);
        }

        /// <summary>Puts the home team on the side, the away team on the other; a number that names no side changes nothing.</summary>
        public void ChangeSide(GameSide side)
        {
            if (Enum.IsDefined(typeof(GameSide), side))
                HomeSide = side;
        }

        #endregion
    }
}
