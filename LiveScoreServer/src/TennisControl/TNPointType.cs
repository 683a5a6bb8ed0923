namespace TennisControl
{
    /// <summary>
    /// A player's points in the current game, as tennis counts them.
    /// </summary>
    public enum TNPointType : byte
    {
        Zero,
        Fifteen,
        Thirty,
        Forty,
        Advantage
    }
}
