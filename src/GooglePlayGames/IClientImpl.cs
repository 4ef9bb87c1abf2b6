using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    /// <summary>
    /// Platform-specific client factory. It builds the configuration and token clients, and
    /// forwards native api client pointers for player stats and popup gravity.
    /// </summary>
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        /// <summary>
        /// Creates the TokenClient instance providing OAuth 2.0 functionality.
        /// </summary>
        /// <returns>The token client instance.</returns>
        /// <param name="reset">If true, force the token client to reset its local cache of
        /// the values (for example, when a new user signs in).</param>
        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// apiClientPtr is a native handle. The callback receives a status code together with the
        /// stats.
        /// </summary>
        void GetPlayerStats(System.IntPtr apiClientPtr,
            Action<GooglePlayGames.BasicApi.CommonStatusCodes,
                GooglePlayGames.BasicApi.PlayerStats> callback);

        /// <summary>
        /// Sets the gravity for popups on the Google Play Services UI.
        /// </summary>
        /// <remarks>
        /// On some devices, the default Gravity may result in some popups being displayed offscreen.
        /// Allows games to set gravity to CENTER_HORIZONTAL to prevent that behavior.
        /// </remarks>
        /// <param name="gravity">Gravity.</param>
        void SetGravityForPopups(System.IntPtr apiClient, Gravity gravity);
    }
}
