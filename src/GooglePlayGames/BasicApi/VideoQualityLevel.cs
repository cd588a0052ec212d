namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes the video quality of the captured video file.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// -1 marks an unknown level. Defined levels take 0 through 3.
        /// </summary>
        Unknown = -1,
        SD = 0,
        HD = 1,
        XHD = 2,
        FullHD = 3
    }
}
