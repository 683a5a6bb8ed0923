namespace RugbyControl
{
    /// <summary>
    /// The half being played.
    /// </summary>
    public enum RBHalftime : byte
    {
        FirstHalf,
        SecondHalf
    }
}
