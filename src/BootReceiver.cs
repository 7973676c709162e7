/*
 * Reposts the ongoing notification once boot completes, so tapping it opens MainActivity without
 * launching the app first.
 */
using Android.App;
using Android.Content;

namespace NaverOpt
{
    [BroadcastReceiver]
    [IntentFilter(new[] { Intent.ActionBootCompleted }, Categories = new[] { Intent.CategoryHome }, Priority = 1000)]
    public class BootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            Function.SendNotification(context, typeof(MainActivity));
        }
    }
}
