// Stand-in for the MaterialCalendarView library (ProlificInteractive): a month calendar with a minimum date, day
// decorators that may disable days, and the listeners told when the user picks a day or turns to another month;
// and for ZXing.Mobile's BarcodeWriter/BitmapRenderer, drawing the real ZXing.Net code into a Bitmap.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace ProlificInteractive.MaterialCalendarViewLib
{
    [Register("com/prolificinteractive/materialcalendarview/CalendarDay", DoNotGenerateAcw = true)]
    public sealed class CalendarDay : Java.Lang.Object
    {
        internal readonly DateTime Day;

        CalendarDay(DateTime day) { Day = day.Date; }

        /// <summary>Month is zero-based, as in Java.</summary>
        public static CalendarDay From(int year, int month, int day) => new CalendarDay(new DateTime(year, month + 1, day));

        /// <summary>
        /// This is midnight UTC of the day, while the library builds its Date and Calendar in the
        /// device's default time zone.
        /// </summary>
        long Millis => new DateTimeOffset(DateTime.SpecifyKind(Day, DateTimeKind.Utc)).ToUnixTimeMilliseconds();
        public Java.Util.Date Date => new Java.Util.Date(Millis);
        public Java.Util.Calendar Calendar => new Java.Util.Calendar { TimeInMillis = Millis };

        internal static CalendarDay Of(Java.Util.Calendar calendar) =>
            new CalendarDay(DateTimeOffset.FromUnixTimeMilliseconds(calendar.TimeInMillis).UtcDateTime);

        public override string ToString() => Day.ToString("yyyy-MM-dd");
    }

    [Register("com/prolificinteractive/materialcalendarview/DayViewFacade", DoNotGenerateAcw = true)]
    public sealed class DayViewFacade : Java.Lang.Object
    {
        internal bool Disabled;
        internal Drawable Background;

        internal DayViewFacade() { }

        /// <summary>
        /// The span is discarded, while the library applies it to the day's label.
        /// </summary>
        public void AddSpan(Java.Lang.Object span) { }
        public void SetBackgroundDrawable(Drawable drawable) => Background = drawable;
        public void SetDaysDisabled(bool daysDisabled) => Disabled = daysDisabled;
    }

    public interface IDayViewDecorator : IJavaObject
    {
        bool ShouldDecorate(CalendarDay p0);
        void Decorate(DayViewFacade p0);
    }

    public interface IOnDateSelectedListener : IJavaObject
    {
        void OnDateSelected(MaterialCalendarView p0, CalendarDay p1, bool p2);
    }

    public interface IOnMonthChangedListener : IJavaObject
    {
        void OnMonthChanged(MaterialCalendarView p0, CalendarDay p1);
    }

    [Register("com/prolificinteractive/materialcalendarview/MaterialCalendarView", DoNotGenerateAcw = true)]
    public class MaterialCalendarView : ViewGroup
    {
        public const int SelectionModeSingle = 1;
        readonly List<IDayViewDecorator> decorators = new List<IDayViewDecorator>();
        IOnDateSelectedListener dateListener;
        IOnMonthChangedListener monthListener;
        DateTime? minimum;

        public MaterialCalendarView(Context context) : base(context) { }
        protected MaterialCalendarView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int SelectionMode { get; set; } = SelectionModeSingle;
        public CalendarDay SelectedDate { get; private set; }
        /// <summary>The first day of the month shown.</summary>
        public DateTime Month { get; private set; } = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public StateBuilder NewState() => new StateBuilder(this);
        public void AddDecorator(IDayViewDecorator decorator) => decorators.Add(decorator);
        public void RemoveDecorators() => decorators.Clear();
        public void SetOnDateChangedListener(IOnDateSelectedListener l) => dateListener = l;
        public void SetOnMonthChangedListener(IOnMonthChangedListener l) => monthListener = l;
        public void SetSelectedDate(Java.Util.Calendar calendar) => SelectedDate = calendar == null ? null : CalendarDay.Of(calendar);

        /// <summary>How a day shows: the last decorator that applies wins, and days before the minimum are disabled.</summary>
        internal DayViewFacade Look(DateTime day)
        {
            var facade = new DayViewFacade { Disabled = minimum.HasValue && day < minimum.Value };
            var d = CalendarDay.From(day.Year, day.Month - 1, day.Day);
            foreach (var decorator in decorators.ToList())
                if (decorator.ShouldDecorate(d)) decorator.Decorate(facade);
            return facade;
        }

        /// <summary>The user turns the calendar to the day's month; false when it shows that month already.</summary>
        internal bool TurnTo(DateTime day)
        {
            var month = new DateTime(day.Year, day.Month, 1);
            if (month == Month) return false;
            Month = month;
            monthListener?.OnMonthChanged(this, CalendarDay.From(month.Year, month.Month - 1, 1));
            return true;
        }

        /// <summary>The user taps a day of the month shown.</summary>
        internal void Tap(DateTime day)
        {
            // A disabled day throws here, while in the library a disabled day cannot be selected
            // and a tap on it is simply ignored.
            if (Look(day).Disabled) throw new Android.Host.DeviceException($"{day:yyyy-MM-dd} is disabled");
            SelectedDate = CalendarDay.From(day.Year, day.Month - 1, day.Day);
            dateListener?.OnDateSelected(this, SelectedDate, true);
        }

        [Register("com/prolificinteractive/materialcalendarview/MaterialCalendarView$StateBuilder", DoNotGenerateAcw = true)]
        public sealed class StateBuilder : Java.Lang.Object
        {
            readonly MaterialCalendarView view;
            DateTime? minimum;

            internal StateBuilder(MaterialCalendarView view) { this.view = view; }

            public StateBuilder SetMinimumDate(CalendarDay d) { minimum = d?.Day; return this; }
            public void Commit() => view.minimum = minimum;
        }
    }
}

namespace ZXing.Mobile
{
    public class BitmapRenderer
    {
        internal Bitmap Render(ZXing.Rendering.PixelData data)
        {
            var pixels = new int[data.Width * data.Height];
            Buffer.BlockCopy(data.Pixels, 0, pixels, 0, data.Pixels.Length);
            return new Bitmap(data.Width, data.Height, pixels);
        }
    }

    public class BarcodeWriter
    {
        public BarcodeFormat Format { get; set; }
        public Common.EncodingOptions Options { get; set; }
        public BitmapRenderer Renderer { get; set; }

        public Bitmap Write(string contents)
        {
            var writer = new BarcodeWriterPixelData { Format = Format, Options = Options ?? new Common.EncodingOptions() };
            return (Renderer ?? new BitmapRenderer()).Render(writer.Write(contents));
        }
    }
}
