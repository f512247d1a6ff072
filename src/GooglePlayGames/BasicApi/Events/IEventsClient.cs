using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Client for fetching and incrementing events.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events for the currently authenticated user.
        /// For instructions how to show events, please see <see href="https://developers.google.com/games/services/android/events">the Android event instructions</see>.
        /// </summary>
        /// <param name="source">Load events from cache or network based on expiration parameters given with the original data.</param>
        /// <param name="callback">The callback to be invoked after the events have been fetched.</param>
        void FetchAllEvents(DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a single event for the currently authenticated user.
        /// For instructions how to show events, please see <see href="https://developers.google.com/games/services/android/events">the Android event instructions</see>.
        /// </summary>
        /// <param name="source">Load event from cache or network based on expiration parameters given with the original data.</param>
        /// <param name="eventId">The id of the event to load.</param>
        /// <param name="callback">The callback to be invoked after the event has been fetched.</param>
        void FetchEvent(DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments an event.
        /// You should call increment each time the event occurs. Value should never be negative as this would be nonsensical
        /// to increment by.
        /// It is safe to call this method while offline since calls made in this state will be queued to execute when network
        /// connectivity is restored.
        /// </summary>
        /// <param name="eventId">Id of the event to increment.</param>
        /// <param name="stepsToIncrement">Positive number of steps to increment the event by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
