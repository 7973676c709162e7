/*
 * Turns Google Mobile Ads callbacks into plain C# events and offers helpers for interstitial ads.
 * adlistener overrides the loaded, closed and opened callbacks, raises the matching event when a
 * handler is attached, then calls the base method. AdWrapper creates an interstitial bound to a
 * unit ID, and CustomBuild starts loading it with a default request.
 */
using Android.Content;
using Android.Gms.Ads;

namespace NaverOpt
{
    class adlistener : AdListener
    {
        public event AdLoadedEvent AdLoaded;
        public delegate void AdLoadedEvent();

        public event AdClosedEvent AdClosed;
        public delegate void AdClosedEvent();

        public event AdOpenedEvent AdOpened;
        public delegate void AdOpenedEvent();


        public override void OnAdLoaded()
        {
            // The null check skips raising the event when nothing is subscribed, since invoking a
            // null event would throw.
            if (AdLoaded != null)
            {
                AdLoaded();
            }
            base.OnAdLoaded();
        }

        public override void OnAdClosed()
        {
            if (AdClosed != null)
            {
                AdClosed();
            }
            base.OnAdClosed();
        }

        public override void OnAdOpened()
        {
            if (AdOpened != null)
            {
                AdOpened();
            }
            base.OnAdOpened();
        }
    }


    public static class AdWrapper
    {
        public static InterstitialAd ConstructFullPageAd(Context con, string UnitID)
        {
            InterstitialAd ad = new InterstitialAd(con);
            ad.AdUnitId = UnitID;
            return ad;
        }

        public static InterstitialAd CustomBuild(this InterstitialAd ad)
        {
            ad.LoadAd(new AdRequest.Builder().Build());
            return ad;
        }
    }
}
