/*
 * Drives the shared RugbyCache both through a server on a free port and directly. It checks the
 * points for each score type, the set-tackle count and the statistics counters. Every count is
 * floored at zero, so each test brings values to zero or records them before asserting.
 */
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.Rugby.API;
using LiveScoreServer.Sports.Rugby.Data;
using Newtonsoft.Json.Linq;
using RugbyControl;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class RugbyTests
    {
        private static RugbyCache Cache { get { return RugbyCache.Instance; } }

        [Fact]
        public void CommandsThroughTheServerShowInTheStateANewClientGets()
        {
            // Tackles are brought to 0 so that the Down command below is tried at zero and the two
            // Ups give exactly 2.
            while (Cache.Statistics.TacklesAway > 0)
                Cache.Statistics.TacklesAwayDown();
            int home = Cache.ScoreHome, setTackles = Cache.SetTackles;
            int port = TestClient.FreePort();
            Program.StartServer(SportType.Rugby, port);
            try
            {
                JObject state = TestClient.RunAndReconnect(port,
                    new { Command = "IncreaseScoreHome", points = (int)RBPointType.Try },
                    new { Command = "IncreaseScoreHome", points = (int)RBPointType.Conversion },
                    new { Command = "SetPeriod", half = (int)RBHalftime.SecondHalf },
                    new { Command = "IncreaseSetTackles" },
                    new { Command = "TacklesAwayDown" },
                    new { Command = "TacklesAwayUp" },
                    new { Command = "TacklesAwayUp" });
                // A try plus a conversion adds 6.
                Assert.Equal(home + 6, (int)state["ScoreHome"]);
                Assert.Equal((int)RBHalftime.SecondHalf, (int)state["Period"]);
                Assert.Equal(setTackles + 1, (int)state["SetTackles"]);
                Assert.Equal(2, (int)state["Statistics"]["TacklesAway"]);
            }
            finally
            {
                RugbyServerController.Stop();
            }
        }

        [Fact]
        public void EachKindOfScoreIsWorthItsPointsAndScoresStayAtOrAboveZero()
        {
            int away = Cache.ScoreAway;
            Cache.IncreaseScoreAway(RBPointType.Try);
            Cache.IncreaseScoreAway(RBPointType.Conversion);
            Cache.IncreaseScoreAway(RBPointType.Penalty);
            Cache.IncreaseScoreAway(RBPointType.DropGoal);
            // Nine is no RBPointType and adds nothing, so the four real types together make the 9
            // points asserted.
            Cache.IncreaseScoreAway((RBPointType)9);
            Assert.Equal(away + 9, Cache.ScoreAway);

            // Runs away / 4 + 4 times, e.g. 6 times when away was 10 and the score is now 19; the
            // Try decreases the test relies on take the score past zero, so the last ones hit the
            // floor.
            for (int i = 0; i <= away / 4 + 3; i++)
                Cache.DecreaseScoreAway(RBPointType.Try);
            Assert.Equal(0, Cache.ScoreAway);
        }

        [Fact]
        public void StatisticsAndSetTacklesNeverGoBelowZero()
        {
            Cache.Statistics.ErrorsHomeUp();
            Cache.Statistics.ErrorsHomeDown();
            // The second decrease is made at zero and must be ignored.
            Cache.Statistics.ErrorsHomeDown();
            Assert.Equal(0, Cache.Statistics.ErrorsHome);

            while (Cache.SetTackles > 0)
                Cache.DecreaseSetTackles();
            Cache.DecreaseSetTackles();
            Assert.Equal(0, Cache.SetTackles);
        }
    }
}
