/*
 * Declares the internal hooks a platform client implementation supplies: it builds a native
 * platform configuration from client settings, loads player stats through a native API client
 * pointer and reports them with a status code, and creates a token client.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.OurUtils;
    using UnityEngine;

    /// <summary>
    /// Interface for the implementation of the PlayGamesPlatform
    /// </summary>
    internal interface IClientImpl
    {
        Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration(
            BasicApi.PlayGamesClientConfiguration clientConfig);

        void GetPlayerStats(
            IntPtr apiClientPtr, System.Action<CommonStatusCodes, BasicApi.PlayerStats> callback);

        TokenClient CreateTokenClient(bool reset);
    }
}
