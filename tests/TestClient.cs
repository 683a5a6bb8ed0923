using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LiveScoreServer.Data.API_Server;
using Newtonsoft.Json.Linq;

// The sports' caches, servers and settings are process-wide singletons: test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LiveScoreServer.Tests
{
    /// <summary>A device on loopback that speaks the wire protocol: one JSON object per line.</summary>
    public sealed class TestClient : IDisposable
    {
        private readonly TcpClient tcp;
        private readonly StreamReader reader;
        private readonly StreamWriter writer;

        public TestClient(int port)
        {
            tcp = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 };
            reader = new StreamReader(tcp.GetStream(), Encoding.UTF8);
            writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
        }

        public void Send(string line)
        {
            writer.WriteLine(line);
        }

        public void Send(object command)
        {
            Send(JObject.FromObject(command).ToString(Newtonsoft.Json.Formatting.None));
        }

        /// <summary>The next line; null once the server closed the connection.</summary>
        public string ReceiveLine()
        {
            return reader.ReadLine();
        }

        public JObject Receive()
        {
            return JObject.Parse(ReceiveLine());
        }

        public void Dispose()
        {
            tcp.Close();
        }

        /// <summary>Runs the commands on a fresh connection, then returns the state a new client gets on connect.</summary>
        public static JObject RunAndReconnect(int port, params object[] commands)
        {
            using (TestClient client = new TestClient(port))
            {
                client.Receive();
                foreach (object command in commands)
                    client.Send(command);
            }
            Thread.Sleep(300);
            using (TestClient client = new TestClient(port))
            {
                return client.Receive();
            }
        }

        /// <summary>A free port on this machine.</summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
