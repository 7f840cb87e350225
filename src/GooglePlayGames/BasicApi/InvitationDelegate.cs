using System;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Delegate to receive invitation events.
    /// </summary>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
