namespace LiveScoreServer.Data
{
    /// <summary>
    /// The kind of a hockey penalty, as the client numbers it.
    /// </summary>
    public enum HockeyPenalty
    {
        Minor,
        DoubleMinor,
        Major,
        Misconduct,
        GameMisconduct,
        MatchPenalty
    }
}
