namespace LiveScoreServer.Data.API_Server
{
    /// <summary>
    /// The server of one sport. Each sport's controller derives from this with its own type, so
    /// each has its own Server.
    /// </summary>
    public abstract class SportServerController<TController>
    {
        /// <summary>The running server; null until Start.</summary>
        public static APIServer Server { get; private set; }

        /// <summary>Whether this sport's server is listening.</summary>
        public static bool Connected
        {
            get { return Server != null && Server.Listening; }
        }

        /// <summary>Starts listening on the port, handing the clients' commands to the receiver.</summary>
        public static void Start(ISportCommandReceiver receiver, int port)
        {
            Stop();
            Server = new APIServer(receiver);
            Server.Start(port);
        }

        public static void Stop()
        {
            if (Server != null)
                Server.Stop();
        }
    }

    public class BasketballServerController : SportServerController<BasketballServerController> { }
    public class SoccerServerController : SportServerController<SoccerServerController> { }
    public class FootballServerController : SportServerController<FootballServerController> { }
    public class TennisServerController : SportServerController<TennisServerController> { }
    public class HockeyServerController : SportServerController<HockeyServerController> { }
    public class RugbyServerController : SportServerController<RugbyServerController> { }
    // Volleyball and DrumStream have no receiver of their own: their servers run the multi-sport receiver.
    public class VolleyballServerController : SportServerController<VolleyballServerController> { }
    public class DrumStreamServerController : SportServerController<DrumStreamServerController> { }
}
