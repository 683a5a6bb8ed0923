/*
 * Drives the shared SoccerCache through a server on a free port and directly. The clock counts up
 * and is capped by the half: the first half stops at 2700 seconds, and the second half resets to
 * 2700 and keeps counting. Score and half are checked against bad input. Values are recorded or
 * driven to zero first because the cache is shared.
 */
using System;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.Soccer.API;
using Newtonsoft.Json.Linq;
using SoccerControl;
using VideoRenderService.Plugins.Soccer;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class SoccerTests
    {
        private readonly SoccerCache cache = SoccerCache.Instance;

        [Fact]
        public void CommandsShowInTheStateANewClientGets()
        {
            int home = cache.ScoreHome, away = cache.ScoreAway;
            int port = TestClient.FreePort();
            Program.StartServer(SportType.Soccer, port);
            try
            {
                // rightDown twice raises the home score and down raises the away score, as the
                // asserts below expect.
                JObject state = TestClient.RunAndReconnect(port,
                    new { Command = "rightDown" },
                    new { Command = "rightDown" },
                    new { Command = "down" },
                    new { Command = "set_time", value = 2700 },
                    new { Command = "set_additional_time_enabled", value = true },
                    new { Command = "additional_time", value = 3 },
                    new { Command = "toggle_halftime", value = 1 });
                Assert.Equal("UpdateMatch", (string)state["Command"]);
                Assert.Equal(home + 2, (int)state["ScoreHome"]);
                Assert.Equal(away + 1, (int)state["ScoreAway"]);
                Assert.Equal(2700, (int)state["Clock"]["Seconds"]);
                Assert.True((bool)state["AdditionalTimeEnabled"]);
                Assert.Equal(3, (int)state["AdditionalTime"]);
                // toggle_halftime with value 1 is expected to select the second half.
                Assert.Equal((int)SCHalftime.SecondHalf, (int)state["HalfTime"]);
            }
            finally
            {
                SoccerServerController.Stop();
            }
        }

        [Fact]
        public void ScoreStaysAtZeroAndClockCountsUpToTheEndOfTheHalf()
        {
            // One more decrease than the score, so the last one is made at zero.
            for (int i = cache.ScoreAway; i >= 0; i--)
                cache.DecreaseScoreAway();
            Assert.Equal(0, cache.ScoreAway);

            cache.SetHalfTime(SCHalftime.FirstHalf);
            cache.SetTime(2699);
            cache.StartTime();
            cache.Clock.Tick();
            // Ticking from 2699 reaches 2700, the end of the first half, and the clock stops.
            Assert.Equal(2700, cache.Clock.Seconds);
            Assert.False(cache.Clock.Running);
            cache.StartTime();
            // At the end of the half, StartTime does not run the clock.
            Assert.False(cache.Clock.Running);

            cache.SetHalfTime(SCHalftime.SecondHalf);
            cache.SetTime(3000);
            // ResetTime in the second half goes to 2700, its start, not to zero.
            cache.ResetTime();
            Assert.Equal(2700, cache.Clock.Seconds);
            cache.StartTime();
            cache.Clock.Tick();
            cache.StopTime();
            Assert.Equal(2701, cache.Clock.Seconds);

            // An unknown half throws and leaves the current half unchanged.
            Assert.ThrowsAny<Exception>(() => cache.SetHalfTime((SCHalftime)9));
            Assert.Equal(SCHalftime.SecondHalf, cache.HalfTime);
        }
    }
}
