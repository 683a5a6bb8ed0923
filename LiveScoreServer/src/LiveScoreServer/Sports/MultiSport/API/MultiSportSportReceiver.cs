/*
 * Routes text commands from app clients to the multi-sport game state reached through
 * MultiSportCache.Instance, and hands newly connected clients to MultiSportServerController for
 * their game data. ProcessCommand extracts the command name with JSONController and matches it
 * exactly against the cases below. For a match it logs the action and calls the matching cache
 * method. The commands cover game start and stop, the main clock, the shot clock, home and away
 * score and games counters, two display toggles and a side change. SET_TIME and SET_SHOT_CLOCK
 * read an integer from the message's Data field, CHANGE_SIDE reads Side, and the rest carry no
 * payload.
 */
namespace LiveScoreServer.Sports.MultiSport.API
{
    using System;
    using LiveScoreServer.Data;
    using LiveScoreServer.Data.API_Server;
    using LiveScoreServer.Data.DataClasses.Enums;
    using LiveScoreServer.Sports.AllSports;
    using MineRia.LiveScore.SportsEngine.Sports.GenericSport;
    
    
    /// <summary>
    /// Used as a place to receive commands which come from the mobile
    ///             app or other devices that communicate with the server app.
    ///             This class does not monitor commands from the feed monitors.
    /// </summary>
    public class MultiSportSportReceiver : ISportCommandReceiver
    {
        
        #region Public Methods and Operators
        
        /// <summary>
        /// The on client connected.
        /// </summary>
        /// <param name="client">The client information.</param>
        public void OnClientConnected(LiveScoreClient client)
        {
            // Building and sending the game data is left to MultiSportServerController; this
            // receiver only passes the client on.
            MultiSportServerController.SendGameData(client);
        }
        
        /// <summary>
        /// The process command.
        /// </summary>
        /// <param name="command">The command to be processed.</param>
        public void ProcessCommand(string command)
        {
            // command keeps the full message text because three cases read extra fields (Data or
            // Side) from it after the name is taken out.
            string cmd = JSONController.GetCommand(command);
            // Matching is exact and case-sensitive, so any name not spelled precisely as below
            // goes to default.
            switch (cmd)
            {
                case "START_GAME":
                {
                    // Each case logs before calling the cache, so the log entry exists even if the
                    // cache call then throws.
                    LoggingController.AddLog(null, "Starting Game");
                    MultiSportCache.Instance.StartGame();
                    break;
                }

                case "STOP_GAME":
                {
                    LoggingController.AddLog(null, "Stopping Game");
                    MultiSportCache.Instance.StopGame();
                    break;
                }

                case "START_TIME":
                {
                    LoggingController.AddLog(null, "Starting Timer");
                    MultiSportCache.Instance.StartTime();
                    break;
                }

                case "STOP_TIME":
                {
                    LoggingController.AddLog(null, "Stopping Timer");
                    MultiSportCache.Instance.StopTime();
                    break;
                }

                // Score and games have separate increase and decrease commands for each side, so
                // the app sends one command per step. Any limits on the counters are left to
                // MultiSportCache, since nothing is checked here.
                case "INCREASE_SCORE_HOME":
                {
                    LoggingController.AddLog(null, "Increasing Score Home");
                    MultiSportCache.Instance.IncreaseScoreHome();
                    break;
                }

                case "DECREASE_SCORE_HOME":
                {
                    LoggingController.AddLog(null, "Decreasing Score Home");
                    MultiSportCache.Instance.DecreaseScoreHome();
                    break;
                }

                case "INCREASE_SCORE_AWAY":
                {
                    LoggingController.AddLog(null, "Increasing Score Away");
                    MultiSportCache.Instance.IncreaseScoreAway();
                    break;
                }

                case "DECREASE_SCORE_AWAY":
                {
                    LoggingController.AddLog(null, "Decreasing Score Away");
                    MultiSportCache.Instance.DecreaseScoreAway();
                    break;
                }

                case "INCREASE_GAMES_HOME":
                {
                    LoggingController.AddLog(null, "Increasing Games Home");
                    MultiSportCache.Instance.IncreaseGamesHome();
                    break;
                }

                case "DECREASE_GAMES_HOME":
                {
                    LoggingController.AddLog(null, "Decreasing Games Home");
                    MultiSportCache.Instance.DecreaseGamesHome();
                    break;
                }

                case "INCREASE_GAMES_AWAY":
                {
                    LoggingController.AddLog(null, "Increasing Games Away");
                    MultiSportCache.Instance.IncreaseGamesAway();
                    break;
                }

                case "DECREASE_GAMES_AWAY":
                {
                    LoggingController.AddLog(null, "Decreasing Games Away");
                    MultiSportCache.Instance.DecreaseGamesAway();
                    break;
                }

                // This only calls the cache's clock display toggle; starting and stopping the
                // clock are the separate START_TIME and STOP_TIME commands.
                case "TOGGLE_CLOCK":
                {
                    LoggingController.AddLog(null, "Toggling Clock");
                    MultiSportCache.Instance.ToggleClockDisplay();
                    break;
                }

                case "RESET_TIME":
                {
                    LoggingController.AddLog(null, "Resetting Time");
                    MultiSportCache.Instance.ResetTime();
                    break;
                }

                case "TOGGLE_SHOT_CLOCK":
                {
                    LoggingController.AddLog(null, "Toggling Shot Clock");
                    MultiSportCache.Instance.ToggleShotClockDisplay();
                    break;
                }

                // The shot clock has its own start, stop, reset and set commands. These follow the
                // main clock's pattern but call separate cache methods.
                case "START_SHOT_CLOCK":
                {
                    LoggingController.AddLog(null, "Starting Shot Clock");
                    MultiSportCache.Instance.StartShotClock();
                    break;
                }

                case "STOP_SHOT_CLOCK":
                {
                    LoggingController.AddLog(null, "Stopping Shot Clock");
                    MultiSportCache.Instance.StopShotClock();
                    break;
                }

                case "RESET_SHOT_CLOCK":
                {
                    LoggingController.AddLog(null, "Reseting Shot Clock");
                    MultiSportCache.Instance.ResetShotClock();
                    break;
                }

                case "SET_SHOT_CLOCK":
                {
                    // Data is read as an integer before logging; for Data 24 the cache receives
                    // SetShotClock(24). The value is not range-checked here, so a negative number
                    // reaches the cache unchanged.
                    int value = JSONController.GetInt32(command, "Data");
                    LoggingController.AddLog(null, "Setting Time");
                    MultiSportCache.Instance.SetShotClock(value);
                    break;
                }

                case "SET_TIME":
                {
                    // The main clock follows the same pattern: the integer in Data goes unchanged
                    // to SetTime. If reading Data throws, nothing is logged and the time is not
                    // changed.
                    int value = JSONController.GetInt32(command, "Data");
                    LoggingController.AddLog(null, "Setting Time");
                    MultiSportCache.Instance.SetTime(value);
                    break;
                }

                case "CHANGE_SIDE":
                {
                    // Side is read as an integer and cast to GameSide. A C# enum cast does not
                    // check the value, so a number with no matching GameSide member still passes
                    // through to ChangeSide; Side 1, for example, becomes (GameSide)1.
                    GameSide side = (GameSide)JSONController.GetInt32(command, "Side");
                    LoggingController.AddLog(null, "Changing Sides");
                    MultiSportCache.Instance.ChangeSide(side);
                    break;
                }

                default:
                {
                    // Unknown names are printed to the console, not to LoggingController, and
                    // change no game state. The whole message is printed rather than the extracted
                    // name.
                    Console.WriteLine("Cammand not yet supported: " + command);
                    break;
                }
            }
        }

        #endregion
    }
}
