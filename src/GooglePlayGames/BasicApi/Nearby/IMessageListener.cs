namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Gets called back when another player using Nearby Connections
    /// sends payload or disconnects.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Gets called when another player sends a message to this client over Nearby
        /// Connections.
        /// </summary>
        /// <param name="isReliableMessage">
        /// If <c>true</c>, the data was sent reliably (ordered, guaranteed to arrive, TCP-like).
        /// If <c>false</c>, it was sent unreliably (fast, but may be dropped or out of order,
        /// UDP-like).
        /// </param>
        /// <param name="remoteEndpointId">
        /// The identifier string of the other player that sent the message.
        /// </param>
        /// <param name="data">
        /// The message bytes.
        /// </param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Gets called when the other player gets disconnected.
        /// </summary>
        /// <param name="remoteEndpointId">
        /// The identifier string of the other player that got disconnected.
        /// </param>
        void OnRemoteEndpointDisconnected (string remoteEndpointId);
    }
}
