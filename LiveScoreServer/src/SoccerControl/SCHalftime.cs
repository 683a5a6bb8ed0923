namespace SoccerControl
{
    /// <summary>
    /// The part of a soccer match being played.
    /// </summary>
    public enum SCHalftime : byte
    {
        FirstHalf,
        SecondHalf,
        ExtraTimeFirstHalf,
        ExtraTimeSecondHalf
    }
}
