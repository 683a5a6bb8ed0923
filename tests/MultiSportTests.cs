/*
 * Exercises the multi-sport cache through two servers and directly. The MultiSport and Volleyball
 * servers are started together. A score change sent to the Volleyball port adds to the one sent to
 * the MultiSport port, so both servers share one cache. Direct calls cover the game clock counting
 * up, the shot clock counting down and stopping at zero, and floors on counts and sides.
 */
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Data.DataClasses.Enums;
using LiveScoreServer.Sports.MultiSport.API;
using MineRia.LiveScore.SportsEngine.Sports.GenericSport;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class MultiSportTests
    {
        private static readonly MultiSportCache Game = MultiSportCache.Instance;

        [Fact]
        public void CommandsReachTheStateANewClientGets()
        {
            int port = TestClient.FreePort(), volleyball = TestClient.FreePort();
            Program.StartServer(SportType.MultiSport, port);
            Program.StartServer(SportType.Volleyball, volleyball);
            try
            {
                // Set to known values first: side Left so that CHANGE_SIDE has an effect, and away
                // score 0 so that DECREASE_SCORE_AWAY must stay at 0.
                Game.ChangeSide(GameSide.Left);
                while (Game.ScoreAway > 0)
                    Game.DecreaseScoreAway();
                int home = Game.ScoreHome, games = Game.GamesAway;
                bool shown = Game.ClockDisplayed;
                JObject state = TestClient.RunAndReconnect(port,
                    new { Command = "INCREASE_SCORE_HOME" }, new { Command = "INCREASE_GAMES_AWAY" },
                    new { Command = "SET_SHOT_CLOCK", Data = 24 }, new { Command = "TOGGLE_CLOCK" },
                    new { Command = "CHANGE_SIDE", Side = 1 }, new { Command = "DECREASE_SCORE_AWAY" });
                // Compared as one array so a failure shows every value at once; CHANGE_SIDE with
                // Side 1 is expected to make the home side Right.
                Assert.Equal(new object[] { "GAME_DATA", home + 1, games + 1, 24, !shown, (int)GameSide.Right, 0 },
                    new object[] { (string)state["Command"], (int)state["ScoreHome"], (int)state["GamesAway"], (int)state["ShotClock"]["Seconds"],
                        (bool)state["ClockDisplayed"], (int)state["HomeSide"], (int)state["ScoreAway"] });
                state = TestClient.RunAndReconnect(volleyball, new { Command = "INCREASE_SCORE_HOME" });
                // home + 2: one increase from the MultiSport port above and one from the
                // Volleyball port here.
                Assert.Equal(home + 2, (int)state["ScoreHome"]);
            }
            finally
            {
                MultiSportServerController.Stop();
                VolleyballServerController.Stop();
            }
        }

        [Fact]
        public void GameClockCountsUpAndShotClockCountsDownToZero()
        {
            Game.SetTime(100);
            Game.StartTime();
            Game.Clock.Tick();
            Game.StopTime();
            // The game clock counts up: 100 plus one tick is 101.
            Assert.Equal(101, Game.Clock.Seconds);
            Game.ResetTime();
            Assert.Equal(0, Game.Clock.Seconds);
            Game.SetShotClock(1);
            Game.StartShotClock();
            // The shot clock counts down from 1 to 0 and stops itself there.
            Game.ShotClock.Tick();
            Assert.Equal(0, Game.ShotClock.Seconds);
            Assert.False(Game.ShotClock.Running);
            Game.ResetShotClock();
            // ResetShotClock goes back to the last value set, 1, not to zero.
            Assert.Equal(1, Game.ShotClock.Seconds);
        }

        [Fact]
        public void GamesNeverGoBelowZeroAndAnUnknownSideChangesNothing()
        {
            while (Game.GamesHome > 0)
                Game.DecreaseGamesHome();
            Game.DecreaseGamesHome();
            Assert.Equal(0, Game.GamesHome);
            Game.ChangeSide(GameSide.Right);
            // Seven is no GameSide value; the call leaves the sides as they were, with AwaySide
            // always the opposite of HomeSide.
            Game.ChangeSide((GameSide)7);
            Assert.Equal(GameSide.Right, Game.HomeSide);
            Assert.Equal(GameSide.Left, Game.AwaySide);
        }
    }
}
