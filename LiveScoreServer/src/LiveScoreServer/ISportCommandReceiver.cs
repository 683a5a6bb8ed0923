/*
 * Contract for reacting to client connections and processing raw command strings.
 */
using LiveScoreServer.Data.API_Server;

namespace LiveScoreServer
{
    public interface ISportCommandReceiver
    {
        void OnClientConnected(LiveScoreClient client);
        void ProcessCommand(string command);
    }
}
