/*
 * Receives rugby scoreboard commands as JSON text and applies them to the shared game state held
 * by the RugbyCache singleton. ProcessCommand asks JSONController for the command name and then
 * compares it with a fixed set of labels. Most labels go to a method on RugbyCache.Instance; the
 * team statistics counters go to RugbyCache.Instance.Statistics instead. When a command carries a
 * number, JSONController.GetInt32 reads it from a named field. Every matched command is written to
 * LoggingController, and unknown names go to the console. A newly connected client receives its
 * starting data through the same cache.
 */
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.Rugby.Data;
using System;
using RugbyControl;

namespace LiveScoreServer.Sports.Rugby.API
{
    /// <summary>
    /// Has no fields, so every instance reads and changes the one game held in RugbyCache.Instance;
    /// two receivers would act on the same match.
    /// </summary>
    public class RugbySportReceiver : ISportCommandReceiver
    {
        #region Public Methods

        /// <summary>
        /// All the work is done by the cache, which sends the init message to the given client;
        /// this method adds no checks and keeps no record of the client.
        /// </summary>
        public void OnClientConnected(LiveScoreClient client)
        {
            RugbyCache.Instance.SendInitMessage(client);
        }

        /// <summary>
        /// Takes the raw JSON text of one command and returns nothing, so the caller gets no sign
        /// of whether the command matched or what it changed. Names are compared by the string
        /// switch with exact, case-sensitive matching, so "startgame" falls through to default.
        /// </summary>
        public void ProcessCommand(string command)
        {
            string commandType = JSONController.GetCommand(command);

            // If GetCommand returns null, a switch on a null string matches none of the case
            // labels and takes the default branch.
            switch (commandType)
            {
                // Each case body sits in its own braces because all sections of one switch share a
                // single declaration space. Without the braces, the four cases that each declare
                // "points" would clash and the code would not compile.
                case "StartGame":
                    {
                        // The log line is written before the cache call, so it is already recorded
                        // if the cache call then throws.
                        LoggingController.AddLog(null, "API: Entered a StartGame Command");
                        RugbyCache.Instance.StartGame();
                    }
                    break;

                case "StopGame":
                    {
                        LoggingController.AddLog(null, "API: Entered a StopGame Command");
                        RugbyCache.Instance.StopGame();
                    }
                    break;

                case "StartTime":
                    {
                        LoggingController.AddLog(null, "API: Entered a StartTime Command");
                        RugbyCache.Instance.StartTime();
                    }
                    break;

                case "StopTime":
                    {
                        LoggingController.AddLog(null, "API: Entered a StopTime Command");
                        RugbyCache.Instance.StopTime();
                    }
                    break;

                // The field is read before the log line is written, so if GetInt32 throws, no
                // "Entered" entry appears for this command.
                case "IncreaseScoreAway":
                    {
                        // RBPointType is a byte enum, so the cast keeps only the low 8 bits:
                        // 258 becomes 2 and -1 becomes 255. An out-of-range number is not
                        // rejected; it reaches the cache as an undefined RBPointType value.
                        var points = (RBPointType)JSONController.GetInt32(command, "points");
                        LoggingController.AddLog(null, "API: Entered an IncreaseScoreAway Command");
                        RugbyCache.Instance.IncreaseScoreAway(points);
                    }
                    break;

                // The "time" field is passed on as a plain int with no conversion or range check
                // here; its unit and limits are set by RugbyCache.SetTime.
                case "SetTime":
                    {
                        var value = JSONController.GetInt32(command, "time");
                        LoggingController.AddLog(null, "API: Entered a SetTime Command");
                        RugbyCache.Instance.SetTime(value);
                    }
                    break;

                // Carries no field; the value that time is reset to comes from the cache.
                case "ResetTime":
                    {
                        LoggingController.AddLog(null, "API: Entered a ResetTime Command");
                        RugbyCache.Instance.ResetTime();
                    }
                    break;

                // Reads the same "points" field and uses the same cast as the increase case, so a
                // client sends the same point-type number to add a score or to take it back.
                case "DecreaseScoreAway":
                    {
                        var points = (RBPointType)JSONController.GetInt32(command, "points");
                        LoggingController.AddLog(null, "API: Entered a DecreaseScoreAway Command");
                        RugbyCache.Instance.DecreaseScoreAway(points);
                    }
                    break;

                // The home score cases mirror the away ones: same field, same cast and same order
                // of steps, but they call the home methods.
                case "IncreaseScoreHome":
                    {
                        var points = (RBPointType)JSONController.GetInt32(command, "points");
                        LoggingController.AddLog(null, "API: Entered an IncreaseScoreHome Command");
                        RugbyCache.Instance.IncreaseScoreHome(points);
                    }
                    break;

                case "DecreaseScoreHome":
                    {
                        var points = (RBPointType)JSONController.GetInt32(command, "points");
                        LoggingController.AddLog(null, "API: Entered a DecreaseScoreHome Command");
                        RugbyCache.Instance.DecreaseScoreHome(points);
                    }
                    break;

                // The period number is read from a field named "half", not "period", so a client
                // must use that key.
                case "SetPeriod":
                    {
                        // RBHalftime is a byte enum like the points, so 256 arrives as
                        // 0. Whatever value results is handed to SetPeriod as is.
                        var period = (RBHalftime)JSONController.GetInt32(command, "half");
                        LoggingController.AddLog(null, "API: Entered a SetPeriod Command");
                        RugbyCache.Instance.SetPeriod(period);
                    }
                    break;

                // Neither quarter command carries an amount; the size of the step and any lower or
                // upper limit come from the cache.
                case "IncreaseQuarters":
                    {
                        LoggingController.AddLog(null, "API: Entered an IncreaseQuarters Command");
                        RugbyCache.Instance.IncreaseQuarters();
                    }
                    break;

                case "DecreaseQuarters":
                    {
                        LoggingController.AddLog(null, "API: Entered a DecreaseQuarters Command");
                        RugbyCache.Instance.DecreaseQuarters();
                    }
                    break;

                // Set tackle changes are made on the cache itself, unlike the tackle counters
                // further down, which are changed through Statistics.
                case "IncreaseSetTackles":
                    {
                        LoggingController.AddLog(null, "API: Entered an IncreaseSetTackles Command");
                        RugbyCache.Instance.IncreaseSetTackles();
                    }
                    break;

                case "DecreaseSetTackles":
                    {
                        LoggingController.AddLog(null, "API: Entered a DecreaseSetTackles Command");
                        RugbyCache.Instance.DecreaseSetTackles();
                    }
                    break;

                // No value is sent; the flag's new state depends only on its current state in the
                // cache, so two of these commands in a row cancel each other only if the cache
                // flips a simple flag.
                case "TogglePenaltyFlag":
                    {
                        LoggingController.AddLog(null, "API: Entered a TogglePenaltyFlag Command");
                        RugbyCache.Instance.TogglePenaltyFlag();
                    }
                    break;

                // The JSON key must be spelled "meters", while the method name uses "Metres"; a
                // client that sends "metres" does not fill this field.
                case "SetMetresGained":
                    {
                        var meters = JSONController.GetInt32(command, "meters");
                        LoggingController.AddLog(null, "API: Entered a SetMetresGained Command");
                        RugbyCache.Instance.SetMetresGained(meters);
                    }
                    break;

                // This case and the 23 after it, through PenaltiesConcededHomeDown, go to
                // RugbyCache.Instance.Statistics. They cover six counters (tackles, missed
                // tackles, errors, line breaks, turnovers, penalties conceded), each with an up
                // and a down command for home and for away. None of them reads a field from the
                // JSON.
                case "TacklesAwayUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a TacklesAwayUp Command");
                        RugbyCache.Instance.Statistics.TacklesAwayUp();
                    }
                    break;

                case "TacklesAwayDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a TacklesAwayDown Command");
                        RugbyCache.Instance.Statistics.TacklesAwayDown();
                    }
                    break;

                case "TacklesHomeUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a TacklesHomeUp Command");
                        RugbyCache.Instance.Statistics.TacklesHomeUp();
                    }
                    break;

                case "TacklesHomeDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a TacklesHomeDown Command");
                        RugbyCache.Instance.Statistics.TacklesHomeDown();
                    }
                    break;

                // Missed tackles are kept apart from the tackles above, so each pair of commands
                // changes only its own counter.
                case "TacklesMissedAwayUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a TacklesMissedAwayUp Command");
                        RugbyCache.Instance.Statistics.TacklesMissedAwayUp();
                    }
                    break;

                case "TacklesMissedAwayDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a TacklesMissedAwayDown Command");
                        RugbyCache.Instance.Statistics.TacklesMissedAwayDown();
                    }
                    break;

                case "TacklesMissedHomeUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a TacklesMissedHomeUp Command");
                        RugbyCache.Instance.Statistics.TacklesMissedHomeUp();
                    }
                    break;

                case "TacklesMissedHomeDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a TacklesMissedHomeDown Command");
                        RugbyCache.Instance.Statistics.TacklesMissedHomeDown();
                    }
                    break;

                // The error counters follow the same pattern as the tackle counters: one command
                // per team and direction, and no amount.
                case "ErrorsAwayUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a ErrorsAwayUp Command");
                        RugbyCache.Instance.Statistics.ErrorsAwayUp();
                    }
                    break;

                case "ErrorsAwayDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a ErrorsAwayDown Command");
                        RugbyCache.Instance.Statistics.ErrorsAwayDown();
                    }
                    break;

                case "ErrorsHomeUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a ErrorsHomeUp Command");
                        RugbyCache.Instance.Statistics.ErrorsHomeUp();
                    }
                    break;

                case "ErrorsHomeDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a ErrorsHomeDown Command");
                        RugbyCache.Instance.Statistics.ErrorsHomeDown();
                    }
                    break;

                // Each line break command moves the counter in one direction for one team; the
                // size of the step comes from Statistics.
                case "LineBreaksAwayUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a LineBreaksAwayUp Command");
                        RugbyCache.Instance.Statistics.LineBreaksAwayUp();
                    }
                    break;

                case "LineBreaksAwayDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a LineBreaksAwayDown Command");
                        RugbyCache.Instance.Statistics.LineBreaksAwayDown();
                    }
                    break;

                case "LineBreaksHomeUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a LineBreaksHomeUp Command");
                        RugbyCache.Instance.Statistics.LineBreaksHomeUp();
                    }
                    break;

                case "LineBreaksHomeDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a LineBreaksHomeDown Command");
                        RugbyCache.Instance.Statistics.LineBreaksHomeDown();
                    }
                    break;

                // Turnovers have separate home and away counters, so moving one team's counter
                // does not change the other's.
                case "TurnoversAwayUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a TurnoversAwayUp Command");
                        RugbyCache.Instance.Statistics.TurnoversAwayUp();
                    }
                    break;

                case "TurnoversAwayDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a TurnoversAwayDown Command");
                        RugbyCache.Instance.Statistics.TurnoversAwayDown();
                    }
                    break;

                case "TurnoversHomeUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a TurnoversHomeUp Command");
                        RugbyCache.Instance.Statistics.TurnoversHomeUp();
                    }
                    break;

                case "TurnoversHomeDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a TurnoversHomeDown Command");
                        RugbyCache.Instance.Statistics.TurnoversHomeDown();
                    }
                    break;

                // The penalties conceded commands change only this statistics counter. The penalty
                // flag is a separate setting, changed by TogglePenaltyFlag on the cache.
                case "PenaltiesConcededAwayUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a PenaltiesConcededAwayUp Command");
                        RugbyCache.Instance.Statistics.PenaltiesConcededAwayUp();
                    }
                    break;

                case "PenaltiesConcededAwayDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a PenaltiesConcededAwayDown Command");
                        RugbyCache.Instance.Statistics.PenaltiesConcededAwayDown();
                    }
                    break;

                case "PenaltiesConcededHomeUp":
                    {
                        LoggingController.AddLog(null, "API: Entered a PenaltiesConcededHomeUp Command");
                        RugbyCache.Instance.Statistics.PenaltiesConcededHomeUp();
                    }
                    break;

                case "PenaltiesConcededHomeDown":
                    {
                        LoggingController.AddLog(null, "API: Entered a PenaltiesConcededHomeDown Command");
                        RugbyCache.Instance.Statistics.PenaltiesConcededHomeDown();
                    }
                    break;

                // SetTerritory and SetPossession both read a field named "value", unlike the other
                // commands, which use field names such as "points", "half", "time" or "meters".
                case "SetTerritory":
                    {
                        // Unlike the score and period enums, RugbyTerritory is not a byte enum, so the
                        // full Int32 goes straight into RugbyTerritory; any number, defined or
                        // not, is passed on unchanged.
                        var territory = (RugbyTerritory)JSONController.GetInt32(command, "value");
                        LoggingController.AddLog(null, "API: Entered a SetTerritory Command");
                        RugbyCache.Instance.SetTerritory(territory);
                    }
                    break;

                // Possession is cast from the number the same way, with no check against the
                // defined RugbyPossession values before it reaches the cache.
                case "SetPossession":
                    {
                        var possession = (RugbyPossession)JSONController.GetInt32(command, "value");
                        LoggingController.AddLog(null, "API: Entered a SetPossession Command");
                        RugbyCache.Instance.SetPossession(possession);
                    }
                    break;

                // An unmatched name is written to the console, not to LoggingController, so it
                // does not appear in the API log. Nothing is sent back to the client and no game
                // state changes.
                default:
                    // Prints the whole raw command text, not just the parsed name, so the full
                    // JSON that failed to match can be seen.
                    Console.WriteLine("Command not found: " + command);
                    break;
            }
        }

        #endregion Public Methods
    }
}
