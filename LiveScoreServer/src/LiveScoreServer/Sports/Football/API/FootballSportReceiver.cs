/*
 * Routes text commands from connected clients to the shared football game state. ProcessCommand
 * uses JSONController to pull a command name out of the JSON text and matches it against fixed
 * names. For each match it logs the action through LoggingController and calls the matching method
 * on the FootballCache singleton, reading integer arguments from the same text where the command
 * needs them. OnClientConnected builds a FootballSportSender for each new client. This class keeps
 * no state of its own, so game changes happen in the order commands are processed.
 */
using System;
using System.Windows.Forms;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.UI.Plugins.Football.Base;


namespace LiveScoreServer.Sports.Football.API
{
    /// <summary>
    /// Has no fields, so each call depends only on its arguments and on FootballCache.Instance,
    /// never on earlier calls to this object.
    /// </summary>
    public class FootballSportReceiver : ISportCommandReceiver
    {
        public FootballSportReceiver()
        {
        }

        #region ISportCommandReceiver Members

        /// <summary>
        /// Creates a FootballSportSender for the new client and keeps no reference to it here.
        /// </summary>
        public void OnClientConnected(LiveScoreClient client)
        {
            new FootballSportSender(client);
        }

        public void ProcessCommand(string command)
        {
            // The full raw text is kept in command because the argument reads below parse it again
            // by field name, while cmd holds only the name. If cmd is null, no case matches and
            // control goes to default.
            string cmd = JSONController.GetCommand(command);

            switch (cmd)
            {
                // Start, stop, show-time and hide-time read no arguments. ShowGameTime and
                // HideGameTime drive the clock through StartTime and StopTime.
                case "App.PanelGame.StartGame":
                    Data.LoggingController.AddLog(null, "Receive from clients: starGame");
                    FootballCache.Instance.StartGame();
                    break;
                case "App.PanelGame.StopGame":
                    Data.LoggingController.AddLog(null, "Receive from clients: stopGame");
                    FootballCache.Instance.StopGame();
                    break;
                case "App.PanelGame.ShowGameTime":
                    Data.LoggingController.AddLog(null, "Receive from clients: showGameTime");
                    FootballCache.Instance.StartTime();
                    break;
                case "App.PanelGame.HideGameTime":
                    Data.LoggingController.AddLog(null, "Receive from clients: hideGameTime");
                    FootballCache.Instance.StopTime();
                    break;
                // Only a positive Score is applied. For example, Score 2 calls
                // IncreaseScoreAway(2), while Score 0 or -1 skips both the log line and the cache
                // call.
                case "App.PanelTeam.IncrementScoreAway":
                    int incrementScoreAway = JSONController.GetInt32(command, "Score");
                    if (incrementScoreAway > 0)
                    {
                        Data.LoggingController.AddLog(null, "Receive from clients: increaseScoreAway");
                        FootballCache.Instance.IncreaseScoreAway(incrementScoreAway);
                    }
                    break;
                // The amount stays positive for decrements too, and the command name alone picks
                // the direction. A zero or negative amount is dropped silently, as in the
                // increment cases.
                case "App.PanelTeam.DecrementScoreAway":
                    int decrementScoreAway = JSONController.GetInt32(command, "Score");
                    if (decrementScoreAway > 0)
                    {
                        Data.LoggingController.AddLog(null, "Receive from clients: decreaseScoreAway");
                        FootballCache.Instance.DecreaseScoreAway(decrementScoreAway);
                    }
                    break;
                case "App.PanelTeam.IncrementScoreHome":
                    int incrementScoreHome = JSONController.GetInt32(command, "Score");
                    if (incrementScoreHome > 0)
                    {
                        Data.LoggingController.AddLog(null, "Receive from clients: increaseScoreHome");
                        FootballCache.Instance.IncreaseScoreHome(incrementScoreHome);
                    }
                    break;
                case "App.PanelTeam.DecrementScoreHome":
                    int decrementScoreHome = JSONController.GetInt32(command, "Score");
                    if (decrementScoreHome > 0)
                    {
                        Data.LoggingController.AddLog(null, "Receive from clients: decreaseScoreHome");
                        FootballCache.Instance.DecreaseScoreHome(decrementScoreHome);
                    }
                    break;
                // gameTime goes to SetTime as read, with no range check here, and its value is
                // included in the log text.
                case "App.PanelGame.SetGameTime":
                    int setGameTime = JSONController.GetInt32(command, "gameTime");
                    Data.LoggingController.AddLog(null, "Receive from clients: setGame " + setGameTime);
                    FootballCache.Instance.SetTime(setGameTime);
                    break;
                // Reads two fields, gameDown and gameYards, from the same command and passes both
                // to the cache in one call.
                case "App.PanelGame.SetDownsYards":
                    int gameDown = JSONController.GetInt32(command, "gameDown");
                    int gameYards = JSONController.GetInt32(command, "gameYards");
                    Data.LoggingController.AddLog(null, "Receive from clients: SwitchDownsYards");
                    FootballCache.Instance.SetDownsYards(gameDown, gameYards);
                    break;
                // Reads only gameDown. The goal variant takes no yard distance.
                case "App.PanelGame.SetDownsGoal":
                    int goalDown = JSONController.GetInt32(command, "gameDown");
                    Data.LoggingController.AddLog(null, "Receive from clients: SwitchDownsGoal");
                    FootballCache.Instance.SetDownsGoal(goalDown);
                    break;
                // Timeout and quarter commands read no amount, so each one moves its counter by
                // whatever single step the cache method applies.
                case "App.PanelGame.IncrementTimeoutAway":
                    Data.LoggingController.AddLog(null, "Receive from clients: timeoutAwayUp");
                    FootballCache.Instance.TimeoutAwayUp();
                    break;
                case "App.PanelGame.IncrementQuarter":
                    Data.LoggingController.AddLog(null, "Receive from clients: increaseQuarter");
                    FootballCache.Instance.IncreaseQuarter();
                    break;
                case "App.PanelGame.DecrementQuarter":
                    Data.LoggingController.AddLog(null, "Receive from clients: decreaseQuarter");
                    FootballCache.Instance.DecreaseQuarter();
                    break;
                case "App.PanelGame.ToggleFlag":
                    Data.LoggingController.AddLog(null, "Receive from clients: toggleFlag");
                    FootballCache.Instance.ToggleFlag();
                    break;
                case "App.PanelGame.ToggleDownsYards":
                    Data.LoggingController.AddLog(null, "Receive from clients: toggleDownsYards");
                    FootballCache.Instance.ToggleDownsYards();
                    break;
                // This spelling is matched as its own name, separate from IncrementTimeoutHome
                // below. It logs and calls TimeoutAwayUp, the same as IncrementTimeoutAway.
                case "App.PanelGame.InrecementTimeoutHome":
                    Data.LoggingController.AddLog(null, "Receive from clients: timeoutAwayUp");
                    FootballCache.Instance.TimeoutAwayUp();
                    break;
                case "App.PanelGame.IncrementTimeoutHome":
                    Data.LoggingController.AddLog(null, "Receive from clients: timeoutHomeUp");
                    FootballCache.Instance.TimeoutHomeUp();
                    break;
                case "App.PanelGame.DecrementTimeoutHome":
                    Data.LoggingController.AddLog(null, "Receive from clients: timeoutHomeDown");
                    FootballCache.Instance.TimeoutHomeDown();
                    break;
                // The reset commands take no arguments, and each one clears its own part of the
                // state through its own cache method.
                case "App.PanelGame.ResetYardsDowns":
                    Data.LoggingController.AddLog(null, "Receive from clients: resetYardsDowns");
                    FootballCache.Instance.ResetDownsYards();
                    break;
                case "App.PanelGame.ResetGameTime":
                    Data.LoggingController.AddLog(null, "Receive from clients: resetGameTime");
                    FootballCache.Instance.ResetTime();
                    break;
                case "App.PanelGame.SetPossession":
                    // The integer is cast straight to FBPossession. A C# enum cast does no range
                    // check, so a number with no named member still reaches SetPossession.
                    int setPossession = JSONController.GetInt32(command, "gamePossession");
                    UI.Basic.Sports.Football.FBPossession setPoss =
                        (UI.Basic.Sports.Football.FBPossession)setPossession;
                    Data.LoggingController.AddLog(null, "Receive from clients: setPossession");
                    FootballCache.Instance.SetPossession(setPoss);
                    break;
                case "App.PanelGame.SetYardsLine":
                    // Reads the gameYards field, the same key SetDownsYards uses, and passes it to
                    // SetYardLine unchecked.
                    int yardline = JSONController.GetInt32(command, "gameYards");
                    Data.LoggingController.AddLog(null, "Receive from clients: setYardline");
                    FootballCache.Instance.SetYardLine(yardline);
                    break;
                default:
                    // Unmatched commands go to the console rather than to LoggingController, and
                    // the whole raw command text is printed, not just the extracted name.
                    Console.WriteLine("Unknow command: " + command);
                    break;
            }
        }
        #endregion
    }
}
