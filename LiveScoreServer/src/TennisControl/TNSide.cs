namespace TennisControl
{
    /// <summary>
    /// The player shown as serving.
    /// </summary>
    public enum TNSide : byte
    {
        Away,
        Home
    }
}
