// Stands in for the Upsight (PlayHaven) Unity plugin: Upsight.Upsight calls, UpsightManager events, UpsightReward and
// UpsightPurchase. The marketing service has no campaign for this game: once init has a token, the app-open request
// succeeds, every content request fails with no content, and purchase tracking is accepted (before it, each fails as
// not initialized). Events come on the next main-thread frame.
using System;
using System.Collections.Generic;

namespace Upsight
{
    public class UpsightReward
    {
        public string name;
        public int quantity;
        public string receipt;
    }

    public class UpsightPurchase
    {
        public string productIdentifier;
    }

    public static class UpsightManager
    {
        public static event Action<Dictionary<string, object>> openRequestSucceededEvent;
        public static event Action<string> openRequestFailedEvent;
        public static event Action<string> contentWillDisplayEvent;
        public static event Action<string, string> contentDismissedEvent;
        public static event Action<string, string> contentRequestFailedEvent;
        public static event Action<UpsightPurchase> makePurchaseEvent;
        public static event Action<UpsightReward> unlockedRewardEvent;
        public static event Action trackInAppPurchaseSucceededEvent;
        public static event Action<string> trackInAppPurchaseFailedEvent;

        internal static void OpenRequestSucceeded() { Later(() => { if (openRequestSucceededEvent != null) openRequestSucceededEvent(new Dictionary<string, object>()); }); }
        internal static void OpenRequestFailed(string error) { Later(() => { if (openRequestFailedEvent != null) openRequestFailedEvent(error); }); }
        internal static void ContentRequestFailed(string placement, string error) { Later(() => { if (contentRequestFailedEvent != null) contentRequestFailedEvent(placement, error); }); }
        internal static void TrackInAppPurchaseSucceeded() { Later(() => { if (trackInAppPurchaseSucceededEvent != null) trackInAppPurchaseSucceededEvent(); }); }
        internal static void TrackInAppPurchaseFailed(string error) { Later(() => { if (trackInAppPurchaseFailedEvent != null) trackInAppPurchaseFailedEvent(error); }); }

        static void Later(Action action) { UnityThreadHelper.Dispatcher.Dispatch(action); }
    }

    public static class Upsight
    {
        static string _token;
        static string _secret;
        static bool _optedOut;
        static UpsightLogLevel _logLevel;

        public static void init(string token, string secret, string gcmSenderId) { _token = token; _secret = secret; }

        /// <summary>The token and secret init was given (null before it).</summary>
        public static string Token { get { return _token; } }
        public static string Secret { get { return _secret; } }

        public static void setLogLevel(UpsightLogLevel level) { _logLevel = level; }

        public static void setOptOutStatus(bool optOut) { _optedOut = optOut; }

        public static void requestAppOpen()
        {
            if (string.IsNullOrEmpty(_token)) UpsightManager.OpenRequestFailed("Upsight is not initialized");
            else UpsightManager.OpenRequestSucceeded();
        }

        public static void preloadContentRequest(string placement) { ContentRequest(placement); }

        /// <summary>
        /// Both flags are ignored here; in the Upsight plugin they shape how the content is shown.
        /// </summary>
        public static void sendContentRequest(string placement, bool showsOverlayImmediately, bool shouldAnimate) { ContentRequest(placement); }

        static readonly List<string> _contentRequests = new List<string>();
        /// <summary>The placements the app asked content for, oldest first.</summary>
        public static string[] ContentRequests { get { lock (_contentRequests) return _contentRequests.ToArray(); } }

        static void ContentRequest(string placement)
        {
            lock (_contentRequests) _contentRequests.Add(placement);
            UpsightManager.ContentRequestFailed(placement, string.IsNullOrEmpty(_token) ? "Upsight is not initialized"
                : _optedOut ? "The user opted out" : "No content available for placement " + placement);
        }

        /// <summary>
        /// Every argument is ignored; the Upsight plugin reports the purchase to its service.
        /// </summary>
        public static void trackInAppPurchase(string sku, int quantity, UpsightAndroidPurchaseResolution resolution, double price, string orderId, string store)
        {
            if (string.IsNullOrEmpty(_token)) UpsightManager.TrackInAppPurchaseFailed("Upsight is not initialized");
            else UpsightManager.TrackInAppPurchaseSucceeded();
        }
    }
}
