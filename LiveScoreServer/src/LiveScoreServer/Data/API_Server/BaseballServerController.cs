using LiveScoreServer.Sports.Baseball.Data;

namespace LiveScoreServer.Data.API_Server
{
    public class BaseballServerController : SportServerController<BaseballServerController>
    {
        /// <summary>Sends the client the whole baseball game as one JSON line.</summary>
        public static void SendGameData(LiveScoreClient client)
        {
            client.SendMessage("BB_GameData", BaseballCache.Instance);
        }
    }
}
