/*
 * Lets the user pick a reservation day on a month calendar whose days are marked and enabled from
 * a web-service reply. The host calls setVechicleDetail, which stores the request object and runs
 * the first fetch. Each later month swipe rewrites the request's DateFrom and fetches again on a
 * thread-pool thread. Each reply is sorted into almost-full, full and returned days and drawn
 * through three CalendarDayViewDecorator instances. The full days are kept so that OnDateSelected
 * can hide the next button and show the busy label. The earliest selectable day is today plus
 * Settings.DelayInDay.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;
using ProlificInteractive.MaterialCalendarViewLib;
using Java.Util;
using Android.Text.Style;
using Android.Graphics.Drawables;
using System.Globalization;
using BRADEBEX.Droid.Adapter;
using System.Linq;
using Android.Graphics;
using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Droid.Fragments
{
    public class DateSelectionFrag : Android.Support.V4.App.Fragment, IOnMonthChangedListener, IOnDateSelectedListener
    {
        public MaterialCalendarView cvDate;
        private List<DateTime> full;
        private List<DateTime> busy;
        private CultureInfo provider = CultureInfo.InvariantCulture;
        private TextView tvbusy;
        View fab_next;
        Drawable BackGround;
        List<cInspectionList> inspectionLists = new List<cInspectionList>();
        /// <summary>
        /// Request object shared with the caller and sent to FetchReservationDate; its DateFrom is
        /// rewritten on every month change.
        /// </summary>
        cReservationDateInput inspectionDetail;
        Activity currentActivity;
        ProgressDialog progressDialog;
        string State;

        /// <summary>
        /// The progress dialog used later is the one built in setVechicleDetail.
        /// </summary>
        public DateSelectionFrag(View fab, Activity activity, ProgressDialog pg)
        {
            fab_next = fab;
            currentActivity = activity;
        }

        /// <summary>
        /// Converts the calendar's Java date through its GMT string form and parses it with the
        /// current culture, giving a DateTime for the single selected day.
        /// </summary>
        public DateTime selectedDate
        {
            get
            {
                var datestring = cvDate.SelectedDate.Date.ToGMTString();
                return DateTime.Parse(datestring);
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.frag_selectdate, container, false);
            initialize(view);
            return view;
        }

        public void setVechicleDetail(cReservationDateInput param, List<cInspectionList> _inspectionlist, string _state)
        {
            // The loading dialog is built on the UI thread, where getDateFromWebService later
            // shows and hides it.
            Activity.RunOnUiThread(() =>
            {
                progressDialog = new ProgressDialog(Activity);
                progressDialog.Indeterminate = true;
                progressDialog.SetMessage(Resources.GetString(Resource.String.dialog_loading));
                progressDialog.SetCancelable(false);
            });
            State = _state;
            inspectionLists = _inspectionlist;
            inspectionDetail = param;
            // The first fetch starts at today in yyyy-MM-dd form; this also changes the caller's
            // object, since param and inspectionDetail are the same instance.
            param.DateFrom = DateTime.Now.ToString("yyyy-MM-dd");
            getDateFromWebService();
        }

        void initialize(View view)
        {
            full = new List<DateTime>();
            busy = new List<DateTime>();
            tvbusy = view.FindViewById<TextView>(Resource.Id.tvbusy);
            tvbusy.Visibility = ViewStates.Invisible;
            cvDate = view.FindViewById<MaterialCalendarView>(Resource.Id.cvDate);

                // Days before today plus the configured delay cannot be picked. The month is
                // passed zero-based to CalendarDay.From, so a date in month 3 is passed as 2.
                DateTime mindate = DateTime.Now.AddDays(Settings.DelayInDay);
                var firstDay = CalendarDay.From(mindate.Year, mindate.Month - 1, mindate.Day);

            cvDate.NewState().SetMinimumDate(firstDay).Commit();

            cvDate.SelectionMode = MaterialCalendarView.SelectionModeSingle;
            // Starts with the earliest allowed day selected, so a valid day is chosen before any
            // reply arrives.
            cvDate.SetSelectedDate(firstDay.Calendar);
            cvDate.SetOnDateChangedListener(this);
            cvDate.SetOnMonthChangedListener(this);
        }

        /// <summary>
        /// Fetches availability for inspectionDetail and redraws the calendar, returning false on a
        /// faulted task or an exception. It reads the task's Result directly, so it blocks
        /// whichever thread calls it. All view work is posted to the UI thread.
        /// </summary>
        bool getDateFromWebService()
        {

            try
            {
                Activity.RunOnUiThread(() => { progressDialog.Show(); });
                // A reply for a month the user has already left is not drawn over the newer one.
                var dateFrom = inspectionDetail.DateFrom;
                LocalWeb wb = new LocalWeb(GlobalVariable.Token.AccessToken);
                var taskResult = wb.FetchReservationDate(inspectionDetail);
                List<cReservationDate> result = new List<cReservationDate>();


                // A faulted fetch leaves the previous decorations in place.
                if (taskResult.IsFaulted)
                {
                    Activity.RunOnUiThread(() => { progressDialog.Hide(); });
                    return false;
                }

                result = taskResult.Result;

                // Days rated AlmostFull go into the busy list and days rated Full into the full
                // list. Every returned date, whatever its rating, goes into ReturnedDays, and any
                // day missing from it is disabled by the weekend decorator.
                var Busy = result.Where(x => x.isAvalable() == eAvailability.AlmostFull).Select(a => a.ReservationDate).ToList();
                var Full = result.Where(x => x.isAvalable() == eAvailability.Full).Select(a => a.ReservationDate).ToList();
                var ReturnedDays = result.Select(x => x.ReservationDate).ToList();

                // setSelectedDay runs even for a stale reply, moving the selection to DateFrom
                // plus the delay.
                Activity.RunOnUiThread(() => setSelectedDay());
                Activity.RunOnUiThread(() => { if (dateFrom == inspectionDetail.DateFrom) SetCelanderDate(Busy, Full, ReturnedDays); });
                Activity.RunOnUiThread(() => progressDialog.Hide());

                return true;

            }
            catch (Exception ex)
            {
                // Any exception is shown to the user as a long toast with its message.
                Activity.RunOnUiThread(() => Toast.MakeText(this.View.Context, ex.Message, ToastLength.Long).Show());

                return false;
            }
            finally
            {
                // Hides the dialog on every exit path, including the early return after a faulted
                // fetch.
                Activity.RunOnUiThread(() => progressDialog.Hide());
            }

        }

        void CvDate_Click(object sender, EventArgs e)
        {
        }

        void setMindate()
        {
            cvDate.AddDecorator(new CalendarDayViewDecorator(new List<DateTime> { DateTime.Now.AddDays(Settings.DelayInDay) }, "min", null));
        }

        /// <summary>
        /// Parses DateFrom as yyyy-MM-dd; if parsing fails, TryParseExact sets fromDate to
        /// DateTime.MinValue instead of keeping the Now value. The selection is that day plus
        /// Settings.DelayInDay, so a DateFrom on day 01 with a delay of 2 selects day 03.
        /// </summary>
        void setSelectedDay()
        {
            DateTime fromDate = DateTime.Now;
            DateTime.TryParseExact(inspectionDetail.DateFrom, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out fromDate);

            DateTime selectDate = fromDate.AddDays(Settings.DelayInDay);
            var day = CalendarDay.From(selectDate.Year, selectDate.Month - 1, selectDate.Day);

            cvDate.SetSelectedDate(day.Calendar);
        }

        void SetCelanderDate(List<DateTime> Busy, List<DateTime> Full, List<DateTime> ReturnedDays)
        {
            // Clears the previous reply's marks first; otherwise the decorators from each reply
            // would pile up.
            cvDate.RemoveDecorators();
            // Replaces full so that OnDateSelected checks against this reply.
            full = Full;
            var bgFull = Resources.GetDrawable(Resource.Drawable.bgFull);
            var bgBusy = Resources.GetDrawable(Resource.Drawable.bgbusy);

            cvDate.AddDecorator(new CalendarDayViewDecorator(Full, "full", bgFull));
            cvDate.AddDecorator(new CalendarDayViewDecorator(Busy, "busy", bgBusy));
            // Disables every day that is not in the reply, whatever its weekday.
            cvDate.AddDecorator(new CalendarDayViewDecorator(ReturnedDays, "weekend", null));


        }

        /// <summary>
        /// Collects every date in the given month (1-based here) that falls on dayName. A 31-day
        /// month that starts on that weekday yields five dates: days 1, 8, 15, 22 and 29.
        /// </summary>
        protected List<DateTime> GetDatesOfSundays(int year, int month, DayOfWeek dayName)
        {
            List<DateTime> days = new List<DateTime>();
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            for (int i = 1; i <= ci.Calendar.GetDaysInMonth(year, month); i++)
            {
                if (new DateTime(year, month, i).DayOfWeek == dayName)
                    days.Add(new DateTime(year, month, i));
            }
            return days;
        }

        /// <summary>
        /// Any month other than the current one sets DateFrom to that month's day 01, while the
        /// current month uses today's date. Nothing happens until setVechicleDetail has set
        /// inspectionDetail.
        /// </summary>
        public void OnMonthChanged(MaterialCalendarView p0, CalendarDay p1)
        {
            if (inspectionDetail != null)
            {
                var day = p1.Date.ToGMTString();

                if (DateTime.Parse(day, provider).ToString("yyyy-MM") != DateTime.Now.ToString("yyyy-MM"))
                    inspectionDetail.DateFrom = DateTime.Parse(day, provider).ToString("yyyy-MM-01");
                else inspectionDetail.DateFrom = DateTime.Now.ToString("yyyy-MM-dd");

                // The blocking fetch runs on a thread-pool thread so the UI thread stays free; its
                // results are posted back to the UI thread.
                System.Threading.ThreadPool.QueueUserWorkItem(o => getDateFromWebService()); 
            }
        }

        public void OnDateSelected(MaterialCalendarView p0, CalendarDay p1, bool p2)
        {
            // p2 is false when a day is deselected; only selections are handled.
            if (!p2) return;
            var sDate = p1.Date.ToGMTString();
            var aDate = DateTime.Parse(sDate);

            // This is checked against the full field, which holds the full days last drawn.
            if (full.Any(x => x.Date == aDate.Date))
            {
                tvbusy.Visibility = ViewStates.Visible;
                fab_next.Visibility = ViewStates.Invisible;
            }
            else
            {
                // The busy label is hidden here only when the button was hidden, which happens
                // after a full day has been chosen.
                if (fab_next.Visibility == ViewStates.Invisible)
                {
                    fab_next.Visibility = ViewStates.Visible;
                    tvbusy.Visibility = ViewStates.Invisible;
                }
            }
        }

        private static Drawable generateCircleDrawable(int color)
        {
            var shapeDrawable = new ShapeDrawable(new Android.Graphics.Drawables.Shapes.OvalShape());
            shapeDrawable.Paint.Color = Android.Graphics.Color.Red;
            shapeDrawable.SetBounds(0, 0, 2, 2);

            return shapeDrawable;
        }
    }


    #region Deconator
    /// <summary>
    /// Marks calendar days from a date list, and the type string chooses how: "full" and the busy
    /// type mark the listed days, while "weekend" marks the days that are not listed.
    /// </summary>
    class CalendarDayViewDecorator : Java.Lang.Object, IDayViewDecorator
    {
        DateTime day;
        string hilighType;
        Drawable BG;
        Drawable Selected;

        List<DateTime> days = new List<DateTime>();

        CultureInfo provider = CultureInfo.InvariantCulture;

        public CalendarDayViewDecorator(List<DateTime> day, string d, Drawable bg)
        {
            BG = bg;
            hilighType = d;
            days = day;
        }

        public CalendarDayViewDecorator(DateTime _day)
        {
            hilighType = "first";
            day = _day;
        }

        /// <summary>
        /// Converts the Java date through its GMT string and compares only the date part. For
        /// "weekend" the membership test is inverted, so listed days are left alone and every other
        /// day is decorated.
        /// </summary>
        public bool ShouldDecorate(CalendarDay p0)
        {
            if (hilighType != "weekend")
            {
                var sDate = p0.Date.ToGMTString();
                var aDate = DateTime.Parse(sDate);

                return days.Any(x => x.Date == aDate.Date);
            }
            else
            {
                var sDate = p0.Date.ToGMTString();
                var aDate = DateTime.Parse(sDate);

                return !days.Any(x => x.Date == aDate.Date);
            }

        }

        /// <summary>
        /// Full days are disabled and get their background with white text, and weekend days are
        /// only disabled. Every other type, such as busy, gets its background with black text and
        /// stays selectable.
        /// </summary>
        public void Decorate(DayViewFacade p0)
        {
            if (hilighType == "full")
            {
                p0.SetDaysDisabled(true);
                p0.SetBackgroundDrawable(BG);
                p0.AddSpan(new ForegroundColorSpan(Android.Graphics.Color.White));
            }
            else if (hilighType == "weekend")
            {
                p0.SetDaysDisabled(true);
            }
            else 
            {
                p0.SetBackgroundDrawable(BG);
                p0.AddSpan(new ForegroundColorSpan(Android.Graphics.Color.Black));
            }

        }

    }
    #endregion
}
