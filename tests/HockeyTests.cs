/*
 * Drives the shared hockey cache both through the running server and directly. One test starts a
 * server on a free port, sends JSON commands and checks the state that a reconnecting client
 * reads. The others call the cache, its clock and its penalty list straight away. The cache is one
 * shared instance, so each test either records values first and asserts relative to them, or first
 * drives them to a known floor.
 */
using System.Linq;
using System.Threading;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.Hockey.API;
using MineRia.LiveScore.SportsEngine.Hockey;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class HockeyTests
    {
        private readonly HockeyCache cache = HockeyCache.Instance;

        [Fact]
        public void CommandsShowInTheStateANewClientGets()
        {
            // Read before the commands because the singleton keeps values from other tests; the
            // asserts below compare against these plus one.
            int home = cache.ScoreHome, shots = cache.ShotsAway;
            int port = TestClient.FreePort();
            Program.StartServer(SportType.Hockey, port);
            try
            {
                JObject state = TestClient.RunAndReconnect(port,
                    new { Command = "hockeyIncreaseHomeScore" },
                    new { Command = "hockeyIncreaseShotsAway" },
                    new { Command = "hockeyTime", time = 300 },
                    new { Command = "hockeyAddPenalty", side = 1, cardId = 7, playerName = "Lind", playerNumber = 17, penalty = (int)HockeyPenalty.Major });
                Assert.Equal("SyncClub", (string)state["Command"]);
                Assert.Equal(home + 1, (int)state["ScoreHome"]);
                Assert.Equal(shots + 1, (int)state["ShotsAway"]);
                Assert.Equal(300, (int)state["Clock"]["Seconds"]);
                JToken penalty = state["Penalties"]["Home"].Single(p => (int)p["CardId"] == 7);
                Assert.Equal("Lind", (string)penalty["PlayerName"]);
                Assert.Equal((int)HockeyPenalty.Major, (int)penalty["Penalty"]);
                // StartSeconds is game time when the penalty is given: period times 1200 minus the
                // countdown clock, e.g. period 1 with 300 left gives 900.
                Assert.Equal(cache.Period * 1200 - 300, (int)penalty["StartSeconds"]);

                state = TestClient.RunAndReconnect(port, new { Command = "hockeyRemovePenalty", side = 1, cardId = 7 });
                Assert.DoesNotContain(state["Penalties"]["Home"], p => (int)p["CardId"] == 7);
            }
            finally
            {
                // Stopped in finally so a failed assert does not leave the server bound to the
                // port.
                HockeyServerController.Stop();
            }
        }

        [Fact]
        public void ClockCountsDownToZeroAndGameTimeRunsAcrossPeriods()
        {
            // Counts the period down to 1; the extra call after the loop shows it does not go
            // below 1.
            while (cache.Period > 1)
                cache.DecreasePeriod();
            cache.DecreasePeriod();
            Assert.Equal(1, cache.Period);
            cache.SetTime(2);
            cache.StartTime();
            cache.Clock.Tick();
            cache.Clock.Tick();
            Assert.Equal(0, cache.Clock.Seconds);
            Assert.False(cache.Clock.Running);
            // With the clock counting down, game time is period × 1200 minus clock seconds: 1 ×
            // 1200 − 0 = 1200 here, and 2 × 1200 − 1190 = 1210 after the next period and SetTime.
            Assert.Equal(1200, cache.TotalGameSeconds);

            cache.IncreasePeriod();
            Assert.Equal(2, cache.Period);
            // A new period refills the clock to the full 1200 seconds.
            Assert.Equal(1200, cache.Clock.Seconds);
            cache.SetTime(1190);
            Assert.Equal(1210, cache.TotalGameSeconds);
        }

        [Fact]
        public void PartsOfASecondCountAcrossStopAndStart()
        {
            cache.SetTime(600);
            for (int i = 0; i < 5; i++)
            {
                cache.StartTime();
                // Each run lasts 0.9 s, less than one whole second, so the clock only moves if
                // leftover fractions carry over to the next start; the five runs (4.5 s) then take
                // 4 or 5 seconds off 600, and the range gives slack for timing.
                Thread.Sleep(900);
                cache.StopTime();
            }
            Assert.InRange(cache.Clock.Seconds, 594, 597);
        }

        [Fact]
        public void PenaltiesGoByCardAndCountsStayAtOrAboveZero()
        {
            cache.Penalties.SetPenalty(HockeySide.Away, 3, "Berg", HockeyPenalty.Minor, 60);
            // Same side and same card number: the second call must replace the first entry, since
            // Single below would throw on a duplicate.
            cache.Penalties.SetPenalty(HockeySide.Away, 3, "Berg", HockeyPenalty.DoubleMinor, 60);
            // An unknown card on Away, then a known card on the wrong side; both leave the Away
            // list unchanged.
            cache.Penalties.RemovePenalty(HockeySide.Away, 4);
            cache.Penalties.RemovePenalty(HockeySide.Home, 3);
            Assert.Equal(HockeyPenalty.DoubleMinor, cache.Penalties.Away.Single(p => p.CardId == 3).Penalty);

            // Runs one more time than the current count, so the last decrease is tried at zero.
            for (int i = cache.ScoreAway; i >= 0; i--)
                cache.DecreaseScoreAway();
            for (int i = cache.ShotsHome; i >= 0; i--)
                cache.DecreaseShotsHome();
            Assert.Equal(0, cache.ScoreAway);
            Assert.Equal(0, cache.ShotsHome);
        }
    }
}
