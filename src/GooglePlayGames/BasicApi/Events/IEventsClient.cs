namespace GooglePlayGames.BasicApi.Events
{
    using System.Collections.Generic;

    /// <summary>
    /// Exposes the API for the events service in Play Games. Events are
    /// numeric statistics that are modified during the course of gameplay.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events registered with the server.
        /// </summary>
        /// <param name="source">The source for the data (cache or server).</param>
        /// <param name="callback">The callback to invoke. The parameter will
        /// be called with an error code indicating the error status (if no
        /// error it will be <c>CommonStatusCodes.Success</c>) and the list
        /// containing the events.</param>
        void FetchAllEvents(DataSource source,
            System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a single event from the server.
        /// </summary>
        /// <param name="source">The source for the data (cache or server).</param>
        /// <param name="eventId">The identifier of the event to fetch.</param>
        /// <param name="callback">The callback to invoke. The parameter will
        /// be called with an error code indicating the error status (if no
        /// error it will be <c>CommonStatusCodes.Success</c>) and the event
        /// object.</param>
        void FetchEvent(DataSource source, string eventId,
            System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event given by the event id by the number of steps indicated.
        /// </summary>
        /// <remarks><p>The Play Games events subsystem will handle batching of
        /// multiple increment requests into a single server call for efficiency.
        /// </p>
        /// <p>Note that this should only be called when an event actually occurs,
        /// not on a timer.</p></remarks>
        /// <param name="eventId">The identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">The number of steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
