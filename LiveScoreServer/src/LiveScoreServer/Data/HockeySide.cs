namespace LiveScoreServer.Data
{
    /// <summary>
    /// The team a hockey penalty is for, as the client numbers it.
    /// </summary>
    public enum HockeySide
    {
        Away,
        Home
    }
}
