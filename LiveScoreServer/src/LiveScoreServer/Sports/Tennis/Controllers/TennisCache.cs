using System;
using LiveScoreServer.Data.API_Server;
using TennisControl;

namespace LiveScoreServer.Sports.Tennis.Controllers
{
    /// <summary>
    /// The state of the one tennis match the server runs. Points count 0, 15, 30, 40 and advantage
    /// with deuce; the player who wins the game gets it in the games and a new game starts at 0-0.
    /// Its public properties are the state a client is sent; counts never go below zero.
    /// </summary>
    public class TennisCache
    {
        public static TennisCache Instance { get; } = new TennisCache();

        private TennisCache()
        {
            Set = 1;
        }

        public bool MatchStarted { get; private set; }
        public TNPointType ScoreAway { get; private set; }
        public TNPointType ScoreHome { get; private set; }
        public int GamesAway { get; private set; }
        public int GamesHome { get; private set; }
        public int Set { get; private set; }
        public TNSide Side { get; private set; }
        public bool TieBreakDisplay { get; private set; }
        public bool BreakpointDisplay { get; private set; }

        /// <summary>Sends the match state to the client as one JSON line.</summary>
        public void UpdateMatch(LiveScoreClient client)
        {
            client.SendMessage("TennisState", this);
        }

        public void StartGame()
        {
            MatchStarted = true;
        }

        public void StopGame()
        {
            MatchStarted = false;
        }

        /// <summary>The away player wins a point.</summary>
        public void IncreaseScoreAway()
        {
            TNPointType away = ScoreAway, home = ScoreHome;
            if (WinPoint(ref away, ref home))
                GamesAway++;
            ScoreAway = away;
            ScoreHome = home;
        }

        /// <summary>The home player wins a point.</summary>
        public void IncreaseScoreHome()
        {
            TNPointType home = ScoreHome, away = ScoreAway;
            if (WinPoint(ref home, ref away))
                GamesHome++;
            ScoreHome = home;
            ScoreAway = away;
        }

        /// <summary>Takes back the away player's last point: advantage goes back to 40.</summary>
        public void DecreaseScoreAway()
        {
            ScoreAway = PointBack(ScoreAway);
        }

        public void DecreaseScoreHome()
        {
            ScoreHome = PointBack(ScoreHome);
        }

        public void SetScoreAway(TNPointType points)
        {
            ScoreAway = points;
        }

        public void SetScoreHome(TNPointType points)
        {
            ScoreHome = points;
        }

        public void ToggleTieBreakDisplay()
        {
            TieBreakDisplay = !TieBreakDisplay;
        }

        public void ToggleBreakpointDisplay()
        {
            BreakpointDisplay = !BreakpointDisplay;
        }

        public void ChangeSide(TNSide side)
        {
            Side = side;
        }

        public void IncreaseGamesAway()
        {
            GamesAway++;
        }

        public void DecreaseGamesAway()
        {
            GamesAway = Math.Max(0, GamesAway - 1);
        }

        public void IncreaseGamesHome()
        {
            GamesHome++;
        }

        public void DecreaseGamesHome()
        {
            GamesHome = Math.Max(0, GamesHome - 1);
        }

        public void IncreaseSet()
        {
            Set++;
        }

        /// <summary>Goes back one set, not before the first.</summary>
        public void DecreaseSet()
        {
            Set = Math.Max(1, Set - 1);
        }

        /// <summary>
        /// The winner of a point moves on: up to 40; at 40 against 40 to advantage; against the
        /// other's advantage back to deuce; otherwise the game is won and both go back to 0.
        /// Returns whether the game is won.
        /// </summary>
        private static bool WinPoint(ref TNPointType winner, ref TNPointType other)
        {
            if (winner < TNPointType.Forty)
                winner++;
            else if (winner == TNPointType.Forty && other == TNPointType.Forty)
                winner = TNPointType.Advantage;
            else if (winner == TNPointType.Forty && other == TNPointType.Advantage)
                other = TNPointType.Forty;
            else
            {
                winner = other = TNPointType.Zero;
                return true;
            }
            return false;
        }

        private static TNPointType PointBack(TNPointType points)
        {
            return points == TNPointType.Zero ? points : points - 1;
        }
    }
}
