namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    ///     A delegate for a method that receives invitations.
    /// </summary>
    /// <param name="invitation">Invitation.</param>
    /// <param name="shouldAutoAccept">When <code>true</code>, indicates that
    ///     the game should immediately accept the incoming invitation and,
    ///     when the game itself is ready, start a match with that
    ///     invitation. As per matchmaking invitation flow, the game should not
    ///     ask for confirmation from the user when automatically joining the
    ///     match. When <code>false</code>, indicates that the game should
    ///     only display some UI to indicate it has received an invitation, but
    ///     should not start the match right away. Instead, the player should be
    ///     given the user the opportunity to tap a notification to act on the
    ///     invitation.</param>
    public delegate void InvitationReceivedDelegate(Invitation invitation,
                                                    bool shouldAutoAccept);
}
