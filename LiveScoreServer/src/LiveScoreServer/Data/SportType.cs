namespace LiveScoreServer.Data
{
    /// <summary>
    /// The sports a scoreboard layout or a server can be for.
    /// </summary>
    public enum SportType
    {
        American_Football,
        Basketball,
        Cricket,
        Soccer,
        Volleyball,
        Field_Hockey,
        Lacrosse,
        Tennis,
        Gaelic_Sports,
        Baseball,
        Football,
        MultiSport,
        Hockey,
        DrumStream,
        Rugby,
        MMA
    }
}
