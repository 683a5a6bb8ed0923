namespace LiveScoreServer.Data.Loggers
{
    /// <summary>
    /// Category an analytics event is logged under: a GUI interaction or a data event.
    /// </summary>
    public enum GoogleEventType
    {
        /// <summary>
        /// Event type for clicks and events made in the gui
        /// </summary>
        GUI,
        /// <summary>
        /// Event type for clicks and events made in CG
        /// </summary>
        Data
    }
}
