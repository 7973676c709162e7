/*
 * Launcher activity that posts the notification, shows an interstitial ad and opens another app's
 * setup screen. OnCreate posts the notification, inflates the banner layout, attaches an
 * adlistener that shows the interstitial once it loads, and starts loading. After the delay it
 * launches the setup activity with request code 0, and OnActivityResult finishes this activity
 * when that result returns. If anything in OnCreate throws, for example when the setup activity
 * cannot be found, a toast is shown and the activity closes.
 */
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace NaverOpt
{
    [Activity(Label = "NaverOtp", Icon = "@drawable/opt", MainLauncher = true, Theme = "@style/SplashScreen")]
    public class MainActivity : Activity
    {
        protected AdView mAdView;
        /// <summary>
        /// Because the await sits inside the try, an exception from OpenSetupScreen after the delay
        /// still reaches the catch below.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                RequestWindowFeature(WindowFeatures.NoTitle);
                Function.SendNotification(this, typeof(MainActivity));
                SetContentView(Resource.Layout.ad);

                mAdView = FindViewById<AdView>(Resource.Id.adView);

                var FinalAd = AdWrapper.ConstructFullPageAd(this, "ca-app-pub-0000000000000000/0000000000");
                adlistener intlistener = new adlistener();
                // Shows the interstitial as soon as it reports loaded; the IsLoaded check keeps
                // Show from running on an ad that is not ready.
                intlistener.AdLoaded += delegate {
                    if (FinalAd.IsLoaded)
                    {
                        FinalAd.Show();
                    }

                };


                // The listener is attached before CustomBuild starts the load, so the loaded
                // callback reaches it.
                FinalAd.AdListener = intlistener;
                FinalAd.CustomBuild();
                // Waits four seconds, then opens the settings screen whether or not the ad has
                // loaded.
                await Task.Delay(4000);
                OpenSetupScreen();
            }
            catch
            {
                Toast.MakeText(this, "네이버 어플이 설치되어 있는지, 혹은 로그인이 되어있는지 확인해 주세요.", ToastLength.Long).Show();
                Finish();
            }
        }



        private void Intlistener_AdClosed()
        {
            OpenSetupScreen();
        }

        private void OpenSetupScreen()
        {
            // This assigns the activity's own Intent property rather than a local variable, so the
            // activity's Intent is replaced.
            Intent = new Intent(Intent.ActionMain);
            Intent.SetComponent(new ComponentName("com.nhn.android.search", "com.nhn.android.setup.SetupActivity"));
            Intent.SetFlags(ActivityFlags.NewTask);
            StartActivityForResult(Intent, 0);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // mAdView is still null if OnCreate threw before the view was found, so the null check
            // guards Resume.
            if (mAdView != null)
            {
                mAdView.Resume();
            }
        }

        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Request code 0 matches OpenSetupScreen. Waits five seconds on return, then closes
            // this activity.
            if (requestCode == 0)
            {
                await Task.Delay(5000);
                Finish();
            }
        }
    }
}
