namespace LiveScoreServer.Data.DataClasses.Enums
{
    /// <summary>
    /// A side of the field or court, as seen on the scoreboard.
    /// </summary>
    public enum GameSide
    {
        Left,
        Right
    }
}
