namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Listener for endpoint discovery events.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Callback notifying the client that an endpoint has been discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">Endpoint details
        /// describing the newly discovered endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Callback notifying the client that a previously discovered endpoint has gone away.
        /// </summary>
        /// <param name="lostEndpointId">Lost endpoint identifier.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
