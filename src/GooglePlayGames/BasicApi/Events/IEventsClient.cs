using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// A client interface for Events. Accepts increment requests from the game and sends them up to the server.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches the collection of all authenticated events from the server.
        /// </summary>
        /// <param name="source">The data source (server or cache).</param>
        /// <param name="callback">The callback invoked when the result is ready.</param>
        void FetchAllEvents(DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a particular event.
        /// </summary>
        /// <param name="source">The data source (server or cache).</param>
        /// <param name="eventId">The event id to fetch.</param>
        /// <param name="callback">The callback invoked when the result is ready.</param>
        void FetchEvent(DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments a Play Games event. If the event ID is bad, an error will be logged. If the number is negative,
        /// the event increment attempt will fail.
        /// </summary>
        /// <remarks>Events Increment should be called whenever any GPG calls are made, e.g. if you want to manually manage your feature usage.</remarks>
        /// <param name="eventId">The event to increment.</param>
        /// <param name="stepsToIncrement">The amount of steps to increment. This is an unsigned increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
