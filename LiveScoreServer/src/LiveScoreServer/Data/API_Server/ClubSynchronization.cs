using MineRia.LiveScore.SportsEngine.Hockey;

namespace LiveScoreServer.Data.API_Server
{
    /// <summary>
    /// Brings a newly connected hockey client up to date.
    /// </summary>
    public static class ClubSynchronization
    {
        /// <summary>Sends the client the hockey game's current state as one JSON line.</summary>
        public static void SyncClub(LiveScoreClient client)
        {
            client.SendMessage("SyncClub", HockeyCache.Instance);
        }
    }
}
