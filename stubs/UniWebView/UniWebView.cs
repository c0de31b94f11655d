// Stands in for the UniWebView plugin's web view component: it records the URL it was asked to load and fires its
// events (load begin at once, load complete on the next frame); there is no browser, so nothing is drawn.
using UnityEngine;

public struct UniWebViewEdgeInsets
{
    public int top, left, bottom, right;

    public UniWebViewEdgeInsets(int aTop, int aRight, int aBottom, int aLeft)
    {
        top = aTop;
        right = aRight;
        bottom = aBottom;
        left = aLeft;
    }
}

public class UniWebView : MonoBehaviour
{
    public delegate void LoadBeginDelegate(UniWebView webView, string loadingUrl);
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);

    public event LoadBeginDelegate OnLoadBegin;
    public event LoadCompleteDelegate OnLoadComplete;
    public event WebViewShouldCloseDelegate OnWebViewShouldClose;

    public string url;
    public UniWebViewEdgeInsets insets;

    /// <summary>The URL of the last Load(), null before it.</summary>
    public string LoadedUrl { get; private set; }
    public bool IsShown { get; private set; }
    public bool ShowsSpinnerWhenLoading { get; private set; } = true;

    bool _loading;

    public void SetShowSpinnerWhenLoading(bool show) { ShowsSpinnerWhenLoading = show; }

    public void Load()
    {
        LoadedUrl = url;
        Debug.Log("UniWebView.Load: " + url);
        _loading = true;
        if (OnLoadBegin != null) OnLoadBegin(this, url);
    }

    public void Show() { IsShown = true; }
    public void Hide() { IsShown = false; }

    void Update()
    {
        if (!_loading) return;
        _loading = false;
        if (OnLoadComplete != null) OnLoadComplete(this, true, null);
    }

    /// <summary>Test hook: the player presses the web view's close (back) button; it closes if its owner agrees.</summary>
    public void PressCloseButton()
    {
        if (OnWebViewShouldClose != null && OnWebViewShouldClose(this))
        {
            IsShown = false;
            Destroy(this);
        }
    }
}
