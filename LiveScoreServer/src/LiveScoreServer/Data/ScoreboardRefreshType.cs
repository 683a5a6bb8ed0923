namespace LiveScoreServer.Data
{
    /// <summary>
    /// Tells RefreshScoreboard how much to redraw: every value, or only the main clock.
    /// </summary>
    public enum ScoreboardRefreshType
    {
        /// <summary>
        /// Refresh all data
        /// </summary>
        AllData,
        /// <summary>
        /// Refresh the scoreboard's main clock
        /// </summary>
        MainClock
    }
}
