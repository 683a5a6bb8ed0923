/*
 * Keeps twelve counters for a rugby match: six statistics, each held for the away and the home
 * team. The private setters mean that only the Up and Down methods change a counter. Every Down
 * goes through one shared clamp, so no count drops below zero. All counters start at zero and have
 * no lock or upper bound of their own.
 */
using System;

namespace LiveScoreServer.Sports.Rugby.Data
{
    /// <summary>
    /// The team statistics of a rugby match, one count per team; a count goes up or down by one
    /// and never below zero.
    /// </summary>
    public class RugbyStatistics
    {
        public int TacklesAway { get; private set; }
        public int TacklesHome { get; private set; }
        public int TacklesMissedAway { get; private set; }
        public int TacklesMissedHome { get; private set; }
        public int ErrorsAway { get; private set; }
        public int ErrorsHome { get; private set; }
        public int LineBreaksAway { get; private set; }
        public int LineBreaksHome { get; private set; }
        public int TurnoversAway { get; private set; }
        public int TurnoversHome { get; private set; }
        public int PenaltiesConcededAway { get; private set; }
        public int PenaltiesConcededHome { get; private set; }

        /// <summary>
        /// Up adds one with no upper limit.
        /// </summary>
        public void TacklesAwayUp() => TacklesAway++;
        /// <summary>
        /// Each Down sets the counter to the clamped result rather than decrementing it directly.
        /// </summary>
        public void TacklesAwayDown() => TacklesAway = Down(TacklesAway);
        public void TacklesHomeUp() => TacklesHome++;
        public void TacklesHomeDown() => TacklesHome = Down(TacklesHome);
        public void TacklesMissedAwayUp() => TacklesMissedAway++;
        public void TacklesMissedAwayDown() => TacklesMissedAway = Down(TacklesMissedAway);
        public void TacklesMissedHomeUp() => TacklesMissedHome++;
        public void TacklesMissedHomeDown() => TacklesMissedHome = Down(TacklesMissedHome);
        public void ErrorsAwayUp() => ErrorsAway++;
        public void ErrorsAwayDown() => ErrorsAway = Down(ErrorsAway);
        public void ErrorsHomeUp() => ErrorsHome++;
        public void ErrorsHomeDown() => ErrorsHome = Down(ErrorsHome);
        public void LineBreaksAwayUp() => LineBreaksAway++;
        public void LineBreaksAwayDown() => LineBreaksAway = Down(LineBreaksAway);
        public void LineBreaksHomeUp() => LineBreaksHome++;
        public void LineBreaksHomeDown() => LineBreaksHome = Down(LineBreaksHome);
        public void TurnoversAwayUp() => TurnoversAway++;
        public void TurnoversAwayDown() => TurnoversAway = Down(TurnoversAway);
        public void TurnoversHomeUp() => TurnoversHome++;
        public void TurnoversHomeDown() => TurnoversHome = Down(TurnoversHome);
        public void PenaltiesConcededAwayUp() => PenaltiesConcededAway++;
        public void PenaltiesConcededAwayDown() => PenaltiesConcededAway = Down(PenaltiesConcededAway);
        public void PenaltiesConcededHomeUp() => PenaltiesConcededHome++;
        public void PenaltiesConcededHomeDown() => PenaltiesConcededHome = Down(PenaltiesConcededHome);

        /// <summary>
        /// Example: Down(3) returns 2, and Down(0) returns 0 rather than -1.
        /// </summary>
        private static int Down(int count)
        {
            return Math.Max(0, count - 1);
        }
    }
}
