using System;

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.OurUtils;
    using GooglePlayGames.Native.PInvoke;

    /// <summary>
    ///     Delegate for a method that reports progress.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress,
                                          Action<bool> callback);

    /// <summary>
    ///     An API to make it easy to share code between a C#-implementation
    ///     of the Play games integration and a native (C++) implementation
    ///     of the integration. Ideally, there will ultimately be only one
    ///     integration...
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        ///     Generate a new platform configuration (which are essentially a
        ///     builder pattern for platform specific task oriented java objects)
        ///     that is correctly configured for this platform.
        /// </summary>
        /// <see cref="GooglePlayGames.Native.PInvoke.PlatformConfiguration" />
        PlatformConfiguration CreatePlatformConfiguration();

        /// <summary>
        ///     Create a TokenClient object used by the IClientImpl to retrieve
        ///     oauth credentials.
        /// </summary>
        TokenClient CreateTokenClient();

        /// <summary>
        ///     Fetch stats for the currently authenticated user.
        /// </summary>
        void GetPlayerStats(IntPtr apiClient,
            Action<GooglePlayGames.BasicApi.CommonStatusCodes, PlayGamesLocalUser.PlayerStats
                > callback);
    }

    /// <summary>
    ///     An implementation of some BasicApi that gives access to the
    ///     identity information associated with this session. Specifically:
    ///     - Account Name
    ///     - OAuth2.0 Access code
    ///     - Authorization code for the server.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        ///     The account name as returned by cloud save
        /// </summary>
        string GetEmail();

        /// <summary>
        ///     The OAUth2.0 credentials for this user
        /// </summary>
        string GetAccessToken();

        /// <summary>
        ///     The Authorization Code stat should be used by the server running the app
        ///     to interface with google play games services in a secure way.
        /// </summary>
        string GetAuthorizationCode(string serverClientId);

        /// <summary>
        ///     The id token uses JWT to describe the user of the device, as defined
        ///     by the openid connect specification.
        ///     ref: https://developers.google.com/identity/protocols/OpenIDConnect#authenticatingtheuser
        /// </summary>
        string GetIdToken(string serverClientId);
    }
}
