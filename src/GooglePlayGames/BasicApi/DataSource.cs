namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where to load a given resource from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from cache, or if no value has been cached, reads from the network.
        /// </summary>
        ReadCacheOrNetwork = 0,
        /// <summary>
        /// Always loads from the network.
        /// </summary>
        ReadNetworkOnly = 1,
    }
}
