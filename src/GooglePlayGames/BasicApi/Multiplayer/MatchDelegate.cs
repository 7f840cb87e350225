using System;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate to receive matches.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
