/*
 * Defines the exact text of each basketball command name and the keys of the values some commands
 * carry. Every constant's value equals its own name, so the strings themselves are the wire
 * format. Changing a value means clients that still send the old text no longer match it. A client
 * sends, for example, IncreaseScoreHome with Points 3, or SetTime with Time 600.
 */
namespace MineRia.LiveScore.SportsEngine.Basketball
{
    /// <summary>
    /// The command names basketball clients send, and the keys of the values they carry.
    /// </summary>
    public static class APICommandStrings
    {
        /// <summary>
        /// Timer commands: ResetTimer, StartTimer and ToggleTimer.
        /// </summary>
        public const string ResetTimer = "ResetTimer";
        public const string StartTimer = "StartTimer";
        public const string ToggleTimer = "ToggleTimer";
        /// <summary>
        /// The score commands take their amount from the Points key, not a fixed step of one.
        /// </summary>
        public const string IncreaseScoreAway = "IncreaseScoreAway";
        public const string DecreaseScoreAway = "DecreaseScoreAway";
        public const string IncreaseScoreHome = "IncreaseScoreHome";
        public const string DecreaseScoreHome = "DecreaseScoreHome";
        /// <summary>
        /// Note the mixed wording: periods, time and fouls use Increment/Decrement, while scores,
        /// shot clock and timeouts use Increase/Decrease. A client must send the exact spelling.
        /// </summary>
        public const string IncrementPeriod = "IncrementPeriod";
        public const string DecrementPeriod = "DecrementPeriod";
        /// <summary>
        /// SetTime reads its seconds from the Time key.
        /// </summary>
        public const string SetTime = "SetTime";
        public const string ResetTime = "ResetTime";
        public const string ResetShotClock = "ResetShotClock";
        /// <summary>
        /// The foul variant of the shot clock reset, next to the plain ResetShotClock.
        /// </summary>
        public const string ResetShotClockWithFouls = "ResetShotClockWithFouls";
        public const string IncreaseShotClock = "IncreaseShotClock";
        public const string DecreaseShotClock = "DecreaseShotClock";
        public const string IncrementTime = "IncrementTime";
        public const string DecrementTime = "DecrementTime";
        public const string IncreaseTimeoutsAway = "IncreaseTimeoutsAway";
        public const string DecreaseTimeoutsAway = "DecreaseTimeoutsAway";
        public const string IncreaseTimeoutsHome = "IncreaseTimeoutsHome";
        public const string DecreaseTimeoutsHome = "DecreaseTimeoutsHome";
        /// <summary>
        /// The bonus commands flip a flag rather than setting a count.
        /// </summary>
        public const string ToggleBonusAway = "ToggleBonusAway";
        public const string ToggleBonusHome = "ToggleBonusHome";
        public const string IncrementFoulsAway = "IncrementFoulsAway";
        public const string DecrementFoulsAway = "DecrementFoulsAway";
        public const string IncrementFoulsHome = "IncrementFoulsHome";
        public const string DecrementFoulsHome = "DecrementFoulsHome";

        /// <summary>Key of the number of points in the score commands.</summary>
        public const string Points = "Points";

        /// <summary>Key of the time in seconds in SetTime.</summary>
        public const string Time = "Time";
    }
}
