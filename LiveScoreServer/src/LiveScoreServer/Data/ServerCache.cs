/*
 * Holds the server's process-wide state in static members: the selected sport, the selected layout
 * key, the list of known scoreboard layouts and a keyed set of active layouts. The selected sport
 * drives everything display-related; Live, GetConnections and DisconnectConnections each switch on
 * it to reach the matching per-sport server controller, so changing SelectedSportType redirects
 * all three. ReloadAllScoreboards rebuilds the layout list from embedded resources plus the user
 * layouts held by SettingsController; until it runs or AllLayouts is assigned, the list is empty.
 * No member here takes a lock, so all callers share the same collections directly.
 */
using System;
using System.Collections.Generic;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Data.Controllers;
using LiveScoreServer.Sports.AllSports;
using MineRia.LiveScore.Data;
using VideoRenderService.Data;



namespace LiveScoreServer.Data
{
    public class ServerCache
    {
        private static log4net.ILog logger =
log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets all the layouts that have been loaded for any sport type
        /// </summary>
        static Dictionary<string, LayoutSetup> _activeLayouts = new Dictionary<string, LayoutSetup>();

        /// <summary>
        /// Gets all the layouts that have been loaded for any sport type
        /// </summary>
        public static Dictionary<string, LayoutSetup> ActiveLayouts
        {
            // Returns the shared dictionary itself, so anything a caller adds or removes is seen
            // by every other user of ServerCache.
            get
            {
                return _activeLayouts;
            }
        }

        /// <summary>
        /// Gets all the layouts that have been loaded for any sport type
        /// </summary>
        static List<ScoreboardLayout> _layouts = new List<ScoreboardLayout>();

        /// <summary>
        /// Gets all the layouts that have been loaded for any sport type
        /// </summary>
        public static List<ScoreboardLayout> AllLayouts
        {
            // Returns the same list that ReloadAllScoreboards clears and refills, not a snapshot.
            get
            {
                return _layouts;
            }
            // Assigning swaps in the caller's list instance; a later ReloadAllScoreboards then
            // clears and refills that same instance.
            set
            {
                _layouts = value;
            }
        }

        /// <summary>
        /// It is stored only and does not feed into Live, which is computed from controller
        /// connection state.
        /// </summary>
        static bool _shouldBeLive = false;

        /// <summary>
        /// Whether the user (or no user at all!) would like the scoreboard to be shown on the public
        /// screen. Defaults to false.
        /// </summary>
        public static bool ShouldBeLive
        {
            get { return _shouldBeLive; }
            set { _shouldBeLive = value; }
        }

        /// <summary>
        /// Whether the current scoreboard is live or not (true / false)
        /// </summary>
        public static bool Live
        {
            get
            {
                // Reads the Connected flag of the controller for the selected sport, so the answer
                // can change without any setter here being called; a sport value not listed falls
                // to default and counts as not live.
                switch (SelectedSportType)
                {
                    case SportType.Baseball: return BaseballServerController.Connected;
                    case SportType.Basketball: return BasketballServerController.Connected;
                    case SportType.Soccer: return SoccerServerController.Connected;
                    case SportType.Volleyball: return VolleyballServerController.Connected;
                    case SportType.Football: return FootballServerController.Connected;
                    case SportType.MultiSport: return MultiSportServerController.Connected;
                    case SportType.Tennis: return TennisServerController.Connected;
                    case SportType.Hockey: return HockeyServerController.Connected;
                    case SportType.DrumStream: return DrumStreamServerController.Connected;
                    default: return false;
                }
            }
        }

        /// <summary>
        /// Defaults to Baseball, so Live, GetConnections and DisconnectConnections target the
        /// baseball controller until another sport is selected.
        /// </summary>
        static SportType _currentSportType = SportType.Baseball;
        /// <summary>
        /// Gets / sets the current sport's scoreboard
        /// </summary>
        public static SportType SelectedSportType
        {
            get { return _currentSportType; }
            set
            {
                // Only the field changes; no connections are dropped and SelectedScoreboardKey is
                // left as it was.
                _currentSportType = value;
            }
        }

        #region Display Connections
        /// <summary>
        /// Gets the total number of display connections
        /// </summary>
        public static int GetConnectionCount()
        {
            try
            {
                // GetConnections returns an empty list when not live, the selected sport's client
                // list otherwise, or null on failure or an unmapped sport; null adds nothing, so
                // the result is 0 in that case.
                int total = 0;

                // Get the list of connections and add to the total
                List<LiveScoreClient> scoreboardClients = GetConnections();
                if (scoreboardClients != null)
                {
                    total += scoreboardClients.Count;
                }

                // Verify this isn't ever below 0
                if (total < 0)
                {
                    // Clamps to 0 so that only the catch path below can yield a negative result.
                    total = 0;
                }

                // Return the total
                return total;
            }
            catch (Exception eX)
            {
                logger.Error("GetConnectionCount()", eX);
                // -1 marks a failure inside this method, distinct from a genuine count of 0;
                // callers that add or display the value must check for it.
                return -1;
            }
        }

        /// <summary>
        /// Gets the connections for the selected sport
        /// </summary>
        /// <returns></returns>
        public static List<LiveScoreClient> GetConnections()
        {
            try
            {
                // When the selected sport's controller is not connected, an empty list is returned
                // and that controller's Server is never touched.
                if (!Live) return new List<LiveScoreClient>();

                // This mapping must list the same sports as Live; a sport handled in Live but
                // missing here would be reported live yet return null.
                switch (SelectedSportType)
                {
                    case SportType.Baseball: return BaseballServerController.Server.Clients;
                    case SportType.Soccer: return SoccerServerController.Server.Clients;
                    case SportType.Volleyball: return VolleyballServerController.Server.Clients;
                    case SportType.Basketball: return BasketballServerController.Server.Clients;
                    case SportType.Football: return FootballServerController.Server.Clients;
                    case SportType.MultiSport: return MultiSportServerController.Server.Clients;
                    case SportType.Tennis: return TennisServerController.Server.Clients;
                    case SportType.Hockey: return HockeyServerController.Server.Clients;
                    case SportType.DrumStream: return DrumStreamServerController.Server.Clients;
                    default: return null; // Shouldn't happen
                }
            }
            catch (Exception eX)
            {
                logger.Error("GetConnections()", eX);
                // Exceptions are logged and turned into null, so callers must handle both null and
                // an empty list.
                return null;
            }
        }

        /// <summary>
        /// Disconnects all active connections for the current sport
        /// </summary>
        public static void DisconnectConnections()
        {
            try
            {
                // Unlike GetConnections, this does not check Live first, so it calls
                // DisconnectConnections on the selected sport's server even when its controller
                // reports not connected; an unlisted sport matches no case and nothing happens.
                switch (SelectedSportType)
                {
                    case SportType.Baseball: BaseballServerController.Server.DisconnectConnections(); break;
                    case SportType.Soccer: SoccerServerController.Server.DisconnectConnections(); break;
                    case SportType.Volleyball: VolleyballServerController.Server.DisconnectConnections(); break;
                    case SportType.Basketball: BasketballServerController.Server.DisconnectConnections(); break;
                    case SportType.Football: FootballServerController.Server.DisconnectConnections(); break;
                    case SportType.MultiSport: MultiSportServerController.Server.DisconnectConnections(); break;
                    case SportType.Tennis: TennisServerController.Server.DisconnectConnections(); break;
                    case SportType.Hockey: HockeyServerController.Server.DisconnectConnections(); break;
                    case SportType.DrumStream: DrumStreamServerController.Server.DisconnectConnections(); break;
                }
            }
            catch (Exception eX)
            {
                // Failures are logged and swallowed, so the caller gets no sign that clients may
                // still be connected.
                logger.Error("DisconnectConnections()", eX);
            }

        }
        #endregion

        #region Load Scoreboards
        /// <summary>
        /// Add built-in / embedded in resource scoreboards
        /// </summary>
        public static void ReloadAllScoreboards()
        {
            // Clearing first means each reload starts from nothing; without it, every call would
            // append another copy of every built-in and user layout.
            _layouts.Clear();

            ////// Baseball Scoreboards //////
            AddScoreboard(SportType.Baseball, "Baseball Right", "BaseballRight.xaml");
            AddScoreboard(SportType.Baseball, "Baseball Left", "BaseballLeft.xaml");
            AddScoreboard(SportType.Baseball, "Baseball Middle Left", "BaseballMiddle.xaml");
            // Display names and resource names do not follow one pattern (here Middle Right maps
            // to BaseballMiddle1.xaml), so the file argument, not the name, identifies the
            // resource.
            AddScoreboard(SportType.Baseball, "Baseball Middle Right", "BaseballMiddle1.xaml");
            AddScoreboard(SportType.Baseball, "Baseball Banner", "BaseballBanner.xaml");
            AddScoreboard(SportType.Baseball, "Batter Banner", "BattersBanner.xaml");
            AddScoreboard(SportType.Baseball, "Player Widget", "PlayerBanner.xaml");

            ////// Basketball Scoreboards //////
            AddScoreboard(SportType.Basketball, "Basketball Right", "BasketballRight.xaml");
            AddScoreboard(SportType.Basketball, "Basketball Left", "BasketballLeft.xaml");
            AddScoreboard(SportType.Basketball, "Basketball Middle Right", "BasketballMiddle.xaml");
           
            ////// Hockey Scoreboards //////
            AddScoreboard(SportType.Hockey, "Hockey Right", "HockeyRight.xaml");
            AddScoreboard(SportType.Hockey, "Hockey Left", "HockeyLeft.xaml");

            ////// MultiSport Scoreboards //////
            AddScoreboard(SportType.MultiSport, "MultiSport Right", "MultiSportRight.xaml");
            AddScoreboard(SportType.MultiSport, "MultiSport Left", "MultiSportLeft.xaml");

            ////// Soccer Scoreboards //////
            AddScoreboard(SportType.Soccer, "Soccer Right", "SoccerRight.xaml");
            AddScoreboard(SportType.Soccer, "Soccer Left", "SoccerLeft.xaml");
            AddScoreboard(SportType.Soccer, "Soccer Middle Left", "SoccerMiddleLeft.xaml");
            AddScoreboard(SportType.Soccer, "Soccer Middle Right", "SoccerMiddleRight.xaml");


            ////// Volleyball Scoreboards //////
            AddScoreboard(SportType.Volleyball, "Volleyball Right", "VolleyballRight.xaml");
            AddScoreboard(SportType.Volleyball, "Volleyball Left", "VolleyballLeft.xaml");
            AddScoreboard(SportType.Volleyball, "Volleyball Middle Left", "VolleyballMiddleLeft.xaml");

            ////// Football Scoreboards //////
            AddScoreboard(SportType.Football, "Football Right", "FootballRight.xaml");
            AddScoreboard(SportType.Football, "Football Left", "FootballLeft.xaml");
            AddScoreboard(SportType.Football, "Football Middle Left", "FootballMiddleLeft.xaml");
            AddScoreboard(SportType.Football, "Football Middle Right", "FootballMiddleRight.xaml");
            AddScoreboard(SportType.Football, "Football Banner", "FootballBanner.xaml");

            ////// Tennis Scoreboards //////
            AddScoreboard(SportType.Tennis, "Tennis Right", "TennisRight.xaml");
            AddScoreboard(SportType.Tennis, "Tennis Left", "TennisLeft.xaml");

            ////// DrumStream Scoreboards //////
            AddScoreboard(SportType.DrumStream, "DrumStream Right", "DrumStreamRight.xaml");
            AddScoreboard(SportType.DrumStream, "DrumStream Left", "DrumStreamLeft.xaml");

            // User layouts are appended after the built-ins, so they always come last in
            // AllLayouts; nothing checks for a KeyID that repeats one already in the list.
            _layouts.AddRange(SettingsController.UserLayouts);
        }

        /// <summary>
        /// Adds an embedded file to the list of loaded scoreboards
        /// </summary>
        /// <param name="sport"></param>
        /// <param name="name"></param>
        /// <param name="file"></param>
        private static void AddScoreboard(SportType sport, string name, string file)
        {
            // Example: file BaseballRight.xaml becomes Filename
            // LiveScoreServer.Scoreboards.BaseballRight.xaml, which ScoreboardLayout.GetXAML
            // passes to GetManifestResourceStream because Embedded is true, and which also serves
            // as the layout's KeyID. A file name with no matching resource is only discovered when
            // GetXAML runs and returns null.
            ScoreboardLayout layout = new ScoreboardLayout() { Name = name, Filename = "LiveScoreServer.Scoreboards." + file, Sport = sport, Embedded = true };
            _layouts.Add(layout);
        }
        #endregion


        /// <summary>
        /// Starts as null and is a plain string; setting it does not check that any layout in
        /// AllLayouts has that KeyID.
        /// </summary>
        static string _selectedScoreboardKey = null;
        /// <summary>
        /// Gets / sets the currently selected scoreboard key
        /// </summary>
        public static string SelectedScoreboardKey
        {
            get { return _selectedScoreboardKey; }
            set { _selectedScoreboardKey = value; }
        }













    }
}
