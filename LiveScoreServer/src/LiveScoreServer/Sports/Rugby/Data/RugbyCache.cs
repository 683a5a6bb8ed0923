using System;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.AllSports;
using RugbyControl;

namespace LiveScoreServer.Sports.Rugby.Data
{
    /// <summary>
    /// The state of the one rugby match the server runs. Its public properties are the state a
    /// client is sent; counts never go below zero.
    /// </summary>
    public class RugbyCache : ClockedGameCache
    {
        /// <summary>The length of a match: the clock counts up once a second and stops at 80:00.</summary>
        private const int MatchSeconds = 80 * 60;

        public static RugbyCache Instance { get; } = new RugbyCache();

        private RugbyCache()
        {
            Period = RBHalftime.FirstHalf;
            Quarters = 1;
            Clock = new GameClock(false, MatchSeconds);
            Statistics = new RugbyStatistics();
        }

        public int ScoreAway { get; private set; }
        public int ScoreHome { get; private set; }
        public RBHalftime Period { get; private set; }
        public int Quarters { get; private set; }
        public int SetTackles { get; private set; }
        public bool PenaltyFlag { get; private set; }
        public int MetresGained { get; private set; }
        public RugbyTerritory Territory { get; private set; }
        public RugbyPossession Possession { get; private set; }
        public RugbyStatistics Statistics { get; private set; }

        /// <summary>Sends the match state to the client as one JSON line.</summary>
        public void SendInitMessage(LiveScoreClient client)
        {
            client.SendMessage("RugbyState", this);
        }

        public void IncreaseScoreAway(RBPointType type)
        {
            ScoreAway += PointsOf(type);
        }

        public void DecreaseScoreAway(RBPointType type)
        {
            ScoreAway = Math.Max(0, ScoreAway - PointsOf(type));
        }

        public void IncreaseScoreHome(RBPointType type)
        {
            ScoreHome += PointsOf(type);
        }

        public void DecreaseScoreHome(RBPointType type)
        {
            ScoreHome = Math.Max(0, ScoreHome - PointsOf(type));
        }

        public void SetPeriod(RBHalftime period)
        {
            Period = period;
        }

        public void IncreaseQuarters()
        {
            Quarters++;
        }

        /// <summary>Goes back one quarter, not before the first.</summary>
        public void DecreaseQuarters()
        {
            Quarters = Math.Max(1, Quarters - 1);
        }

        public void IncreaseSetTackles()
        {
            SetTackles++;
        }

        public void DecreaseSetTackles()
        {
            SetTackles = Math.Max(0, SetTackles - 1);
        }

        public void TogglePenaltyFlag()
        {
            PenaltyFlag = !PenaltyFlag;
        }

        public void SetMetresGained(int metres)
        {
            MetresGained = metres;
        }

        public void SetTerritory(RugbyTerritory territory)
        {
            Territory = territory;
        }

        public void SetPossession(RugbyPossession possession)
        {
            Possession = possession;
        }

        /// <summary>The points a kind of score is worth; a number that is no kind of score is worth none.</summary>
        private static int PointsOf(RBPointType type)
        {
            switch (type)
            {
                case RBPointType.Try: return 4;
                case RBPointType.Conversion:
                case RBPointType.Penalty: return 2;
                case RBPointType.DropGoal: return 1;
                default: return 0;
            }
        }
    }
}
