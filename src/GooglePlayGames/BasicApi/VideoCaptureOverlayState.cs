namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The overlay display state of the video capturing controls.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// Unknown state (internal usage).
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The overlay is being shown.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Video capturing has begun.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Video capturing has ended.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// The overlay is being dismissed.
        /// </summary>
        Dismissed = 4
    }
}
