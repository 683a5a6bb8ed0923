using MineRia.LiveScore.SportsEngine.Sports.GenericSport;

namespace LiveScoreServer.Data.API_Server
{
    public class MultiSportServerController : SportServerController<MultiSportServerController>
    {
        /// <summary>Sends the client the whole generic game as one JSON line.</summary>
        public static void SendGameData(LiveScoreClient client)
        {
            client.SendMessage("GAME_DATA", MultiSportCache.Instance);
        }
    }
}
