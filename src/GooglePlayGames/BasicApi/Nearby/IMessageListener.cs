namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Listener for message events.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Callback notifying the client that a message has been received from
        /// the remote endpoint.
        /// </summary>
        /// <param name="remoteEndpointId">The endpoint that sent us the message.</param>
        /// <param name="data">The payload of the message.</param>
        /// <param name="isReliableMessage">A flag indicating if the message was sent reliably or not.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
            bool isReliableMessage);

        /// <summary>
        /// Callback notifying the client that the remote endpoint has disconnected
        /// from us.
        /// </summary>
        /// <param name="remoteEndpointId">The remote endpoint that just disconnected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
