/*
 * Runs MMA commands through a server on a free port and calls the shared MMACache directly,
 * checking round counting and that a running clock stops at zero.
 */
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.MMA.API;
using LiveScoreServer.Sports.MMA.Data;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class MMATests
    {
        private static readonly MMACache Fight = MMACache.Instance;

        [Fact]
        public void CommandsReachTheStateANewClientGets()
        {
            int port = TestClient.FreePort();
            Program.StartServer(SportType.MMA, port);
            try
            {
                // Brings the round to 1 so the commands below give a known result: DECREASE at 1
                // stays at 1, then two increases give 3.
                while (Fight.Round > 1)
                    Fight.DecreaseRounds();
                JObject state = TestClient.RunAndReconnect(port,
                    new { Command = "DECREASE_ROUNDS" }, new { Command = "INCREASE_ROUNDS" }, new { Command = "INCREASE_ROUNDS" },
                    new { Command = "SET_TIME", Data = 180 }, new { Command = "START_TIME" }, new { Command = "STOP_TIME" });
                Assert.Equal("GAME_DATA", (string)state["Command"]);
                Assert.Equal(3, (int)state["Round"]);
                // One second of slack because the clock may run briefly between START_TIME and
                // STOP_TIME.
                Assert.InRange((int)state["Clock"]["Seconds"], 179, 180);
                Assert.False((bool)state["Clock"]["Running"]);
            }
            finally
            {
                MMAServerController.Stop();
            }
        }

        [Fact]
        public void RunningClockSetToZeroStopsThere()
        {
            Fight.SetTime(60);
            Fight.StartTime();
            // Setting zero on a running clock stops it, and a later Tick leaves it at zero.
            Fight.SetTime(0);
            Assert.False(Fight.Clock.Running);
            Fight.Clock.Tick();
            Assert.Equal(0, Fight.Clock.Seconds);
        }
    }
}
