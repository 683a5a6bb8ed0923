/*
 * Tests the program start and the API server as a whole. A Baseball server's clients are counted
 * by ServerCache and can be cut off. An MMA server must keep working after bad input. An unknown
 * sport prints the usage, and JSONController reads single values. Each server test stops its
 * server in finally, so the port and the static Live state are free for the next test.
 */
using System;
using System.IO;
using System.Threading;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using Xunit;

namespace LiveScoreServer.Tests
{
    /// <summary>The start, the API server and ServerCache's view of the running sport.</summary>
    public class ServerTests
    {
        [Fact]
        public void ClientsOfTheStartedSportAreCountedAndDisconnected()
        {
            int port = TestClient.FreePort();
            // Selected before the start so that ServerCache reports connections for this sport.
            ServerCache.SelectedSportType = SportType.Baseball;
            Program.StartServer(SportType.Baseball, port);
            try
            {
                Assert.True(ServerCache.Live);
                using (TestClient first = new TestClient(port))
                using (TestClient second = new TestClient(port))
                {
                    // Each new client is first sent the full game state.
                    Assert.Equal("BB_GameData", (string)first.Receive()["Command"]);
                    Assert.Equal("BB_GameData", (string)second.Receive()["Command"]);
                    Assert.Equal(2, ServerCache.GetConnectionCount());

                    ServerCache.DisconnectConnections();

                    Assert.Equal(0, ServerCache.GetConnectionCount());
                    // A null line means the server closed this client's stream.
                    Assert.Null(first.ReceiveLine());
                }
            }
            finally
            {
                BaseballServerController.Stop();
            }
            Assert.False(ServerCache.Live);
            Assert.Empty(ServerCache.GetConnections());
        }

        [Fact]
        public void GarbageAndUnknownCommandsLeaveTheServerRunning()
        {
            int port = TestClient.FreePort();
            Program.StartServer(SportType.MMA, port);
            try
            {
                using (TestClient client = new TestClient(port))
                {
                    client.Receive();
                    // Not JSON, an unknown command and an object without Command, followed by a
                    // valid command; the last one taking effect shows the connection was still
                    // being read after the bad input.
                    client.Send("this is not json {");
                    client.Send(new { Command = "NO_SUCH_COMMAND" });
                    client.Send(new { NoCommand = 1 });
                    client.Send(new { Command = "SET_TIME", Data = 77 });
                }
                // Gives the server time to apply SET_TIME before the new client asks for the
                // state.
                Thread.Sleep(300);
                using (TestClient client = new TestClient(port))
                {
                    Assert.Equal(77, (int)client.Receive()["Clock"]["Seconds"]);
                }
            }
            finally
            {
                MMAServerController.Stop();
            }
        }

        [Fact]
        public void UnknownSportPrintsUsageAndFails()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console output is captured to check the usage text, and put back in finally.
            Console.SetOut(output);
            try
            {
                Assert.Equal(1, Program.Start(new[] { "Curling" }));
            }
            finally
            {
                Console.SetOut(console);
            }
            // The usage lists the sports separated by |.
            Assert.Contains("Baseball|Basketball", output.ToString());
        }

        [Fact]
        public void JsonValuesThatAreMissingOrMalformedReadAsDefaults()
        {
            Assert.Equal("BB_IncBalls", JSONController.GetCommand("{\"Command\":\"BB_IncBalls\",\"Base\":2}"));
            Assert.Equal(2, JSONController.GetInt32("{\"Command\":\"BB_ToggleBase\",\"Base\":2}", "Base"));
            // Text that is not JSON reads as null instead of throwing.
            Assert.Null(JSONController.GetCommand("not json"));
            // A value that is not a number reads as 0, and a missing one reads as the type's
            // default.
            Assert.Equal(0, JSONController.GetInt32("{\"Base\":\"second\"}", "Base"));
            Assert.False(JSONController.GetBoolean("{}", "Enabled"));
        }
    }
}
