namespace LiveScoreServer.Sports.Rugby.Data
{
    /// <summary>
    /// The team that has the ball.
    /// </summary>
    public enum RugbyPossession
    {
        None,
        Away,
        Home
    }
}
