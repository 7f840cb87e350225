/*
 * Internal contract whose implementers build the platform configuration and the token client.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();
        TokenClient CreateTokenClient(bool reset);
    }
}
