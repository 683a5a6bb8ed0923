using LiveScoreServer.Data.API_Server;

namespace LiveScoreServer.UI.Plugins.Football.Base
{
    /// <summary>
    /// Sends one client the football state.
    /// </summary>
    public class FootballSportSender
    {
        /// <summary>
        /// Sends the client the current state of FootballCache as one JSON line.
        /// </summary>
        public FootballSportSender(LiveScoreClient client)
        {
            client.SendMessage("FootballState", FootballCache.Instance);
        }
    }
}
