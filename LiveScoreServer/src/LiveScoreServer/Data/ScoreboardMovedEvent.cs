using System;

namespace LiveScoreServer.Data
{
    /// <summary>
    /// Event for when the LiveScore scoreboard has been moved
    /// </summary>
    /// <param name="scoreboardKey"></param>
    /// <param name="args"></param>
    public delegate void ScoreboardMoved(string scoreboardKey, EventArgs args);
}
