namespace MainApp
{
    /// <summary>
    /// The state of a sub-game pack on this device, stored as an int in GameStateInfo.
    /// </summary>
    public enum GameState
    {
        NotDownloaded,
        Downloading,
        Downloaded,
        NeedUpdate,
    }
}
