// The start: plays the phone's part. It boots, opens the app from the launcher, goes back from the
// setup screen when that opened, then taps the posted notification.
using System.Linq;
using System.Reflection;
using Android;
using NaverOpt;

var app = typeof(MainActivity).Assembly;
if (!args.Contains("--without-portal-app"))
{
    // The component that OpenSetupScreen opens, read from the app: not installed yet, starting it throws.
    var probe = new MainActivity();
    try { typeof(MainActivity).GetMethod("OpenSetupScreen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(probe, null); }
    catch (TargetInvocationException) { }
    Device.Installed.Add(probe.Intent.Component.ToString());
}
Device.Boot(app);
var activity = Device.Launch(app);
Device.Run();
if (!activity.IsFinishing) { Device.Back(); Device.Run(); }
Device.Tap(Device.Notifications.Posted.Values.Single());
Device.Run();
