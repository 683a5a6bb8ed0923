/*
 * Entry point that runs the server of one sport. The sport comes from the first argument, matched
 * case-insensitively against ServedSports, or else from ServerCache's current selection. Start
 * prepares the settings directory, loads the settings, reloads the scoreboards, records the sport,
 * and then starts that sport's controller on the port from the settings. After a successful start
 * the main thread sleeps forever, so the process runs until it is killed.
 */
using System;
using System.Linq;
using System.Threading;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Data.Controllers;
using LiveScoreServer.Sports.Baseball.Data;
using LiveScoreServer.Sports.Basketball.API;
using LiveScoreServer.Sports.Football.API;
using LiveScoreServer.Sports.Hockey.API;
using LiveScoreServer.Sports.MMA.API;
using LiveScoreServer.Sports.MultiSport.API;
using LiveScoreServer.Sports.Rugby.API;
using LiveScoreServer.Sports.Soccer.API;
using LiveScoreServer.Sports.Tennis.API;

namespace LiveScoreServer
{
    /// <summary>
    /// The start: loads the settings and layouts, then runs the server of one sport until stopped.
    /// </summary>
    public static class Program
    {
        /// <summary>The sports that have a server, in the order the usage line names them.</summary>
        public static readonly SportType[] ServedSports =
        {
            SportType.Baseball, SportType.Basketball, SportType.Football, SportType.Hockey, SportType.MMA,
            SportType.MultiSport, SportType.Rugby, SportType.Soccer, SportType.Tennis, SportType.Volleyball,
            SportType.DrumStream
        };

        public static int Main(string[] args)
        {
            // Logging is configured first, so that every later step can log.
            log4net.Config.BasicConfigurator.Configure();
            int exitCode = Start(args);
            // Only a successful start keeps the process alive; the usage error returns 1 at once.
            if (exitCode == 0)
                Thread.Sleep(Timeout.Infinite);
            return exitCode;
        }

        /// <summary>
        /// Picks the sport from the arguments, loads the settings and layouts and starts that sport's
        /// server on the settings port. Returns the exit code: 1 for an unknown sport.
        /// </summary>
        public static int Start(string[] args)
        {
            // With no argument, the sport is whichever one ServerCache already holds.
            SportType sport = ServerCache.SelectedSportType;
            if (args.Length > 0)
            {
                // Only the names in ServedSports are accepted, in any case: "hockey" becomes
                // "Hockey", and "Golf" gives null.
                string name = ServedSports.Select(s => s.ToString())
                    .FirstOrDefault(s => string.Equals(s, args[0], StringComparison.OrdinalIgnoreCase));
                if (name == null)
                {
                    // string.Join calls ToString on each SportType, so the usage line lists the
                    // names, e.g. [Baseball|Basketball|...|DrumStream].
                    Console.WriteLine("Usage: LiveScoreServer.exe [" + string.Join("|", ServedSports) + "]");
                    return 1;
                }
                // name is the member's exact spelling taken from ServedSports, so Enum.Parse
                // always finds it.
                sport = (SportType)Enum.Parse(typeof(SportType), name);
            }

            // The order matters: the directory exists before settings are loaded, and settings are
            // loaded before the scoreboards and before ServerPort is read.
            SettingsController.PrepareSettingsDirectory();
            SettingsController.LoadSettings();
            ServerCache.ReloadAllScoreboards();
            ServerCache.SelectedSportType = sport;
            // int.Parse throws if ServerPort is not a number, so Start ends with an exception
            // instead of an exit code.
            int port = int.Parse(SettingsController.ServerPort);
            StartServer(sport, port);
            Console.WriteLine("LiveScoreServer: " + sport + " on port " + port);
            return 0;
        }

        /// <summary>Starts the server of the sport on the port, with that sport's receiver.</summary>
        public static void StartServer(SportType sport, int port)
        {
            // Each sport has its own controller. Volleyball and DrumStream reuse the MultiSport
            // receiver with their own controllers.
            switch (sport)
            {
                case SportType.Baseball: BaseballServerController.Start(new BaseballSportReceiver(), port); break;
                case SportType.Basketball: BasketballServerController.Start(new BasketballSportReceiver(), port); break;
                case SportType.Football: FootballServerController.Start(new FootballSportReceiver(), port); break;
                case SportType.Hockey: HockeyServerController.Start(new HockeySportReceiver(), port); break;
                case SportType.MMA: MMAServerController.Start(new MMASportReceiver(), port); break;
                case SportType.MultiSport: MultiSportServerController.Start(new MultiSportSportReceiver(), port); break;
                case SportType.Rugby: RugbyServerController.Start(new RugbySportReceiver(), port); break;
                case SportType.Soccer: SoccerServerController.Start(new SoccerSportReceiver(), port); break;
                case SportType.Tennis: TennisServerController.Start(new TennisSportReceiver(), port); break;
                case SportType.Volleyball: VolleyballServerController.Start(new MultiSportSportReceiver(), port); break;
                case SportType.DrumStream: DrumStreamServerController.Start(new MultiSportSportReceiver(), port); break;
                // A sport taken from ServerCache with no argument is not checked against
                // ServedSports, so an unserved sport reaches this throw.
                default: throw new ArgumentException("No server for " + sport);
            }
        }
    }
}
