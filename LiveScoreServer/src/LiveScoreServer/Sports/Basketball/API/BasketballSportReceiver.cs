/*
 * Turns incoming API command messages into basketball scoreboard changes. When a client connects,
 * OnClientConnected asks APIInterface to send that client the request-commands message. Afterwards
 * each JSON string passed to ProcessCommand is reduced to its command name and matched against the
 * APICommandStrings constants. A match becomes a call on the shared BasketballCache singleton,
 * usually preceded by a log entry. The receiver keeps no state of its own; both the outgoing
 * request and the game state go through singletons.
 */
using System;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using MineRia.LiveScore.SportsEngine.Basketball;

namespace LiveScoreServer.Sports.Basketball.API
{
    /// <summary>
    /// Holds no fields, so everything it reads or changes lives in BasketballCache.Instance or is
    /// sent through APIInterface.Instance.
    /// </summary>
    public class BasketballSportReceiver : ISportCommandReceiver
    {
        public BasketballSportReceiver()
        {
        }

        public void OnClientConnected(LiveScoreClient client)
        {
            // Sends a message only and does not touch the basketball state; what the client
            // receives is decided inside APIInterface.
            APIInterface.Instance.SendMsgRequestCommands(client);
        }

        public void ProcessCommand(string command)
        {
            // The full string is kept in command because the score and time cases later read
            // further fields (Points, Time) from the same JSON.
            string cmd = JSONController.GetCommand(command);
            // Case labels must be compile-time constants, so the APICommandStrings members used
            // here are const strings; a name matching none of them, including null, goes to the
            // default branch.
            switch (cmd)
            {
                // ResetTimer is handled by StartGame, as the log text shows; ResetTime has its own
                // separate case further down.
                case APICommandStrings.ResetTimer:
                    LoggingController.AddLog(null, "API: Start game");
                    BasketballCache.Instance.StartGame();
                    break;
                case APICommandStrings.StartTimer:
                    LoggingController.AddLog(null, "API: Start timer");
                    BasketballCache.Instance.StartTime();
                    break;
                case APICommandStrings.ToggleTimer:
                    LoggingController.AddLog(null, "API: Toggle timer");
                    // Reads TimerRunning and calls the opposite method, so two ToggleTimer
                    // messages in a row return the clock to its earlier running state.
                    if (BasketballCache.Instance.TimerRunning)
                        BasketballCache.Instance.StopTime();
                    else
                        BasketballCache.Instance.StartTime();
                    break;
                case APICommandStrings.IncreaseScoreAway:
                    // Zero or negative Points are dropped with no log entry and no cache call. For
                    // example, Points 3 adds 3, while Points -3 does nothing; lowering a score
                    // takes the separate Decrease command.
                    int awayPoints = JSONController.GetInt32(command, APICommandStrings.Points);
                    if (awayPoints > 0)
                    {
                        LoggingController.AddLog(null, "API: Increase score away");
                        BasketballCache.Instance.IncreaseScoreAway(awayPoints);
                    }
                    break;
                case APICommandStrings.DecreaseScoreAway:
                    // Follows the same positive-only rule as the increase case, and the amount is
                    // handed to DecreaseScoreAway as a positive number.
                    int awayPointsRemoved = JSONController.GetInt32(command, APICommandStrings.Points);
                    if (awayPointsRemoved > 0)
                    {
                        LoggingController.AddLog(null, "API: Decrease score away");
                        BasketballCache.Instance.DecreaseScoreAway(awayPointsRemoved);
                    }
                    break;
                case APICommandStrings.IncreaseScoreHome:
                    int homePoints = JSONController.GetInt32(command, APICommandStrings.Points);
                    if (homePoints > 0)
                    {
                        LoggingController.AddLog(null, "API: Increase score home");
                        BasketballCache.Instance.IncreaseScoreHome(homePoints);
                    }
                    break;
                case APICommandStrings.DecreaseScoreHome:
                    int homePointsRemoved = JSONController.GetInt32(command, APICommandStrings.Points);
                    if (homePointsRemoved > 0)
                    {
                        LoggingController.AddLog(null, "API: Decrease score home");
                        BasketballCache.Instance.DecreaseScoreHome(homePointsRemoved);
                    }
                    break;
                case APICommandStrings.IncrementPeriod:
                    LoggingController.AddLog(null, "API: Increase period");
                    BasketballCache.Instance.IncreasePeriod();
                    break;
                case APICommandStrings.DecrementPeriod:
                    LoggingController.AddLog(null, "API: Decrease period");
                    BasketballCache.Instance.DecreasePeriod();
                    break;
                case APICommandStrings.SetTime:
                    // Unlike the score cases, Time goes to SetTime with no check here, so zero or
                    // negative values reach the cache unchanged; the value is also written into
                    // the log.
                    int time = JSONController.GetInt32(command, APICommandStrings.Time);
                    LoggingController.AddLog(null, "API: Set time " + time);
                    BasketballCache.Instance.SetTime(time);
                    break;
                case APICommandStrings.ResetTime:
                    LoggingController.AddLog(null, "API: Reset time");
                    BasketballCache.Instance.ResetTime();
                    break;
                case APICommandStrings.ResetShotClock:
                    LoggingController.AddLog(null, "API: Reset shot clock");
                    BasketballCache.Instance.ResetShotClock();
                    break;
                case APICommandStrings.ResetShotClockWithFouls:
                    LoggingController.AddLog(null, "API: Reset shot clock with fouls");
                    BasketballCache.Instance.ResetShotClockFouls();
                    break;
                case APICommandStrings.IncreaseShotClock:
                    LoggingController.AddLog(null, "API: Increase shot clock");
                    BasketballCache.Instance.IncreaseShotClock();
                    break;
                case APICommandStrings.DecreaseShotClock:
                    LoggingController.AddLog(null, "API: Decrease shot clock");
                    BasketballCache.Instance.DecreaseShotClock();
                    break;
                case APICommandStrings.IncrementTime:
                    LoggingController.AddLog(null, "API: Increment time");
                    // The target is derived from the current value: with TimeSeconds at 600, this
                    // calls SetTime(601). Any limit on the result is left to SetTime.
                    BasketballCache.Instance.SetTime(BasketballCache.Instance.TimeSeconds + 1);
                    break;
                case APICommandStrings.DecrementTime:
                    LoggingController.AddLog(null, "API: Decrement time");
                    // Moves one second down with no lower limit applied here; with TimeSeconds at
                    // 0, SetTime receives -1.
                    BasketballCache.Instance.SetTime(BasketballCache.Instance.TimeSeconds - 1);
                    break;
                case APICommandStrings.IncreaseTimeoutsAway:
                    LoggingController.AddLog(null, "API: Increase timeouts away");
                    BasketballCache.Instance.IncreaseTimeoutsAway();
                    break;
                case APICommandStrings.DecreaseTimeoutsAway:
                    LoggingController.AddLog(null, "API: Decrease timeouts away");
                    BasketballCache.Instance.DecreaseTimeoutsAway();
                    break;
                case APICommandStrings.IncreaseTimeoutsHome:
                    LoggingController.AddLog(null, "API: Increase timeouts home");
                    BasketballCache.Instance.IncreaseTimeoutsHome();
                    break;
                case APICommandStrings.DecreaseTimeoutsHome:
                    LoggingController.AddLog(null, "API: Decrease timeouts home");
                    BasketballCache.Instance.DecreaseTimeoutsHome();
                    break;
                // Carries no payload; the resulting bonus state depends on what the cache
                // currently holds.
                case APICommandStrings.ToggleBonusAway:
                    LoggingController.AddLog(null, "API: Toggle bonus away");
                    BasketballCache.Instance.ToggleBonusAway();
                    break;
                case APICommandStrings.ToggleBonusHome:
                    LoggingController.AddLog(null, "API: Toggle bonus home");
                    BasketballCache.Instance.ToggleBonusHome();
                    break;
                case APICommandStrings.IncrementFoulsAway:
                    LoggingController.AddLog(null, "API: Increase fouls away");
                    BasketballCache.Instance.IncreaseFoulsAway();
                    break;
                case APICommandStrings.DecrementFoulsAway:
                    LoggingController.AddLog(null, "API: Decrease fouls away");
                    BasketballCache.Instance.DecreaseFoulsAway();
                    break;
                case APICommandStrings.IncrementFoulsHome:
                    LoggingController.AddLog(null, "API: Increase fouls home");
                    BasketballCache.Instance.IncreaseFoulsHome();
                    break;
                case APICommandStrings.DecrementFoulsHome:
                    LoggingController.AddLog(null, "API: Decrease fouls home");
                    BasketballCache.Instance.DecreaseFoulsHome();
                    break;
                default:
                    // Unrecognised commands are written to the console with the full raw JSON
                    // rather than to LoggingController, and they change no state.
                    Console.WriteLine("OTHER: " + command);
                    break;
            }
        }
    }
}
