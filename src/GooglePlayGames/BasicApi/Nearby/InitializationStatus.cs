namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Status of initialization of the Nearby Connections service.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// The initialization was successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The Android system should update Play Services.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// A non-recoverable error occurred.
        /// </summary>
        InternalError = 2
    }
}
