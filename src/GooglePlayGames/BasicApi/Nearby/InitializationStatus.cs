using UnityEngine;



namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// The initialization status of this client.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// No error
        /// </summary>
        Success,

        /// <summary>
        /// Returned when Google Play services needs to be upgraded.
        /// </summary>
        VersionUpdateRequired,

        /// <summary>
        /// Returned when something internal went wrong.
        /// </summary>
        InternalError
    }
}
