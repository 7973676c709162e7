/*
 * Drives the app through the stub phone and checks the lines it shows, the notifications it posts
 * and its ad listener's events. The constructor resets the static Device state and the SDK level
 * before each test, since those statics outlive a single test. Launch tests compare only the first
 * word of each shown line, so titles and component names can change without breaking them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using NaverOpt;
using Xunit;

public class AppTests
{
    static readonly Assembly App = typeof(MainActivity).Assembly;

    public AppTests()
    {
        Device.Installed.Clear();
        Device.Screen.Clear();
        Device.Notifications = new NotificationManager();
        Build.VERSION.SdkInt = BuildVersionCodes.O;
    }

    /// <summary>
    /// Reduces each shown line to its first word, so "notification tag 1: Title" gives
    /// "notification".
    /// </summary>
    static string[] Kinds() => Device.Screen.Select(line => line.Split(' ')[0]).ToArray();

    [Fact]
    public void LaunchWithPortalAppShowsAdOpensSetupAndFinishesAfterBack()
    {
        var probe = new MainActivity();
        // Without the component installed, Start throws ActivityNotFoundException, which
        // reflection wraps; the component left in probe.Intent is then marked installed so the
        // launch's setup screen opens.
        Assert.Throws<TargetInvocationException>(() => typeof(MainActivity).GetMethod("OpenSetupScreen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(probe, null));
        Device.Installed.Add(probe.Intent.Component.ToString());

        var activity = Device.Launch(App);
        // OnCreate's wait leaves the main thread free.
        Assert.Equal(3, Device.Screen.Count);
        Device.Run();
        Assert.Equal(ActivityFlags.NewTask, activity.Intent.Flags);
        Device.Back();
        Device.Run();
        Assert.Equal(new[] { "open", "notification", "interstitial", "open", "back", "finish" }, Kinds());
    }

    [Fact]
    public void LaunchWithoutPortalAppShowsToastAndFinishes()
    {
        Device.Launch(App);
        Device.Run();
        Assert.Equal(new[] { "open", "notification", "interstitial", "toast", "finish" }, Kinds());
    }

    [Fact]
    public void BootPostsOneOngoingNotificationWhoseTapOpensTheApp()
    {
        Device.Boot(App);
        // A second boot still yields one entry, as Posted is keyed by tag and id and a repeat
        // Notify replaces it.
        Device.Boot(App);
        var notification = Assert.Single(Device.Notifications.Posted).Value;
        Assert.True(notification.Ongoing);
        Assert.False(notification.AutoCancel);
        Device.Screen.Clear();
        Device.Tap(notification);
        Device.Run();
        Assert.Equal("open " + nameof(MainActivity), Device.Screen[0]);
        // The notification is not AutoCancel, so the tap leaves it posted.
        Assert.Single(Device.Notifications.Posted);
    }

    [Fact]
    public void ChannelIsCreatedOnlyFromO()
    {
        // Below O no channel is created and Notify skips the channel check, so the post lands with
        // a null ChannelId.
        Build.VERSION.SdkInt = BuildVersionCodes.O - 1;
        Function.SendNotification(new Context(), typeof(MainActivity));
        Assert.Empty(Device.Notifications.Channels);
        Assert.Null(Assert.Single(Device.Notifications.Posted).Value.ChannelId);

        Build.VERSION.SdkInt = BuildVersionCodes.O;
        Function.SendNotification(new Context(), typeof(MainActivity));
        var channel = Assert.Single(Device.Notifications.Channels).Value;
        Assert.False(channel.ShowBadge);
        Assert.Equal(channel.Id, Assert.Single(Device.Notifications.Posted).Value.ChannelId);
    }

    [Fact]
    public void AdListenerRaisesEachEventOnlyToAttachedHandlers()
    {
        var listener = new adlistener();
        var raised = new List<string>();
        listener.AdLoaded += () => raised.Add("loaded");
        listener.OnAdLoaded();
        listener.OnAdClosed();
        listener.OnAdOpened();
        // These handlers are attached after the first raises, so only the later OnAdClosed and
        // OnAdOpened reach them.
        listener.AdClosed += () => raised.Add("closed");
        listener.AdOpened += () => raised.Add("opened");
        listener.OnAdClosed();
        listener.OnAdOpened();
        Assert.Equal(new[] { "loaded", "closed", "opened" }, raised);
    }
}
