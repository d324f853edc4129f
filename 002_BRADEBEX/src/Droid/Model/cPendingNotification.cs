/*
 * Holds an inspection amount as an int, a date and a ready-made display string.
 */
using System;

namespace BRADEBEX.Droid.Model
{
    public class cPendingNotification
    {
        public int InspectionAmount { get; set; }
        public DateTime InspectionDate { get; set; }
        public string Display { get; set; }
    }
}
