namespace LiveScoreServer.Sports.Rugby.Data
{
    /// <summary>
    /// The team in whose half the play is.
    /// </summary>
    public enum RugbyTerritory
    {
        None,
        Away,
        Home
    }
}
