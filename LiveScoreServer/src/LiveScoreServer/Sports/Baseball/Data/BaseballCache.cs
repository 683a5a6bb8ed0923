using System;

namespace LiveScoreServer.Sports.Baseball.Data
{
    /// <summary>
    /// The one baseball game the server keeps: score, inning and its half, the count, the bases,
    /// pitch count and each team's hits, errors and left on base. Counts never go below zero;
    /// balls, strikes and outs stay within 0-3, 0-2 and 0-2.
    /// </summary>
    public class BaseballCache
    {
        private static readonly BaseballCache instance = new BaseballCache();

        private BaseballCache()
        {
            Inning = 1;
            TopOfInning = true;
        }

        public static BaseballCache Instance
        {
            get { return instance; }
        }

        public bool GameStarted { get; private set; }
        public int ScoreAway { get; private set; }
        public int ScoreHome { get; private set; }
        public int Inning { get; private set; }
        /// <summary>True while the away team bats (top), false in the bottom half.</summary>
        public bool TopOfInning { get; private set; }
        public int Outs { get; private set; }
        public int Balls { get; private set; }
        public int Strikes { get; private set; }
        public bool FirstBase { get; private set; }
        public bool SecondBase { get; private set; }
        public bool ThirdBase { get; private set; }
        public int PitchCount { get; private set; }
        public int ErrorsAway { get; private set; }
        public int ErrorsHome { get; private set; }
        public int HitsAway { get; private set; }
        public int HitsHome { get; private set; }
        public int LOBAway { get; private set; }
        public int LOBHome { get; private set; }

        public void StartGame() { GameStarted = true; }
        public void StopGame() { GameStarted = false; }

        public void IncreaseScoreAway() { ScoreAway++; }
        public void DecreaseScoreAway() { ScoreAway = Down(ScoreAway); }
        public void IncreaseScoreHome() { ScoreHome++; }
        public void DecreaseScoreHome() { ScoreHome = Down(ScoreHome); }

        public void IncreaseInning() { Inning++; }
        public void DecreaseInning() { Inning = Math.Max(1, Inning - 1); }

        /// <summary>
        /// Ends the half inning: the other team bats with no outs, no count and empty bases; after
        /// the bottom half the next inning begins.
        /// </summary>
        public void ChangeSides()
        {
            if (!TopOfInning)
                Inning++;
            TopOfInning = !TopOfInning;
            Outs = 0;
            ResetAtBat();
            FirstBase = SecondBase = ThirdBase = false;
        }

        public void IncreaseOuts() { Outs = Math.Min(2, Outs + 1); }
        public void DecreaseOuts() { Outs = Down(Outs); }
        public void IncreaseBalls() { Balls = Math.Min(3, Balls + 1); }
        public void DecreaseBalls() { Balls = Down(Balls); }
        public void IncreaseStrikes() { Strikes = Math.Min(2, Strikes + 1); }
        public void DecreaseStrikes() { Strikes = Down(Strikes); }

        /// <summary>Takes or clears base 1, 2 or 3; any other number changes nothing.</summary>
        public void ToggleBase(int b)
        {
            switch (b)
            {
                case 1: FirstBase = !FirstBase; break;
                case 2: SecondBase = !SecondBase; break;
                case 3: ThirdBase = !ThirdBase; break;
            }
        }

        /// <summary>A new batter: no balls, no strikes.</summary>
        public void ResetAtBat()
        {
            Balls = 0;
            Strikes = 0;
        }

        public void IncreasePitchCount() { PitchCount++; }
        public void DecreasePitchCount() { PitchCount = Down(PitchCount); }
        public void ResetPitchCount() { PitchCount = 0; }

        public void IncreaseErrorsAway() { ErrorsAway++; }
        public void DecreaseErrorsAway() { ErrorsAway = Down(ErrorsAway); }
        public void IncreaseErrorsHome() { ErrorsHome++; }
        public void DecreaseErrorsHome() { ErrorsHome = Down(ErrorsHome); }
        public void IncreaseHitsAway() { HitsAway++; }
        public void DecreaseHitsAway() { HitsAway = Down(HitsAway); }
        public void IncreaseHitsHome() { HitsHome++; }
        public void DecreaseHitsHome() { HitsHome = Down(HitsHome); }
        public void IncreaseLOBAway() { LOBAway++; }
        public void DecreaseLOBAway() { LOBAway = Down(LOBAway); }
        public void IncreaseLOBHome() { LOBHome++; }
        public void DecreaseLOBHome() { LOBHome = Down(LOBHome); }

        private static int Down(int value)
        {
            return Math.Max(0, value - 1);
        }
    }
}
