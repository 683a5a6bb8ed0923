/*
 * Turns baseball control commands from connected clients into changes on the shared BaseballCache
 * instance. A client that connects is first sent the current game data through
 * BaseballServerController. After that, each incoming JSON command string has its command name
 * extracted by JSONController and matched against fixed names; a match writes a log line and calls
 * one cache method, and only the base toggle reads a further field from the JSON. Names that match
 * nothing are printed to the console and change no state.
 */
using System;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using VideoRenderService.Data;

namespace LiveScoreServer.Sports.Baseball.Data
{
    public class BaseballSportReceiver : ISportCommandReceiver
    {

        #region Constructors

        public BaseballSportReceiver()
        {

        }

        #endregion

        public void OnClientConnected(LiveScoreClient client)
        {
            BaseballServerController.SendGameData(client);
        }

        /// <summary>
        /// Matching in the string switch is exact and case-sensitive, so "bb_startgame" falls to
        /// the default branch. Every handled case calls the logger with a null first argument
        /// before calling the cache, so the log call still happens if the cache call then throws.
        /// </summary>
        public void ProcessCommand(string command)
        {
            string c = JSONController.GetCommand(command);
            switch (c)
            {
                // Start and stop map straight onto the cache's game state and take no parameters
                // from the command.
                case "BB_StartGame":
                    LoggingController.AddLog(null, "Starting the game");
                    BaseballCache.Instance.StartGame();
                    break;
                case "BB_StopGame":
                    LoggingController.AddLog(null, "Stopping the game");
                    BaseballCache.Instance.StopGame();
                    break;
                // Score, inning, out, ball and strike commands come in increase/decrease pairs,
                // each mapped to one parameterless cache method; no limits on these counts are
                // checked here.
                case "BB_IncScoreAway":
                    LoggingController.AddLog(null, "Increas Score Away");
                    BaseballCache.Instance.IncreaseScoreAway();
                    break;
                case "BB_DecScoreAway":
                    LoggingController.AddLog(null, "Decrease Score Away");
                    BaseballCache.Instance.DecreaseScoreAway();
                    break;
                case "BB_IncScoreHome":
                    LoggingController.AddLog(null, "Increase Score Home");
                    BaseballCache.Instance.IncreaseScoreHome();
                    break;
                case "BB_DecScoreHome":
                    LoggingController.AddLog(null, "Decrease Score Home");
                    BaseballCache.Instance.DecreaseScoreHome();
                    break;
                case "BB_IncInning":
                    LoggingController.AddLog(null, "Increase Inning");
                    BaseballCache.Instance.IncreaseInning();
                    break;
                case "BB_DecInning":
                    LoggingController.AddLog(null, "Decrease Inning");
                    BaseballCache.Instance.DecreaseInning();
                    break;
                // Changing sides is a single command with no paired inverse.
                case "BB_ChangeSides":
                    LoggingController.AddLog(null, "Change Sides");
                    BaseballCache.Instance.ChangeSides();
                    break;
                case "BB_IncOuts":
                    LoggingController.AddLog(null, "Increase out");
                    BaseballCache.Instance.IncreaseOuts();
                    break;
                case "BB_DecOuts":
                    LoggingController.AddLog(null, "Decrease out");
                    BaseballCache.Instance.DecreaseOuts();
                    break;
                case "BB_IncBalls":
                    LoggingController.AddLog(null, "Increase balls");
                    BaseballCache.Instance.IncreaseBalls();
                    break;
                case "BB_DecBalls":
                    LoggingController.AddLog(null, "Decrease balls");
                    BaseballCache.Instance.DecreaseBalls();
                    break;
                case "BB_IncStrikes":
                    LoggingController.AddLog(null, "Increase strikes");
                    BaseballCache.Instance.IncreaseStrikes();
                    break;
                case "BB_DecStrikes":
                    LoggingController.AddLog(null, "Decrease strikes");
                    BaseballCache.Instance.DecreaseStrikes();
                    break;
                case "BB_ToggleBase":
                    {
                        // The base number comes from the "Base" field of the same JSON text that
                        // carried the command name.
                        int b = JSONController.GetInt32(command, "Base");
                        // Only positive values pass: with Base 2 the cache gets ToggleBase(2),
                        // while 0 or -1 skips both the log and the toggle. No upper bound is
                        // applied here, so Base 7 is passed on unchanged.
                        if (b > 0)
                        {
                            LoggingController.AddLog(null, "Toggle base");
                            BaseballCache.Instance.ToggleBase(b);
                        }
                    }
                    break;
                // Reset at bat takes no arguments; what it clears is decided by the cache.
                case "BB_ResetAtBat": 
                    LoggingController.AddLog(null, "Reset at bat");
                    BaseballCache.Instance.ResetAtBat();
                    break;
                // Pitch count has increase, decrease and reset commands, and the reset takes no
                // count from the JSON.
                case "BB_IncPitchCount":
                    LoggingController.AddLog(null, "Increase pitch count");
                    BaseballCache.Instance.IncreasePitchCount();
                    break;
                case "BB_DecPitchCount":
                    LoggingController.AddLog(null, "Decrease pitch count");
                    BaseballCache.Instance.DecreasePitchCount();
                    break;
                case "BB_RstPitchCount":
                    LoggingController.AddLog(null, "Reset pitch count");
                    BaseballCache.Instance.ResetPitchCount();
                    break;
                // Errors, hits and left-on-base use short suffixes, where EA/EH and HA/HH stand
                // for away and home, as do LOB_A and LOB_H.
                case "BB_IncEA":
                    LoggingController.AddLog(null, "Increase errors away");
                    BaseballCache.Instance.IncreaseErrorsAway();
                    break;
                case "BB_DecEA":
                    LoggingController.AddLog(null, "Decrease errors away");
                    BaseballCache.Instance.DecreaseErrorsAway();
                    break;
                case "BB_IncEH":
                    LoggingController.AddLog(null, "Increase errors home");
                    BaseballCache.Instance.IncreaseErrorsHome();
                    break;
                case "BB_DecEH": 
                    LoggingController.AddLog(null, "Decrease errors home");
                    BaseballCache.Instance.DecreaseErrorsHome();
                    break;
                case "BB_IncHA":
                    LoggingController.AddLog(null, "Increase hits away");
                    BaseballCache.Instance.IncreaseHitsAway();
                    break;
                case "BB_DecHA": 
                    LoggingController.AddLog(null, "Decrease hits away");
                    BaseballCache.Instance.DecreaseHitsAway();
                    break;
                case "BB_IncHH": 
                    LoggingController.AddLog(null, "Increase hits home");
                    BaseballCache.Instance.IncreaseHitsHome();
                    break;
                case "BB_DecHH":
                    LoggingController.AddLog(null, "Decrease hits home");
                    BaseballCache.Instance.DecreaseHitsHome();
                    break;
                case "BB_IncLOB_A":
                    LoggingController.AddLog(null, "Increase LOB away");
                    BaseballCache.Instance.IncreaseLOBAway();
                    break;
                case "BB_DecLOB_A": 
                    LoggingController.AddLog(null, "Decrease LOB away");
                    BaseballCache.Instance.DecreaseLOBAway();
                    break;
                case "BB_IncLOB_H":
                    LoggingController.AddLog(null, "Increase LOB home");
                    BaseballCache.Instance.IncreaseLOBHome();
                    break;
                case "BB_DecLOB_H": 
                    LoggingController.AddLog(null, "Decrease LOB home");
                    BaseballCache.Instance.DecreaseLOBHome();
                    break;
                // The full raw command text is printed, not just the extracted name, and it goes
                // to the console rather than through LoggingController.
                default:
                    Console.WriteLine("Unknown Command: " + command);
                    break;
            }
        }

    }
}
