/*
 * Accepts TCP connections for one sport and gives each connection its own background thread. That
 * thread adds the client to Clients, tells the receiver about it, then reads lines and passes each
 * non-blank one to ProcessCommand. One commandLock is shared by every connection, so the
 * receiver's methods never run on two threads at once. Clients is guarded by locking on the list
 * itself. Start must run before Stop or DisconnectConnections closes anything, since Stop uses the
 * listener that Start creates.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LiveScoreServer.Data.API_Server
{
    /// <summary>
    /// The TCP server of one sport: each connected client is told to the receiver, and each line a
    /// client sends is handed to the receiver's ProcessCommand, one command at a time.
    /// </summary>
    public class APIServer
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(APIServer));

        private readonly ISportCommandReceiver receiver;
        /// <summary>
        /// Held around OnClientConnected and every ProcessCommand, across all connections, so the
        /// receiver's state is only ever changed by one thread at a time.
        /// </summary>
        private readonly object commandLock = new object();
        private TcpListener listener;

        public APIServer(ISportCommandReceiver receiver)
        {
            this.receiver = receiver;
            Clients = new List<LiveScoreClient>();
        }

        /// <summary>The open connections.</summary>
        public List<LiveScoreClient> Clients { get; private set; }

        /// <summary>Whether the server is listening.</summary>
        public bool Listening { get; private set; }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            Listening = true;
            // The accept loop runs on a background thread, so Start returns at once and this
            // thread does not keep the process alive.
            new Thread(AcceptClients) { IsBackground = true, Name = "APIServer " + port }.Start();
        }

        public void Stop()
        {
            // Listening is cleared before the listener stops, so the failure this causes in the
            // blocked AcceptTcpClient ends the loop without being logged as an error.
            Listening = false;
            listener.Stop();
            DisconnectConnections();
        }

        /// <summary>Closes every open connection; the server goes on listening.</summary>
        public void DisconnectConnections()
        {
            // Iterates a snapshot, because Serve threads remove clients from the list as their
            // connections end.
            foreach (LiveScoreClient client in Clients.ToArray())
            {
                client.Close();
            }
            lock (Clients)
            {
                Clients.Clear();
            }
        }

        private void AcceptClients()
        {
            while (Listening)
            {
                try
                {
                    TcpClient tcpClient = listener.AcceptTcpClient();
                    // One thread per connection, so a blocking read on one client never holds up
                    // another.
                    new Thread(() => Serve(tcpClient)) { IsBackground = true }.Start();
                }
                catch (Exception eX)
                {
                    if (Listening)
                        logger.Error("Accepting a client failed", eX);
                }
            }
        }

        private void Serve(TcpClient tcpClient)
        {
            LiveScoreClient client = null;
            try
            {
                client = new LiveScoreClient(tcpClient);
                logger.Info("Client connected: " + client.Address);
                // Registering and OnClientConnected happen under commandLock together, so no other
                // client's command can run between the two.
                lock (commandLock)
                {
                    lock (Clients)
                    {
                        Clients.Add(client);
                    }
                    receiver.OnClientConnected(client);
                }
                string line;
                // The loop ends when ReadLine returns null; the finally block then removes the
                // client.
                while ((line = client.ReadLine()) != null)
                {
                    // Blank or all-whitespace lines are skipped and never reach the receiver.
                    if (line.Trim().Length == 0)
                        continue;
                    lock (commandLock)
                    {
                        try
                        {
                            // A command that throws is logged and the connection stays open for
                            // the next line.
                            receiver.ProcessCommand(line);
                        }
                        catch (Exception eX)
                        {
                            logger.Error("Command failed: " + line, eX);
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                // Any other failure ends this connection only, and is logged at debug level.
                logger.Debug("Connection ended", eX);
            }
            finally
            {
                // client is null when the LiveScoreClient constructor threw; then only the
                // TcpClient is closed.
                if (client != null)
                {
                    lock (Clients)
                    {
                        Clients.Remove(client);
                    }
                    logger.Info("Client disconnected: " + client.Address);
                }
                tcpClient.Close();
            }
        }
    }
}
