namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Gets called back when another player using Nearby Connections are
    /// discovered by this client.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Gets called when there is another player found by this client.
        /// </summary>
        /// <param name="discoveredEndpoint">
        /// The <see cref="EndpointDetails"/> of the discovered Nearby player.
        /// </param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Gets called when another player using Nearby Connections
        /// is no longer discoverable by this client.
        /// </summary>
        /// <param name="lostEndpointId">
        /// The endpoint identifier of the Nearby player.
        /// </param>
        void OnEndpointLost(string lostEndpointId);
    }
}
