using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace LiveScoreServer.Data.API_Server
{
    /// <summary>
    /// One connected device: reads its command lines and sends it one JSON line per message.
    /// </summary>
    public class LiveScoreClient
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(LiveScoreClient));

        private readonly TcpClient tcpClient;
        private readonly StreamReader reader;
        private readonly StreamWriter writer;
        private readonly object sendLock = new object();

        public LiveScoreClient(TcpClient client)
        {
            tcpClient = client;
            Address = client.Client.RemoteEndPoint.ToString();
            NetworkStream stream = client.GetStream();
            reader = new StreamReader(stream, new UTF8Encoding(false));
            writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
        }

        /// <summary>The remote end point, for the log.</summary>
        public string Address { get; private set; }

        /// <summary>The next line the client sent; null once it has closed.</summary>
        public string ReadLine()
        {
            return reader.ReadLine();
        }

        /// <summary>Sends one message as one JSON line. A closed connection is logged, not thrown.</summary>
        public void SendMessage(string command, object data)
        {
            string line = JSONController.Serialize(command, data);
            try
            {
                lock (sendLock)
                {
                    writer.WriteLine(line);
                }
            }
            catch (Exception eX)
            {
                logger.Warn("Sending to " + Address + " failed", eX);
            }
        }

        public void Close()
        {
            tcpClient.Close();
        }
    }
}
