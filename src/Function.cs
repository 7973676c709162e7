/*
 * Builds and posts a persistent notification whose tap launches the given activity type. On API 26
 * and later a channel is registered first, since notifications there require one; older versions
 * use the channel-less builder. Any exception is swallowed, so a failure leaves no notification
 * and no error.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;

namespace NaverOpt
{
    public class Function
    {
        public static void SendNotification(Context context, Type type)
        {
            try
            {
                Intent intent = new Intent(context, type);
                PendingIntent pendingIntent = PendingIntent.GetActivity(context, 0, intent, 0);
                NotificationManager notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                Notification.Builder builder;
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    NotificationChannel notificationChannel = new NotificationChannel("naverotp", "otpuser", NotificationImportance.Default);
                    notificationChannel.SetShowBadge(false);
                    notificationManager.CreateNotificationChannel(notificationChannel);
                    builder = new Notification.Builder(context, notificationChannel.Id);
                }
                else
                {
                    builder = new Notification.Builder(context);
                }

                builder.SetSmallIcon(Resource.Drawable.asus);
                builder.SetContentIntent(pendingIntent);
                // Disabling auto-cancel and marking the notification ongoing keep it in the shade
                // after a tap and stop it being swiped away.
                builder.SetAutoCancel(false);
                builder.SetOngoing(true);
                builder.SetDefaults(NotificationDefaults.Lights);
                builder.SetContentTitle("네이버 OTP");
                builder.SetSubText("클릭하면 네이버앱 설정화면으로 이동합니다.");

                // The tag and ID together identify the notification, so repeated calls replace it
                // instead of adding another.
                notificationManager.Notify("NaverOtp", 1, builder.Build());
            }
            catch (Exception)
            {

            }
        }
    }
}
