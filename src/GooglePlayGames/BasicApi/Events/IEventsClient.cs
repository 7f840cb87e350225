using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// A client for a player's events.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Increments the specified event by the given number of steps.
        /// </summary>
        /// <param name="eventId">The identifier for the event.</param>
        /// <param name="stepsToIncrement">
        /// The number of steps to increment the event.
        /// </param>
        void IncrementEvent(string eventId, uint stepsToIncrement);

        /// <summary>
        /// Fetch all the events of the player.
        /// </summary>
        /// <param name="source">
        /// Where to load events from.
        /// </param>
        /// <param name="callback">
        /// Callback to invoke once complete.
        /// </param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetch the specified event of the player.
        /// </summary>
        /// <param name="source">
        /// Where to load events from.
        /// </param>
        /// <param name="eventId">The identifier for the event.</param>
        /// <param name="callback">
        /// Callback to invoke once complete.
        /// </param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);
    }
}
