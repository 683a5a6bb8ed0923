namespace LiveScoreServer.UI.Basic.Sports.Football
{
    /// <summary>
    /// Which team has the ball.
    /// </summary>
    public enum FBPossession
    {
        None,
        Away,
        Home
    }
}
