// Stand-in for Google Mobile Ads (Android.Gms.Ads), with no ad network: an ad loads at once.
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdListener
    {
        public virtual void OnAdLoaded() { }
        public virtual void OnAdClosed() { }
        public virtual void OnAdOpened() { }
    }

    public class AdRequest { public class Builder { public AdRequest Build() => new AdRequest(); } }

    public class InterstitialAd
    {
        public string AdUnitId;
        public AdListener AdListener;
        public bool IsLoaded;
        public InterstitialAd(Context context) { }
        /// <summary>
        /// Loads at once, calling OnAdLoaded before returning; the real SDK loads over the network
        /// and reports later.
        /// </summary>
        public void LoadAd(AdRequest request) { IsLoaded = true; AdListener.OnAdLoaded(); }
        public void Show() { Device.Show("interstitial " + AdUnitId); AdListener.OnAdOpened(); }
    }

    public class AdView : View
    {
        public AdView(Context context) : base(context) { }
        public void Resume() { }
    }
}
