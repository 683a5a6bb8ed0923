/*
 * Tests baseball both through the server and directly on BaseballCache.Instance. Because the cache
 * is a shared singleton whose state carries over between tests, each test reads its starting
 * values or first drives the state to a known point. The server test sends commands, reconnects,
 * and checks the state snapshot a new client receives.
 */
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.Baseball.Data;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class BaseballTests
    {
        private static readonly BaseballCache Game = BaseballCache.Instance;

        [Fact]
        public void CommandsReachTheStateANewClientGets()
        {
            int port = TestClient.FreePort();
            // The server is stopped in finally, so a failed assertion still frees the port and the
            // controller for later tests.
            Program.StartServer(SportType.Baseball, port);
            try
            {
                // Baseline values are read first, since other tests may already have changed the
                // singleton.
                int home = Game.ScoreHome;
                bool second = Game.SecondBase, first = Game.FirstBase;
                object inc = new { Command = "BB_IncBalls" };
                // Expected trace: two score increments give home + 2, and ToggleBase 2 flips
                // second base. Four IncBalls still end at 3 balls. ToggleBase 0 leaves first base
                // as it was. The unknown command comes last, and the server still answers the
                // reconnect.
                JObject state = TestClient.RunAndReconnect(port,
                    new { Command = "BB_IncScoreHome" }, new { Command = "BB_IncScoreHome" },
                    new { Command = "BB_ToggleBase", Base = 2 }, inc, inc, inc, inc,
                    new { Command = "BB_ToggleBase", Base = 0 }, new { Command = "BB_NoSuchCommand" });
                Assert.Equal("BB_GameData", (string)state["Command"]);
                Assert.Equal(home + 2, (int)state["ScoreHome"]);
                Assert.Equal(!second, (bool)state["SecondBase"]);
                Assert.Equal(first, (bool)state["FirstBase"]);
                Assert.Equal(3, (int)state["Balls"]);
            }
            finally
            {
                BaseballServerController.Stop();
            }
        }

        [Fact]
        public void CountStaysWithinItsBoundsAndNeverBelowZero()
        {
            // With balls at 0, a decrease stays 0. Four strikes and four outs each stop at 2,
            // giving {0, 2, 2}.
            Game.ResetAtBat();
            Game.DecreaseBalls();
            for (int i = 0; i < 4; i++)
            {
                Game.IncreaseStrikes();
                Game.IncreaseOuts();
            }
            Assert.Equal(new[] { 0, 2, 2 }, new[] { Game.Balls, Game.Strikes, Game.Outs });
            // Hits are drained to 0, one extra decrease keeps them at 0, and the same holds for
            // the pitch count after its reset.
            while (Game.HitsAway > 0)
                Game.DecreaseHitsAway();
            Game.DecreaseHitsAway();
            Game.ResetPitchCount();
            Game.DecreasePitchCount();
            Assert.Equal(new[] { 0, 0 }, new[] { Game.HitsAway, Game.PitchCount });
            bool third = Game.ThirdBase;
            // Base 4 is out of range, so third base does not change.
            Game.ToggleBase(4);
            Assert.Equal(third, Game.ThirdBase);
        }

        [Fact]
        public void ChangeSidesClearsTheHalfInningAndAdvancesAfterTheBottom()
        {
            // Drives the inning down to 1, checks that one more decrease stays at 1, and moves to
            // the top of the inning if needed.
            while (Game.Inning > 1)
                Game.DecreaseInning();
            Game.DecreaseInning();
            if (!Game.TopOfInning)
                Game.ChangeSides();
            Assert.Equal(1, Game.Inning);
            Game.IncreaseOuts();
            Game.IncreaseStrikes();
            if (!Game.FirstBase)
                Game.ToggleBase(1);
            // From the top of the 1st, ChangeSides goes to the bottom of the 1st and clears outs,
            // strikes and bases. The next ChangeSides, from the bottom, moves to the top of the
            // 2nd.
            Game.ChangeSides();
            Assert.Equal(new object[] { 1, false, 0, 0, false }, new object[] { Game.Inning, Game.TopOfInning, Game.Outs, Game.Strikes, Game.FirstBase });
            Game.ChangeSides();
            Assert.Equal(new object[] { 2, true }, new object[] { Game.Inning, Game.TopOfInning });
        }
    }
}
