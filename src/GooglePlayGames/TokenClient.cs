/*
 * Internal contracts for fetching the account email and tokens; the ID token arrives later through
 * idTokenCallback rather than as a return value.
 */
namespace GooglePlayGames{
    using System;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

    internal interface TokenClient {
        string GetEmail();
        string GetAccessToken();
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);
        void SetRationale(string rationale);
    }
}
