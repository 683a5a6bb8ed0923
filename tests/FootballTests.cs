/*
 * Tests football through its server and directly on the shared FootballCache singleton. The server
 * test sends commands, reconnects, and checks the FootballState snapshot that a new client
 * receives first. The direct test calls StartGame and then walks each count against its floor or
 * cap.
 */
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.Football.API;
using LiveScoreServer.UI.Basic.Sports.Football;
using LiveScoreServer.UI.Plugins.Football.Base;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class FootballTests
    {
        private static FootballCache Game
        {
            get { return FootballCache.Instance; }
        }

        [Fact]
        public void NewClientGetsTheStateTheCommandsLeft()
        {
            int port = TestClient.FreePort();
            Program.StartServer(SportType.Football, port);
            try
            {
                // Trace: StartGame resets the game, then +7 and +0 give 7. Down 3 with 8 yards,
                // and possession goes Home. The quarter moves from 1 to 2, and the away timeouts
                // end at 3. The clock keeps its 900-second full length. The command fields
                // gameDown, gameYards and gamePossession come back as Down, YardsToGo and
                // Possession.
                JObject state = TestClient.RunAndReconnect(port,
                    new { Command = "App.PanelGame.StartGame" },
                    new { Command = "App.PanelTeam.IncrementScoreHome", Score = 7 },
                    new { Command = "App.PanelTeam.IncrementScoreHome", Score = 0 },
                    new { Command = "App.PanelGame.SetDownsYards", gameDown = 3, gameYards = 8 },
                    new { Command = "App.PanelGame.SetPossession", gamePossession = (int)FBPossession.Home },
                    new { Command = "App.PanelGame.IncrementQuarter" },
                    new { Command = "App.PanelGame.IncrementTimeoutAway" });
                Assert.Equal("FootballState", (string)state["Command"]);
                Assert.Equal(7, (int)state["ScoreHome"]);
                Assert.Equal(3, (int)state["Down"]);
                Assert.Equal(8, (int)state["YardsToGo"]);
                Assert.Equal((int)FBPossession.Home, (int)state["Possession"]);
                Assert.Equal(2, (int)state["Quarter"]);
                Assert.Equal(3, (int)state["TimeoutsAway"]);
                Assert.Equal(900, (int)state["Clock"]["Seconds"]);
            }
            finally
            {
                FootballServerController.Stop();
            }
        }

        /// <summary>
        /// Trace: 3 less 7 is clamped to 0, the quarter stays at 1, and four home timeout decreases
        /// end at 0. SetDownsGoal(5) caps the down at 4 and sets GoalToGo. ResetDownsYards gives
        /// 1st and 10 and clears GoalToGo.
        /// </summary>
        [Fact]
        public void DownsAndCountsStayInBounds()
        {
            Game.StartGame();
            Game.IncreaseScoreAway(3);
            Game.DecreaseScoreAway(7);
            Game.DecreaseQuarter();
            for (int i = 0; i < 4; i++)
                Game.TimeoutHomeDown();
            Game.TimeoutAwayUp();
            Assert.Equal(0, Game.ScoreAway);
            Assert.Equal(1, Game.Quarter);
            Assert.Equal(0, Game.TimeoutsHome);
            Assert.Equal(3, Game.TimeoutsAway);
            Game.SetDownsGoal(5);
            Assert.Equal(4, Game.Down);
            Assert.True(Game.GoalToGo);
            Game.ResetDownsYards();
            Assert.Equal(1, Game.Down);
            Assert.Equal(10, Game.YardsToGo);
            Assert.False(Game.GoalToGo);
        }
    }
}
