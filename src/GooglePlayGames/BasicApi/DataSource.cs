namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Data source for data load queries. Specify <c>ReadCacheOrNetwork</c> to let the
    /// client library decide whether to go to the network or not, or
    /// <c>ReadNetworkOnly</c> to force the client library to go to the network
    /// to fetch the information.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Allow reading from either cache or network.
        /// </summary>
        ReadCacheOrNetwork, // 0

        /// <summary>
        /// Only allow reading from network.
        /// </summary>
        ReadNetworkOnly, // 1
    }
}
