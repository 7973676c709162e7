// Stand-in for the Android platform (Mono.Android): only what the app calls. The phone, Android.Device, runs it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class ActivityAttribute : Attribute { public string Label, Icon, Theme; public bool MainLauncher; }

    public class BroadcastReceiverAttribute : Attribute { }

    public class IntentFilterAttribute : Attribute
    {
        public string[] Actions, Categories;
        public int Priority;
        public IntentFilterAttribute(string[] actions) => Actions = actions;
    }

    public enum Result { Canceled = 0, Ok = -1 }
    public enum NotificationImportance { Default = 3 }
    [Flags] public enum NotificationDefaults { Lights = 4 }
    [Flags] public enum PendingIntentFlags { }

    public class Activity : Context
    {
        XElement layout;
        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        /// <summary>
        /// Always returns true and changes nothing, whatever the feature; on Android the window
        /// feature is actually requested.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;
        public void SetContentView(int layoutResID) => layout = XElement.Load(Device.File(GetType().Assembly, layoutResID));
        /// <summary>
        /// Builds a new view on each call when the layout has an element with that id, else gives
        /// null; Android instead returns the same inflated view each time.
        /// </summary>
        public T FindViewById<T>(int id) where T : View =>
            layout.DescendantsAndSelf().Any(e => (string)e.Attribute(XNamespace.Get("http://schemas.android.com/apk/res/android") + "id") == "@+id/" + Device.Resource(GetType().Assembly, id).Name)
                ? (T)Activator.CreateInstance(typeof(T), this) : null;
        public void StartActivityForResult(Intent intent, int requestCode) => Device.Start(intent, this, requestCode);
        public void Finish() { IsFinishing = true; Device.Show("finish " + GetType().Name); }
    }

    public class PendingIntent
    {
        public Intent Intent;
        /// <summary>
        /// Ignores requestCode and flags and just wraps the intent; on Android these decide whether
        /// an existing PendingIntent is matched or updated.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent };
    }

    public class Notification
    {
        public string ChannelId, Title, SubText;
        public int SmallIcon;
        public PendingIntent ContentIntent;
        public bool AutoCancel, Ongoing;
        public NotificationDefaults Defaults;

        public class Builder
        {
            readonly Notification notification = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) => notification.ChannelId = channelId;
            public void SetSmallIcon(int icon) => notification.SmallIcon = icon;
            public void SetContentIntent(PendingIntent intent) => notification.ContentIntent = intent;
            public void SetAutoCancel(bool autoCancel) => notification.AutoCancel = autoCancel;
            public void SetOngoing(bool ongoing) => notification.Ongoing = ongoing;
            public void SetDefaults(NotificationDefaults defaults) => notification.Defaults = defaults;
            public void SetContentTitle(string title) => notification.Title = title;
            public void SetSubText(string text) => notification.SubText = text;
            public Notification Build() => notification;
        }
    }

    public class NotificationChannel
    {
        public string Id;
        public bool ShowBadge = true;
        public NotificationChannel(string id, string name, NotificationImportance importance) => Id = id;
        public void SetShowBadge(bool showBadge) => ShowBadge = showBadge;
    }

    public class NotificationManager
    {
        public Dictionary<string, NotificationChannel> Channels = new();
        public Dictionary<(string Tag, int Id), Notification> Posted = new();
        public void CreateNotificationChannel(NotificationChannel channel) => Channels[channel.Id] = channel;

        public void Notify(string tag, int id, Notification notification)
        {
            // As on Android, from O on a notification on a channel never created is dropped.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O && !Channels.ContainsKey(notification.ChannelId ?? "")) return;
            Posted[(tag, id)] = notification;
            Device.Show($"notification {tag} {id}: {notification.Title}");
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public const string NotificationService = "notification";
        /// <summary>
        /// Only the notification service is known here, so any other name gives null, while Android
        /// returns many other services.
        /// </summary>
        public object GetSystemService(string name) => name == NotificationService ? Device.Notifications : null;
    }

    public abstract class BroadcastReceiver { public abstract void OnReceive(Context context, Intent intent); }

    public class Intent
    {
        public const string ActionMain = "android.intent.action.MAIN", ActionBootCompleted = "android.intent.action.BOOT_COMPLETED", CategoryHome = "android.intent.category.HOME";
        public string Action;
        public Type Class;
        public ComponentName Component;
        public ActivityFlags Flags;
        public Intent(Context packageContext, Type type) => Class = type;
        public Intent(string action) => Action = action;
        public void SetComponent(ComponentName component) => Component = component;
        public void SetFlags(ActivityFlags flags) => Flags = flags;
    }

    public class ComponentName
    {
        public string PackageName, ClassName;
        public ComponentName(string packageName, string className) { PackageName = packageName; ClassName = className; }
        public override string ToString() => PackageName + "/" + ClassName;
    }

    [Flags] public enum ActivityFlags { NewTask = 0x10000000 }

    public class ActivityNotFoundException : Exception { }
}

namespace Android.OS
{
    public class Bundle { }
    public enum BuildVersionCodes { O = 26 }
    /// <summary>
    /// A settable field defaulting to O so tests can change it; on a device it is read-only and
    /// reports the running version.
    /// </summary>
    public static class Build { public static class VERSION { public static BuildVersionCodes SdkInt = BuildVersionCodes.O; } }
}

namespace Android.Runtime
{
    public class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        // The ids are the Resource constants as written: no packaging step rewrites them here.
        public static void UpdateIdValues() { }
    }
}

namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }
    public class View { public View(Context context) { } }
}

namespace Android.Widget
{
    public enum ToastLength { Short, Long }

    public class Toast
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        public void Show() => Device.Show("toast " + text);
    }
}
