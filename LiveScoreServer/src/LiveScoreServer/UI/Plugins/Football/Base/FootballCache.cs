using System;
using LiveScoreServer.Sports.AllSports;
using LiveScoreServer.UI.Basic.Sports.Football;

namespace LiveScoreServer.UI.Plugins.Football.Base
{
    /// <summary>
    /// The state of the football game, shared by every client of the football server. The game
    /// clock counts down from the quarter's length.
    /// </summary>
    public class FootballCache : ClockedGameCache
    {
        private const int QuarterSeconds = 900;
        private const int TimeoutsPerTeam = 3;

        private static readonly FootballCache instance = new FootballCache();

        private FootballCache()
        {
            Clock = new GameClock(true, QuarterSeconds);
            NewGame();
        }

        public static FootballCache Instance
        {
            get { return instance; }
        }

        public int Quarter { get; private set; }

        public int ScoreAway { get; private set; }

        public int ScoreHome { get; private set; }

        public int Down { get; private set; }

        public int YardsToGo { get; private set; }

        /// <summary>Goal to go: the down is shown with "Goal" instead of the yards.</summary>
        public bool GoalToGo { get; private set; }

        public bool ShowDownsYards { get; private set; }

        public int YardLine { get; private set; }

        public FBPossession Possession { get; private set; }

        public bool Flag { get; private set; }

        /// <summary>The timeouts the away team has left.</summary>
        public int TimeoutsAway { get; private set; }

        /// <summary>The timeouts the home team has left.</summary>
        public int TimeoutsHome { get; private set; }

        /// <summary>Starts a new game: everything back to the start of the first quarter.</summary>
        public override void StartGame()
        {
            NewGame();
            base.StartGame();
        }

        public void IncreaseScoreAway(int score)
        {
            ScoreAway += score;
        }

        public void DecreaseScoreAway(int score)
        {
            ScoreAway = Math.Max(0, ScoreAway - score);
        }

        public void IncreaseScoreHome(int score)
        {
            ScoreHome += score;
        }

        public void DecreaseScoreHome(int score)
        {
            ScoreHome = Math.Max(0, ScoreHome - score);
        }

        public void IncreaseQuarter()
        {
            Quarter++;
        }

        /// <summary>The quarter never goes below the first.</summary>
        public void DecreaseQuarter()
        {
            Quarter = Math.Max(1, Quarter - 1);
        }

        /// <summary>Down (1 to 4) and yards to go.</summary>
        public void SetDownsYards(int down, int yards)
        {
            Down = Math.Min(4, Math.Max(1, down));
            YardsToGo = Math.Max(0, yards);
            GoalToGo = false;
        }

        /// <summary>Down (1 to 4) and goal to go.</summary>
        public void SetDownsGoal(int down)
        {
            Down = Math.Min(4, Math.Max(1, down));
            GoalToGo = true;
        }

        /// <summary>First and ten.</summary>
        public void ResetDownsYards()
        {
            SetDownsYards(1, 10);
        }

        public void ToggleDownsYards()
        {
            ShowDownsYards = !ShowDownsYards;
        }

        public void SetYardLine(int yardLine)
        {
            YardLine = yardLine;
        }

        public void SetPossession(FBPossession possession)
        {
            Possession = possession;
        }

        public void ToggleFlag()
        {
            Flag = !Flag;
        }

        public void TimeoutAwayUp()
        {
            TimeoutsAway = Math.Min(TimeoutsPerTeam, TimeoutsAway + 1);
        }

        public void TimeoutAwayDown()
        {
            TimeoutsAway = Math.Max(0, TimeoutsAway - 1);
        }

        public void TimeoutHomeUp()
        {
            TimeoutsHome = Math.Min(TimeoutsPerTeam, TimeoutsHome + 1);
        }

        public void TimeoutHomeDown()
        {
            TimeoutsHome = Math.Max(0, TimeoutsHome - 1);
        }

        private void NewGame()
        {
            Clock.Stop();
            Clock.Set(QuarterSeconds);
            Quarter = 1;
            ScoreAway = ScoreHome = 0;
            ResetDownsYards();
            ShowDownsYards = true;
            YardLine = 0;
            Possession = FBPossession.None;
            Flag = false;
            TimeoutsAway = TimeoutsHome = TimeoutsPerTeam;
        }
    }
}
