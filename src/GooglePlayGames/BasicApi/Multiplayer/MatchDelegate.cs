namespace GooglePlayGames.BasicApi.Multiplayer
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// Delegate for handling match changes.
    /// </summary>
    /// <param name="match"> The match.</param>
    /// <param name="shouldAutoLaunch">If set to <c>true</c> should auto launch.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// Receives an incoming invitation. shouldAutoAccept tells the handler whether to accept it
    /// without asking.
    /// </summary>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
