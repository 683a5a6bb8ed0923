namespace LiveScoreServer.Data.AppConnector
{
    /// <summary>
    /// The game events an AppConnect template is posted on.
    /// </summary>
    public enum AppConnectEvent
    {
        GameStarted,
        GameEnded
    }
}
