/*
 * Routes tennis commands that arrive as JSON text to the shared TennisCache singleton, in the same
 * way as the soccer receiver but with a larger set of actions. A new client is handed to the
 * cache's UpdateMatch. After that, each command's action name selects a cache call that changes
 * points, games, sets, the court side or display toggles. A few actions read an integer "value"
 * and cast it to an enum first. Unknown actions only produce a console line.
 */
using System;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Data;
using LiveScoreServer.Sports.Tennis.Controllers;
using TennisControl;
using System.Net.Sockets;

namespace LiveScoreServer.Sports.Tennis.API
{
    /// <summary>
    /// Stateless: all match state lives in TennisCache.Instance, which every instance shares.
    /// </summary>
    public class TennisSportReceiver : ISportCommandReceiver
    {

        /// <summary>
        /// Only forwards the new client to the cache, so the cache decides what to send or update.
        /// </summary>
        public void OnClientConnected(LiveScoreClient client)
        {
            TennisCache.Instance.UpdateMatch(client);
        }

        /// <summary>
        /// Actions are matched exactly and are case-sensitive. A null action falls to default.
        /// Logging happens before each cache call.
        /// </summary>
        public void ProcessCommand(string command)
        {
            string API_Action = JSONController.GetCommand(command);
            switch (API_Action)
            {
                case "start":
                    {
                        LoggingController.AddLog(null, "[Api Call] Starting Game");
                        TennisCache.Instance.StartGame();
                    }
                    break;
                case "stop":
                    {
                        LoggingController.AddLog(null, "[Api Call] Stopping Game");
                        TennisCache.Instance.StopGame();
                    }
                    break;
                // As in soccer, "down" and "up" adjust the away score, and "rightDown" and
                // "rightUp" adjust the home score.
                case "down":
                    {
                        LoggingController.AddLog(null, "[Api Call] Increase Score Away");
                        TennisCache.Instance.IncreaseScoreAway();
                    }
                    break;
                case "up":
                    {
                        LoggingController.AddLog(null, "[Api Call] Decrease Score Away");
                        TennisCache.Instance.DecreaseScoreAway();
                    }
                    break;
                case "rightDown":
                    {
                        LoggingController.AddLog(null, "[Api Call] Increase Score Home");
                        TennisCache.Instance.IncreaseScoreHome();
                    }
                    break;
                case "rightUp":
                    {
                        LoggingController.AddLog(null, "[Api Call] Decrease Score Home");
                        TennisCache.Instance.DecreaseScoreHome();
                    }
                    break;
                case "score_away":
                    {
                        // TNPointType is a byte enum, so the cast of the integer "value" keeps only
                        // its low 8 bits: 257 becomes 1. The result is not checked against
                        // defined TNPointType members.
                        TNPointType awayPoint = (TNPointType)JSONController.GetInt32(command, "value");
                        LoggingController.AddLog(null, "[Api Call] Set Score Away");
                        TennisCache.Instance.SetScoreAway(awayPoint);
                    }
                    break;
                // The home point goes through the same unchecked byte cast as score_away above.
                case "score_home":
                    {
                        TNPointType homePoint = (TNPointType)JSONController.GetInt32(command, "value");
                        LoggingController.AddLog(null, "[Api Call] Set Score Home");
                        TennisCache.Instance.SetScoreHome(homePoint);
                    }
                    break;
                // No value is read for this toggle or the breakpoint toggle; the new state comes
                // from whatever the cache holds.
                case "tiebreak_display":
                    {
                        LoggingController.AddLog(null, "[Api Call] Toggle Tiebreak Display");
                        TennisCache.Instance.ToggleTieBreakDisplay();
                    }
                    break;
                case "breakpoint_display":
                    {
                        LoggingController.AddLog(null, "[Api Call] Toggle BreakPoint Display");
                        TennisCache.Instance.ToggleBreakpointDisplay();
                    }
                    break;
                // The integer is cast to TNSide with no check that it names a defined member.
                // Unlike the other cases, its log text has no "[Api Call]" prefix.
                case "change_side":
                    {
                        TNSide side = (TNSide)JSONController.GetInt32(command, "value");
                        LoggingController.AddLog(null, "Change Side");
                        TennisCache.Instance.ChangeSide(side);
                    }
                    break;
                // "right_down" differs from "rightDown" only by the underscore and case. Because
                // matching is exact, "rightDown" changes home points while "right_down" changes
                // home games.
                case "right_update":
                    {
                        LoggingController.AddLog(null, "[Api Call] Increase Games Home");
                        TennisCache.Instance.IncreaseGamesHome();
                    }
                    break;
                case "right_down":
                    {
                        LoggingController.AddLog(null, "[Api Call] Decrease Games Home");
                        TennisCache.Instance.DecreaseGamesHome();
                    }
                    break;
                case "up_update":
                    {
                        LoggingController.AddLog(null, "[Api Call] Increase Games Away");
                        TennisCache.Instance.IncreaseGamesAway();
                    }
                    break;
                case "down_update":
                    {
                        LoggingController.AddLog(null, "[Api Call] Decrease Games Away");
                        TennisCache.Instance.DecreaseGamesAway();
                    }
                    break;
                // Set changes take no side; they apply to whatever set counter the cache keeps.
                case "set_right_up":
                    {
                        LoggingController.AddLog(null, "[Api Call] Increase Set");
                        TennisCache.Instance.IncreaseSet();
                    }
                    break;
                case "set_right_down":
                    {
                        LoggingController.AddLog(null, "[Api Call] Decrease Set");
                        TennisCache.Instance.DecreaseSet();
                    }
                    break;
                // The method returns normally, and the sender is not told the action was rejected.
                default:
                    Console.WriteLine("Invalid Json Command received : " + command);
                    break;

            }


        }
    }
}
