namespace BRADEBEX.Droid
{
    /// <summary>
    /// The pending notifications as JSON, handed from MainActivity to AlarmNotificationReceiver.
    /// </summary>
    public static class Alarm
    {
        public static string AlarmList { get; set; }
    }
}
