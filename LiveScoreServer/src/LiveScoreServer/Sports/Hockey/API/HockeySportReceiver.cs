/*
 * Turns JSON commands from clients into changes to the hockey game state. ProcessCommand reads the
 * action name from the raw command text, matches it against fixed strings, logs the action through
 * LoggingController, and then calls the matching method on HockeyCache.Instance. Any parameters
 * are read from the same command text. OnClientConnected is separate and sends club data to each
 * newly connected client. The class keeps no state of its own; all game state is reached through
 * HockeyCache.Instance.
 */
using System;
/*
 *Created for sending commands from client to sports engine.
 */
using MineRia.LiveScore.SportsEngine.Hockey;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;

namespace LiveScoreServer.Sports.Hockey.API
{
    /// <summary>
    /// Implements ISportCommandReceiver for hockey. It has no fields, so every call acts on
    /// whatever HockeyCache.Instance holds at the time.
    /// </summary>
    public class HockeySportReceiver : ISportCommandReceiver
    {
        
        public HockeySportReceiver()
        {
        }

        /// <summary>
        /// Runs on each new connection, so a client gets club data before it sends any command.
        /// </summary>
        public void OnClientConnected(LiveScoreClient client)
        {
            ClubSynchronization.SyncClub(client);
        }
        

        /// <summary>
        /// The command string is parsed twice: once for the action name, and again in some cases
        /// for named fields such as time, side or cardId.
        /// </summary>
        public void ProcessCommand(string command)
        {
            String actionValue = JSONController.GetCommand(command);
            // Matching is exact, case-sensitive string comparison on the action name, so a
            // misspelled or differently cased action falls through to the default branch.
            switch (actionValue)
            {
                case "hockeyStartGame":
                    LoggingController.AddLog(null, "Starting Game");
                    HockeyCache.Instance.StartGame();
                    break;
                case "hockeyStopGame":
                    LoggingController.AddLog(null, "Stopping game");
                    HockeyCache.Instance.StopGame();
                    break;
                case "hockeyStartTime":
                    LoggingController.AddLog(null, "Starting time");
                    HockeyCache.Instance.StartTime();
                    break;
                case "hockeyStopTime":
                    LoggingController.AddLog(null, "Stop time");
                    HockeyCache.Instance.StopTime();
                    break;
                case "hockeyIncreasePeriod":
                    LoggingController.AddLog(null, "Increase period");
                    HockeyCache.Instance.IncreasePeriod();
                    break;
                case "hockeyDecreasePeriod":
                    LoggingController.AddLog(null, "Decrease period");
                    HockeyCache.Instance.DecreasePeriod();
                    break;
                case "hockeyIncreasePlusScoreAway":
                    LoggingController.AddLog(null, "Increase away score");
                    HockeyCache.Instance.IncreaseScoreAway();
                    break;
                case "hockeyDecreaseAwayScore":
                    LoggingController.AddLog(null, "Decrease away score");
                    HockeyCache.Instance.DecreaseScoreAway();
                    break;
                case "hockeyIncreaseHomeScore":
                    LoggingController.AddLog(null, "Increase home score");
                    HockeyCache.Instance.IncreaseScoreHome();
                    break;
                case "hockeyDecreaseHomeScore":
                    LoggingController.AddLog(null, "Decrease home score");
                    HockeyCache.Instance.DecreaseScoreHome();
                    break;
                case "hockeyIncreaseShotsAway":
                    LoggingController.AddLog(null, "Increase shots away");
                    HockeyCache.Instance.IncreaseShotsAway();
                    break;
                case "hockeyDecreaseShotsAway":
                    LoggingController.AddLog(null, "Decrease shots away");
                    HockeyCache.Instance.DecreaseShotsAway();
                    break;
                case "hockeyIncreaseShotsHome":
                    LoggingController.AddLog(null, "Increase shots home");
                    HockeyCache.Instance.IncreaseShotsHome();
                    break;
                case "hockeyDecreaseShotsHome":
                    LoggingController.AddLog(null, "Decrease shots home");
                    HockeyCache.Instance.DecreaseShotsHome();
                    break;
                case "hockeyTime":
                    // The time field is read as a whole number of seconds and passed directly to
                    // SetTime, so a value of 90 means one and a half minutes.
                    int seconds = JSONController.GetInt32(command, "time");
                    LoggingController.AddLog(null, "Time set to: " + seconds);
                    HockeyCache.Instance.SetTime(seconds);
                    break;
                case "hockeyResetTime":
                    LoggingController.AddLog(null, "Resetting time");
                    HockeyCache.Instance.ResetTime();
                    break;
                case "hockeyAddPenalty":
                    //Penalty preparation
                    int side = JSONController.GetInt32(command, "side");
                    int cardId = JSONController.GetInt32(command, "cardId");
                    string playerName = JSONController.GetString(command, "playerName");
                    int playerNumber = JSONController.GetInt32(command, "playerNumber");
                    Data.HockeySide parsedSide = (Data.HockeySide)side;
                    Data.HockeyPenalty penalty = (Data.HockeyPenalty)JSONController.GetInt32(command, "penalty");

                    LoggingController.AddLog(null, "Setting penalty for" + playerName);
                    // The penalty is stamped with HockeyCache.Instance.TotalGameSeconds as it
                    // stands when the command arrives, which ties the penalty to the game clock at
                    // that moment.
                    HockeyCache.Instance.Penalties.SetPenalty(parsedSide, cardId, playerName, penalty, HockeyCache.Instance.TotalGameSeconds);
                    break;
                case "hockeyRemovePenalty":
                    //Penalty removal
                    int removeSide = JSONController.GetInt32(command, "side");
                    // A penalty to remove is identified only by its side and cardId; no player
                    // details are read for removal.
                    int removeCardId = JSONController.GetInt32(command, "cardId");
                    Data.HockeySide removeParsedSide = (Data.HockeySide)removeSide;

                    LoggingController.AddLog(null, "Remove penalty for card: " + removeCardId);
                    HockeyCache.Instance.Penalties.RemovePenalty(removeParsedSide, removeCardId);
                    break;
                // Unknown actions change no state and are written to the console with the full
                // command text rather than passed to LoggingController.
                default:
                    Console.WriteLine("Got unknown action from API_Controller:" + command);
                    break;
            }
        }
    }
}
