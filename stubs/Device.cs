// Stand-in for the phone: it hosts the app as Android does, and keeps every line it showed.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;

namespace Android
{
    public static class Device
    {
        public static HashSet<string> Installed = new();
        public static List<string> Screen = new();
        public static NotificationManager Notifications = new();
        static readonly Stack<(Activity Caller, int RequestCode)> started = new();
        static readonly MainThread main = new();

        // The main thread: the app's awaits resume here while the host runs it.
        class MainThread : SynchronizationContext
        {
            public BlockingCollection<Action> Queue = new();
            public int Pending;
            public override void Post(SendOrPostCallback d, object state) => Queue.Add(() => d(state));
            public override void OperationStarted() => Pending++;
            public override void OperationCompleted() => Pending--;
        }

        // Runs the main thread until the app's async handlers have finished.
        public static void Run() { while (main.Pending > 0) main.Queue.Take()(); }

        public static void Show(string line)
        {
            Screen.Add(line);
            Console.WriteLine(line);
        }

        public static Activity Launch(Assembly app) =>
            Start(new Intent(null, app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)), null, -1);

        public static void Boot(Assembly app)
        {
            foreach (var type in app.GetTypes().Where(t => t.GetCustomAttribute<IntentFilterAttribute>()?.Actions.Contains(Intent.ActionBootCompleted) == true))
                ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(new Context(), new Intent(Intent.ActionBootCompleted));
        }

        public static Activity Start(Intent intent, Activity caller, int requestCode)
        {
            if (intent.Component != null && !Installed.Contains(intent.Component.ToString())) throw new ActivityNotFoundException();
            started.Push((caller, requestCode));
            Show("open " + (intent.Component?.ToString() ?? intent.Class.Name));
            // An installed component of another app is only shown and recorded on the back stack;
            // no activity is created and null is returned.
            if (intent.Component != null) return null;
            var activity = (Activity)Activator.CreateInstance(intent.Class);
            activity.Intent = intent;
            SynchronizationContext.SetSynchronizationContext(main);
            // OnCreate gets a null bundle and OnResume follows at once, with no OnStart between as
            // the Android lifecycle has.
            activity.OnCreate(null);
            activity.OnResume();
            return activity;
        }

        public static void Back()
        {
            Show("back");
            var (caller, requestCode) = started.Pop();
            caller?.OnActivityResult(requestCode, Result.Canceled, null);
        }

        public static void Tap(Notification notification)
        {
            if (notification.AutoCancel) Notifications.Posted.Remove(Notifications.Posted.First(p => p.Value == notification).Key);
            Start(notification.ContentIntent.Intent, null, -1);
        }

        // An id is the constant of that value in the app's Resource class.
        public static (string Type, string Name) Resource(Assembly app, int id) =>
            app.GetTypes().Where(t => t.DeclaringType?.Name == "Resource")
                .SelectMany(t => t.GetFields().Where(f => f.IsLiteral && (int)f.GetValue(null) == id).Select(f => (t.Name.ToLower(), f.Name))).Single();

        public static string File(Assembly app, int id)
        {
            var (type, name) = Resource(app, id);
            return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", type), name + ".*").Single();
        }
    }
}
