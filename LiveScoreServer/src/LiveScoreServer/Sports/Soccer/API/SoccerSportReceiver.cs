/*
 * Routes soccer commands that arrive as JSON text to the shared SoccerCache singleton. A newly
 * connected client is passed to the cache so it can bring that client up to date. For each
 * command, JSONController reads the action name, and a switch maps it to a single cache method,
 * logging the call first. Actions that carry a "value" field have it read as an int or bool before
 * the cache is called. Unknown actions are printed to the console and otherwise ignored.
 */
using System;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Data;
using System.Net.Sockets;
using VideoRenderService.Plugins.Soccer;
using SoccerControl;

namespace LiveScoreServer.Sports.Soccer.API
{
    /// <summary>
    /// Keeps no state of its own, so every instance acts on the same SoccerCache.Instance match.
    /// </summary>
    public class SoccerSportReceiver : ISportCommandReceiver
    {
        /// <summary>
        /// The receiver keeps no record of clients; it only passes the new one to
        /// SoccerCache.UpdateMatch.
        /// </summary>
        public void OnClientConnected(LiveScoreClient client)
        {
            SoccerCache.Instance.UpdateMatch(client);
        }

        /// <summary>
        /// String cases match exactly and are case-sensitive, so "Start" goes to default. A null
        /// action also goes to default. Each case logs before calling the cache, so the log entry
        /// is written even if the cache call throws.
        /// </summary>
        public void ProcessCommand(string command)
        {
            string API_Action = JSONController.GetCommand(command);
            switch (API_Action)
            {
                case "start":
                    {
                        LoggingController.AddLog(null, "[Api Call] Starting Game");
                        SoccerCache.Instance.StartGame();
                    }
                    break;
                case "stop":
                    {
                        LoggingController.AddLog(null, "[Api Call] Stopping Game");
                        SoccerCache.Instance.StopGame();
                    }
                    break;
                case "start_time":
                    {
                        LoggingController.AddLog(null, "[Api Call] Starting Time");
                        SoccerCache.Instance.StartTime();
                    }
                    break;
                case "stop_time":
                    {
                        LoggingController.AddLog(null, "[Api Call] Stopping Time");
                        SoccerCache.Instance.StopTime();
                    }
                    break;
                // "down" and "up" change the away score, and "rightDown" and "rightUp" change the
                // home score; the increase comes from the "down" names.
                case "down":
                    {
                        LoggingController.AddLog(null, "[Api Call] Increase Score Away");
                        SoccerCache.Instance.IncreaseScoreAway();
                    }
                    break;
                case "up":
                    {
                        LoggingController.AddLog(null, "[Api Call] Decrease Score Away");
                        SoccerCache.Instance.DecreaseScoreAway();
                    }
                    break;
                case "rightDown":
                    {
                        LoggingController.AddLog(null, "[Api Call] Increase Score Home");
                        SoccerCache.Instance.IncreaseScoreHome();
                    }
                    break;
                case "rightUp":
                    {
                        LoggingController.AddLog(null, "[Api Call] Decrease Score Home");
                        SoccerCache.Instance.DecreaseScoreHome();
                    }
                    break;
                case "reset_timer":
                    {
                        LoggingController.AddLog(null, "[Api Call] Reset Time");
                        SoccerCache.Instance.ResetTime();
                    }
                    break;
                // The integer goes straight to SetTime, with no range check here, so negative
                // values reach the cache unchanged.
                case "set_time":
                    {
                        int tiempo = JSONController.GetInt32(command, "value");
                        LoggingController.AddLog(null, "[Api Call] Set Time");
                        SoccerCache.Instance.SetTime(tiempo);
                    }
                    break;
                // The flag is read as a boolean from the same "value" field the numeric actions
                // use.
                case "set_additional_time_enabled":
                    {
                        bool additionaltimeEnabled = JSONController.GetBoolean(command, "value");
                        LoggingController.AddLog(null, "[Api Call] Set Additional Time Enable");
                        SoccerCache.Instance.SetAdditionalTimeEnabled(additionaltimeEnabled);
                    }
                    break;
                // The minutes are passed through unchecked, like set_time.
                case "additional_time":
                    {
                        int additionaltime = JSONController.GetInt32(command, "value");
                        LoggingController.AddLog(null, "[Api Call] Set Additional Time");
                        SoccerCache.Instance.SetAdditionalTime(additionaltime);
                    }
                    break;
                case "toggle_halftime":
                    {
                        // Despite the action name, this sets a given halftime state rather than
                        // toggling. SCHalftime is a byte enum, so the cast keeps the low byte: 256
                        // becomes 0, and it is not checked against defined SCHalftime members.
                        SCHalftime halftime = (SCHalftime)JSONController.GetInt32(command, "value");
                        LoggingController.AddLog(null, "[Api Call] Set Halftime");
                        SoccerCache.Instance.SetHalfTime(halftime);
                    }
                    break;
                // The sender gets no error back, and the console is used here rather than
                // LoggingController.
                default:
                    Console.WriteLine("Invalid Json Command received : " + command);
                    break;
            }
        }
    }
}
