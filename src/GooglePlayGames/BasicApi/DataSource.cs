namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Source of data from <see cref="PlayGamesPlatform.Stats.LoadPlayerStats"/>.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Fresh from the network, with a fallback to the cache if the network is not available.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Only ever load from the network, may be significantly slower than from a cache.
        /// </summary>
        ReadNetworkOnly = 1
    }
}
