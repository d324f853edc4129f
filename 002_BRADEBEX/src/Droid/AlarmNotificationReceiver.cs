/*
 * Reads the stored JSON list on each alarm and posts a notification only when it holds an entry
 * for today's local date with a non-zero inspection count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using BRADEBEX.Droid.Model;
using Newtonsoft.Json;

namespace BRADEBEX.Droid
{
    /// <summary>
    /// Raised by the repeating alarm; notifies how many inspections the user has booked for today,
    /// from the list MainActivity stored in Alarm.AlarmList.
    /// </summary>
    [BroadcastReceiver]
    public class AlarmNotificationReceiver : BroadcastReceiver
    {
        /// <summary>
        /// Fixed id, so each new notification replaces the one still shown instead of adding
        /// another.
        /// </summary>
        const int NotificationId = 100;

        public override void OnReceive(Context context, Intent intent)
        {
            if (string.IsNullOrEmpty(Alarm.AlarmList))
                return;

            // Only the first entry whose date falls on today counts; a null result from the JSON
            // also ends here.
            var today = JsonConvert.DeserializeObject<List<cPendingNotification>>(Alarm.AlarmList)?.FirstOrDefault(x => x.InspectionDate.Date == DateTime.Today);
            if (today == null || today.InspectionAmount == 0)
                return;

            var notification = new Notification.Builder(context)
                .SetSmallIcon(Resource.Mipmap.ic_launcher)
                .SetContentTitle(context.Resources.GetString(Resource.String.app_name))
                .SetContentText(context.Resources.GetString(Resource.String.alarm_inspection_today, today.InspectionAmount))
                .Build();
            ((NotificationManager)context.GetSystemService(Context.NotificationService)).Notify(NotificationId, notification);
        }
    }
}
