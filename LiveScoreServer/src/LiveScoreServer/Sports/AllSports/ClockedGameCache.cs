namespace LiveScoreServer.Sports.AllSports
{
    /// <summary>
    /// What the caches of the sports with a game clock share: whether the game is on, and the game
    /// clock with the commands that run it.
    /// </summary>
    public abstract class ClockedGameCache
    {
        public bool GameStarted { get; private set; }

        public GameClock Clock { get; protected set; }

        public virtual void StartGame()
        {
            GameStarted = true;
        }

        /// <summary>Ends the game; the clock stops with it.</summary>
        public virtual void StopGame()
        {
            GameStarted = false;
            Clock.Stop();
        }

        public void StartTime()
        {
            Clock.Start();
        }

        public void StopTime()
        {
            Clock.Stop();
        }

        /// <summary>Puts the time on the clock, in seconds; below zero is zero.</summary>
        public void SetTime(int seconds)
        {
            Clock.Set(seconds);
        }

        public virtual void ResetTime()
        {
            Clock.Reset();
        }
    }
}
