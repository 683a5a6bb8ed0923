using LiveScoreServer.Sports.MMA.Data;

namespace LiveScoreServer.Data.API_Server
{
    public class MMAServerController : SportServerController<MMAServerController>
    {
        /// <summary>Sends the client the whole fight as one JSON line.</summary>
        public static void SendGameData(LiveScoreClient client)
        {
            client.SendMessage("GAME_DATA", MMACache.Instance);
        }
    }
}
