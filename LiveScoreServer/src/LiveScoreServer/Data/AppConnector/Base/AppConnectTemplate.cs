namespace LiveScoreServer.Data.AppConnector.Base
{
    /// <summary>
    /// The text posted to the connected apps when the event happens in a game of the sport.
    /// </summary>
    public class AppConnectTemplate
    {
        public string Text { get; set; }
        public AppConnectEvent Event { get; set; }
        public SportType Sport { get; set; }
    }
}
