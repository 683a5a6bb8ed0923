using LiveScoreServer.Data.API_Server;

namespace MineRia.LiveScore.SportsEngine.Basketball
{
    /// <summary>
    /// The messages the basketball server sends to its clients.
    /// </summary>
    public class APIInterface
    {
        private static readonly APIInterface instance = new APIInterface();

        public static APIInterface Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Asks the client for its commands: one line {"Command":"RequestCommands"}.
        /// </summary>
        public void SendMsgRequestCommands(LiveScoreClient client)
        {
            client.SendMessage("RequestCommands", null);
        }
    }
}
