/*
 * Tests basketball both through its server and directly on the shared BasketballCache singleton.
 * The server test reads the server's first message, sends JSON commands, and polls the cache,
 * because the commands run on the server's connection thread. The direct tests call StartGame
 * first so the shared state begins from a known point.
 */
using System.Threading;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.Basketball.API;
using MineRia.LiveScore.SportsEngine.Basketball;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class BasketballTests
    {
        private static BasketballCache Game
        {
            get { return BasketballCache.Instance; }
        }

        [Fact]
        public void ServerRequestsCommandsAndRunsTheGame()
        {
            int port = TestClient.FreePort();
            Program.StartServer(SportType.Basketball, port);
            try
            {
                using (TestClient client = new TestClient(port))
                {
                    // The server's first message to a new connection is RequestCommands.
                    Assert.Equal("RequestCommands", (string)client.Receive()["Command"]);
                    client.Send(new { Command = "ResetTimer" });
                    // Points 0 adds nothing, so only the later 3 counts toward the ScoreHome of 3
                    // checked below.
                    client.Send(new { Command = "IncreaseScoreHome", Points = 0 });
                    client.Send(new { Command = "IncreaseScoreHome", Points = 3 });
                    client.Send(new { Command = "SetTime", Time = 600 });
                    client.Send(new { Command = "ToggleTimer" });
                    // SpinUntil polls for up to 2000 ms, because the command is handled on another
                    // thread.
                    Assert.True(SpinWait.SpinUntil(() => Game.TimerRunning, 2000));
                    // The tick is driven by hand instead of waiting real time, taking 600 down to
                    // 599. That is why TimeSeconds is expected between 1 and 599.
                    Game.Clock.Tick();
                    client.Send(new { Command = "ToggleTimer" });
                    Assert.True(SpinWait.SpinUntil(() => !Game.TimerRunning, 2000));
                    client.Send(new { Command = "StartTimer" });
                    Assert.True(SpinWait.SpinUntil(() => Game.TimerRunning, 2000));
                    // Stops the clock directly, so it does not keep running into later tests.
                    Game.StopTime();
                }
                // The checks run after the client is disposed; the cache keeps its state after the
                // connection closes.
                Assert.Equal(3, Game.ScoreHome);
                Assert.Equal(0, Game.ScoreAway);
                Assert.InRange(Game.TimeSeconds, 1, 599);
            }
            finally
            {
                BasketballServerController.Stop();
            }
        }

        [Fact]
        public void ShotClockRunsDownWithGameClockWhichStopsAtZero()
        {
            Game.StartGame();
            // Trace: time 2 and shot clock 14. One tick gives 1 and 13. A second tick gives 0 and
            // 12, and the clock stops by itself at zero. A third tick changes nothing. ResetTime
            // then restores the 2 last set, not 600.
            Game.SetTime(2);
            Game.ResetShotClockFouls();
            Game.StartTime();
            Game.Clock.Tick();
            Assert.Equal(1, Game.TimeSeconds);
            Assert.Equal(13, Game.ShotClock);
            Game.Clock.Tick();
            Assert.Equal(0, Game.TimeSeconds);
            Assert.Equal(12, Game.ShotClock);
            Assert.False(Game.TimerRunning);
            Game.Clock.Tick();
            Assert.Equal(12, Game.ShotClock);
            Game.ResetTime();
            Assert.Equal(2, Game.TimeSeconds);
            Game.ResetShotClock();
            Assert.Equal(24, Game.ShotClock);
        }

        [Fact]
        public void CountsNeverGoBelowZero()
        {
            Game.StartGame();
            Game.IncreaseScoreAway(2);
            // 2 less 3 is clamped to 0. Period, fouls and timeouts each stay at their floor.
            // SetTime(-1) gives 0, and 30 decreases from 24 stop the shot clock at 0.
            Game.DecreaseScoreAway(3);
            Game.DecreasePeriod();
            Game.DecreaseFoulsHome();
            Game.DecreaseTimeoutsAway();
            Game.SetTime(0);
            Game.SetTime(Game.TimeSeconds - 1);
            for (int i = 0; i < 30; i++)
                Game.DecreaseShotClock();
            Assert.Equal(0, Game.ScoreAway);
            Assert.Equal(1, Game.Period);
            Assert.Equal(0, Game.FoulsHome);
            Assert.Equal(0, Game.TimeoutsAway);
            Assert.Equal(0, Game.TimeSeconds);
            Assert.Equal(0, Game.ShotClock);
        }
    }
}
