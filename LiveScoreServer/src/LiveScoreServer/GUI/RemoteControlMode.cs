namespace LiveScoreServer.GUI
{
    /// <summary>
    /// How far the remote control apps may control the server; the stored default is FullControl (2).
    /// </summary>
    public enum RemoteControlMode
    {
        Disabled = 0,
        ReadOnly = 1,
        FullControl = 2
    }
}
