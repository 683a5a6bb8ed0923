/*
 * Routes text commands from app clients to the MMA game state, and hands each newly connected
 * client to MMAServerController for its game data. ProcessCommand takes the command name out of
 * the message with JSONController and matches it against a fixed set of names. For a match it logs
 * the action, then calls the matching method on MMACache.Instance. Only SET_TIME reads a further
 * field from the message. The class holds no fields, so all state it changes lives behind the
 * cache.
 */
namespace LiveScoreServer.Sports.MMA.API
{
    using System;
    using LiveScoreServer.Data;
    using LiveScoreServer.Data.API_Server;
    using LiveScoreServer.Sports.MMA.Data;
    
    
    /// <summary>
    /// Used as a place to receive API commands which come from the mobile app or other devices that communicate with the server app.
    ///             This class does not monitor commands from the feed monitors.
    /// </summary>
    public class MMASportReceiver : ISportCommandReceiver
    {
        
        #region Public Methods and Operators
        
        /// <summary>
        /// The on client connected.
        /// </summary>
        /// <param name="client">The client information.</param>
        public void OnClientConnected(LiveScoreClient client)
        {
            // Sending the initial game data is left to MMAServerController; this receiver only
            // passes the client on.
            MMAServerController.SendGameData(client);
        }
        
        /// <summary>
        /// The process command.
        /// </summary>
        /// <param name="command">The command to be processed.</param>
        public void ProcessCommand(string command)
        {
            // The full message stays in command because SET_TIME later reads its Data field from
            // the same text.
            string cmd = JSONController.GetCommand(command);
            // A C# string switch matches exactly and case-sensitively, so "start_game" or a name
            // with extra spaces falls to default.
            switch (cmd)
            {
                case "START_GAME":
                {
                    // Each case logs before calling the cache, so the log entry is written even if
                    // the cache call then throws.
                    LoggingController.AddLog(null, "Starting Game");
                    MMACache.Instance.StartGame();
                    break;
                }

                case "STOP_GAME":
                {
                    LoggingController.AddLog(null, "Stopping Game");
                    MMACache.Instance.StopGame();
                    break;
                }

                case "INCREASE_ROUNDS":
                {
                    LoggingController.AddLog(null, "Increasing Rounds");
                    MMACache.Instance.IncreaseRounds();
                    break;
                }

                case "DECREASE_ROUNDS":
                {
                    LoggingController.AddLog(null, "Decreasing Rounds");
                    MMACache.Instance.DecreaseRounds();
                    break;
                }

                case "START_TIME":
                {
                    LoggingController.AddLog(null, "Starting Timer");
                    MMACache.Instance.StartTime();
                    break;
                }

                case "STOP_TIME":
                {
                    LoggingController.AddLog(null, "Stopping Timer");
                    MMACache.Instance.StopTime();
                    break;
                }

                case "SET_TIME":
                {
                    // Data is read as an integer before logging so the value can go into the
                    // message; for Data 90, the value 90 is logged and passed to SetTime. If
                    // reading it throws, neither the log nor the time change happens.
                    int value = JSONController.GetInt32(command, "Data");
                    LoggingController.AddLog(null, "Setting Time to" + value);
                    MMACache.Instance.SetTime(value);
                    break;
                }

                case "RESET_TIME":
                {
                    LoggingController.AddLog(null, "Resetting Time");
                    MMACache.Instance.ResetTime();
                    break;
                }

                default:
                {
                    // Unknown names are printed to the console rather than sent to
                    // LoggingController, and they change no game state. The whole message is
                    // printed, not just the extracted name.
                    Console.WriteLine("Cammand not yet supported: " + command);
                    break;
                }
            }
        }

        #endregion
    }
}
