using UnityEngine;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// The visibility of an event for the player.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// This event is hidden.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// This event is revealed.
        /// </summary>
        Revealed = 2
    }
}
