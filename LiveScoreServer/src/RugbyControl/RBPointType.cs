namespace RugbyControl
{
    /// <summary>
    /// The kinds of score in rugby league (the game of set tackles and metres gained); RugbyCache
    /// gives each its points (try 4, conversion 2, penalty goal 2, drop goal 1).
    /// </summary>
    public enum RBPointType : byte
    {
        Try,
        Conversion,
        Penalty,
        DropGoal
    }
}
