/*
 * Drives the shared tennis cache singleton both through a running server and directly, checking
 * scoring, deuce and advantage, and the lower bounds of games and set. Because every test works on
 * the same instance, each one reads its starting values first and asserts relative to them. The
 * server test starts a server on a free port, sends batches of commands through a client that then
 * reconnects, and checks the state the new client receives.
 */
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.Tennis.API;
using LiveScoreServer.Sports.Tennis.Controllers;
using Newtonsoft.Json.Linq;
using TennisControl;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class TennisTests
    {
        private static TennisCache Cache { get { return TennisCache.Instance; } }

        [Fact]
        public void CommandsThroughTheServerShowInTheStateANewClientGets()
        {
            // Baselines are read before any command because earlier tests may already have changed
            // the shared cache.
            int games = Cache.GamesHome, set = Cache.Set;
            bool tieBreak = Cache.TieBreakDisplay;
            int port = TestClient.FreePort();
            Program.StartServer(SportType.Tennis, port);
            try
            {
                // Both scores are set to zero first, so the four rightDown commands end in exactly
                // one home game, leaving both scores at zero again.
                JObject state = TestClient.RunAndReconnect(port,
                    new { Command = "score_home", value = 0 },
                    new { Command = "score_away", value = 0 },
                    new { Command = "rightDown" }, new { Command = "rightDown" },
                    new { Command = "rightDown" }, new { Command = "rightDown" });
                Assert.Equal(games + 1, (int)state["GamesHome"]);
                Assert.Equal(0, (int)state["ScoreHome"]);
                Assert.Equal(0, (int)state["ScoreAway"]);

                state = TestClient.RunAndReconnect(port,
                    new { Command = "up" },
                    new { Command = "score_home", value = (int)TNPointType.Thirty },
                    new { Command = "right_update" },
                    new { Command = "set_right_up" },
                    new { Command = "tiebreak_display" });
                Assert.Equal(0, (int)state["ScoreAway"]);
                Assert.Equal((int)TNPointType.Thirty, (int)state["ScoreHome"]);
                // The expectation is games + 2 because the game won in the first batch carries
                // over into this one.
                Assert.Equal(games + 2, (int)state["GamesHome"]);
                Assert.Equal(set + 1, (int)state["Set"]);
                Assert.Equal(!tieBreak, (bool)state["TieBreakDisplay"]);
            }
            finally
            {
                // Stopping in finally ends the server even when an assertion fails.
                TennisServerController.Stop();
            }
        }

        [Fact]
        public void DeuceAndAdvantageDecideTheGame()
        {
            int games = Cache.GamesHome;
            // Starts at forty-forty, so a point from the away side gives Advantage and a home
            // point brings both back to Forty.
            Cache.SetScoreAway(TNPointType.Forty);
            Cache.SetScoreHome(TNPointType.Forty);
            Cache.IncreaseScoreAway();
            Assert.Equal(TNPointType.Advantage, Cache.ScoreAway);
            Cache.IncreaseScoreHome();
            Assert.Equal(TNPointType.Forty, Cache.ScoreAway);
            Assert.Equal(TNPointType.Forty, Cache.ScoreHome);
            Cache.IncreaseScoreHome();
            Assert.Equal(TNPointType.Advantage, Cache.ScoreHome);
            Cache.DecreaseScoreHome();
            Assert.Equal(TNPointType.Forty, Cache.ScoreHome);
            // From deuce, the first point gives Advantage and the second wins the game, resetting
            // both scores to Zero.
            Cache.IncreaseScoreHome();
            Cache.IncreaseScoreHome();
            Assert.Equal(games + 1, Cache.GamesHome);
            Assert.Equal(TNPointType.Zero, Cache.ScoreHome);
            Assert.Equal(TNPointType.Zero, Cache.ScoreAway);
        }

        [Fact]
        public void GamesAndSetNeverGoBelowTheirStart()
        {
            while (Cache.GamesAway > 0)
                Cache.DecreaseGamesAway();
            // This decrease happens at zero and must leave GamesAway there, just as the extra
            // DecreaseSet below must leave Set at 1.
            Cache.DecreaseGamesAway();
            Assert.Equal(0, Cache.GamesAway);
            Cache.IncreaseSet();
            while (Cache.Set > 1)
                Cache.DecreaseSet();
            Cache.DecreaseSet();
            Assert.Equal(1, Cache.Set);
        }
    }
}
