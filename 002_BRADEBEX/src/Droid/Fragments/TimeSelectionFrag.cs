/*
 * Lets the user step through days and pick one reservation slot from the slots passed in through
 * setAdapter for a date and branch. The constructor takes two callbacks. ChangeTimeSlot fires with
 * the new date after the previous/next day buttons are used, and ChangeBranch fires once a branch
 * change is confirmed. setAdapter resets the selection, filters and sizes the list, and warns
 * about near dates. Tapping an available row stores it in SelectedTimeSlot, which Validation
 * requires.
 */
using System;

using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Plugin.Settings;
using Ixnenia.MaterialEditText;
using Android.App;
using Android.Graphics;
using BRADEBEX.Droid.Class;
using AT.Markushi.UI;
using Android.Content;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid.PaymentMethod;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using Android.Provider;
using Android.Util;

namespace BRADEBEX.Droid.Fragments
{
    public class TimeSelectionFrag : Android.Support.V4.App.Fragment
    {
        ListView lvTimeSlot;

        List<cReservationSlot> timeSlots;

        TextView tvDate;
        private CircleButton btnNextDay;
        private CircleButton btnPrevDay;
        private Button btnSelectBranch;

        BRADEBEX.Droid.Adapter.TimeslotListAdapter timelistadapter;
        Activity currentActivity;
        DateTime _SelectedDate;

        public cReservationSlot SelectedTimeSlot;




        /// <summary>
        /// Both callbacks may be null and are null-checked before being raised.
        /// </summary>
        EventHandler<DateTime> ChangeTimeSlot;
        EventHandler ChangeBranch;


        public TimeSelectionFrag(Activity activity, EventHandler<DateTime> changeTimeSlot,EventHandler changeBranch)
        {
            currentActivity = activity;
            ChangeTimeSlot = changeTimeSlot;
            ChangeBranch = changeBranch;
        }


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The earliest bookable day is now plus Settings.DelayInDay days. The SelectedDate setter
        /// compares only its Date part.
        /// </summary>
        DateTime minDate
        {
            get
            {
                return DateTime.Now.AddDays(Helpers.Settings.DelayInDay);
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                return _SelectedDate;
            }
            // Stores the date, then disables and greys out the previous-day button when the date
            // falls on or before minDate's day; otherwise it enables the button in green. With
            // DelayInDay 2, the day two days ahead disables it and three days ahead enables it.
            // The null check lets this run before the button is found.
            set
            {
                _SelectedDate = value;

                if (_SelectedDate.Date <= minDate.Date)
                {

                    if (btnPrevDay != null)
                    {
                        btnPrevDay.Enabled = false;
                        btnPrevDay.SetColor(Android.Graphics.Color.LightGray);
                    }
                }
                else
                {

                    if (btnPrevDay != null)
                    {
                        btnPrevDay.Enabled = true;
                        btnPrevDay.SetColor(Android.Graphics.Color.ParseColor("#99cc00"));
                    }
                }
            }
        }

        public string SelectedDateToString
        {
            get
            {
                return SelectedDate.ToString("ddd, dd MMM");
            }
        }
        Android.Views.View view;

        LinearLayout llTimeSlot;

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.Fragment_TimeSelection, container, false);

            initialize();





            return view;

        }

        private void initialize()
        {
            btnNextDay = view.FindViewById<CircleButton>(Resource.Id.btnNextDay);
            btnPrevDay = view.FindViewById<CircleButton>(Resource.Id.btnPrevDay);
            // Set after btnPrevDay is looked up, so the setter turns the button off on today.
            SelectedDate = DateTime.Now;

            lvTimeSlot = view.FindViewById<ListView>(Resource.Id.lvTimeSlot);
            tvDate = view.FindViewById<TextView>(Resource.Id.tv_DateSlot);

            tvDate.Text = SelectedDateToString;
            lvTimeSlot.ItemClick += OnListItemClick;

            btnNextDay.Click += BtnNextDay_Click;
            btnPrevDay.Click += BtnPrevDay_Click;

            btnSelectBranch = view.FindViewById<Button>(Resource.Id.btnSelectBranch);
            btnSelectBranch.Click += BtnSelectBranch_Click;

            llTimeSlot = view.FindViewById<LinearLayout>(Resource.Id.linout_timeslot);

        }

        private void BtnSelectBranch_Click(object sender, EventArgs e)
        {
           
           
            // Asks for confirmation. Only Yes raises ChangeBranch, passing the original click
            // arguments, and No just closes the dialog.
            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(view.Context);
            alert.SetMessage(Resources.GetString(Resource.String.needToSelectBranch))
               .SetPositiveButton(Resources.GetString(Resource.String.yes), (a, b) =>
               {
                   if (ChangeBranch != null)
                       ChangeBranch(this, e);
               })
               .SetNegativeButton(Resources.GetString(Resource.String.no), (a, b) =>
               { });

            alert.Create().Show();
        }

        /// <summary>
        /// The setter updates the previous-day button first, then changeDate refreshes the label
        /// and reports the new date.
        /// </summary>
        private void BtnPrevDay_Click(object sender, EventArgs e)
        {
            SelectedDate = SelectedDate.AddDays(-1);
            changeDate(SelectedDateToString);
        }

        private void BtnNextDay_Click(object sender, EventArgs e)
        {
            SelectedDate = SelectedDate.AddDays(+1);
            changeDate(SelectedDateToString);
        }

        /// <summary>
        /// Clears SelectedTimeSlot first so a slot picked for an earlier date or branch cannot pass
        /// Validation. A null list is treated as empty.
        /// </summary>
        public void setAdapter(List<cReservationSlot> timeslot, DateTime pSelectedDate, string BranchSelected)
        {

            //Reset.
            SelectedTimeSlot = null;

            SelectedDate = pSelectedDate;
            tvDate.Text = SelectedDateToString;


            btnSelectBranch.Text =BranchSelected;
           

            timeSlots = new List<cReservationSlot>();
            if (timeslot == null)
                timeslot = new List<cReservationSlot>();

            
            // Keeps slots that are not extended, plus extended slots that already have some
            // occupancy.
            timeSlots = timeslot.Where(x => x.IsExtended == false || x.OccupyPerc > 0).ToList();

            if (timeslot.Count != 0)
            {
                // If the full or zero-capacity slots across the whole input number at least as
                // many as the kept slots, and some slots were dropped, the earliest dropped slot
                // by ReservationSlot is appended. Example: with A and B normal and full, and C and
                // D extended with 0%, A and B are kept; 2 >= 2 and 4 > 2, so the earlier of C and
                // D is added. Any count is >= 0, so non-empty input never yields an empty list.
                if (timeslot.Where(x => x.OccupyPerc == 100 || x.CapacityQty == 0).ToList().Count >= timeSlots.Count
                    && timeslot.Count > timeSlots.Count)
                {
                 var tempslot =   timeslot.Where(x => timeSlots.Any(p => p.ReservationSlot == x.ReservationSlot) == false).ToList();
                    if (tempslot.Count > 0)
                        timeSlots.Add(tempslot.OrderBy(x => x.ReservationSlot).ToArray()[0]);
                }

            }




            timelistadapter = new Adapter.TimeslotListAdapter(currentActivity, timeSlots);

            timelistadapter.NotifyDataSetChanged();

            lvTimeSlot.Adapter = timelistadapter;
            lvTimeSlot.SetScrollContainer(true);

           
            // Empty input hides the list and shows the empty-timeslot message in a container
            // stretched to its parent. Otherwise the container gets 82 dp per row so every row is
            // laid out, e.g. 3 rows give 246 dp.
            if (timeslot.Count == 0)
            {

                LinearLayout.LayoutParams mLayoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                llTimeSlot.LayoutParameters = mLayoutParams;
                lvTimeSlot.Visibility = Android.Views.ViewStates.Gone;
                view.FindViewById<TextView>(Resource.Id.txtEmptyTimeslot).Visibility = Android.Views.ViewStates.Visible;


            }
            else
            {
                LinearLayout.LayoutParams mLayoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DpToPx(82) * timeSlots.Count);
                llTimeSlot.LayoutParameters = mLayoutParams;
                lvTimeSlot.Visibility = Android.Views.ViewStates.Visible;
                view.FindViewById<TextView>(Resource.Id.txtEmptyTimeslot).Visibility = Android.Views.ViewStates.Gone;
            }


            // Remaining days are rounded up, so a date under two days away warns: 1.4 days becomes
            // 2 and shows the counter remark, while 2.1 becomes 3 and does not.
            if (System.Math.Ceiling((this.SelectedDate - DateTime.Now).TotalDays) < 3)
            {

                var txt = Resources.GetString(Resource.String.alert_counter_remark);
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(View.Context);
                alert.SetTitle("Alert")
                        .SetMessage(txt)
                 .SetPositiveButton(Resource.String.alert_proceed, (a, b) =>
                 {
                    });


                Android.Support.V7.App.AlertDialog dialog = alert.Create();
                dialog.Show();
              

            }
        }

        /// <summary>
        /// Rows whose availability is Full or NotAvailable ignore taps. Any other row becomes
        /// SelectedTimeSlot, is flagged isSelected and is highlighted by the adapter.
        /// </summary>
        private void OnListItemClick(object sender, ListView.ItemClickEventArgs e)
        {
            if (timeSlots[e.Position].isAvalable() != Model.eNum.eAvailability.Full
                && timeSlots[e.Position].isAvalable() != Model.eNum.eAvailability.NotAvailable)
            {

                SelectedTimeSlot = null;

                SelectedTimeSlot = timeSlots[e.Position];
                timeSlots[e.Position].isSelected = true;
                timelistadapter.setSelectedPosition(e.Position);

            }

        }

        /// <summary>
        /// Raises ChangeTimeSlot with SelectedDate, not with txt, so callers must update
        /// SelectedDate before calling.
        /// </summary>
        public void changeDate(string txt)
        {




            Android.Views.Animations.Animation anim = Android.Views.Animations.AnimationUtils.LoadAnimation(view.Context, Resource.Animation.anim_fadeinout);

            tvDate.Text = txt;


            tvDate.StartAnimation(anim);


            if (ChangeTimeSlot != null)
                ChangeTimeSlot(this, SelectedDate);

        }


        /// <summary>
        /// Uses the application's display metrics and truncates the result: at density 2.0, 82 dp
        /// gives 164 px, and at 1.5, 41 dp gives 61 px.
        /// </summary>
        public int DpToPx(int dp)
        {

            int px = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, Android.App.Application.Context.Resources.DisplayMetrics);

            return px;
        }

        /// <summary>
        /// Returns false and shows an OK-only dialog when no slot has been tapped since the last
        /// setAdapter call.
        /// </summary>
        public bool Validation()
        {

            if (SelectedTimeSlot == null)
            {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(view.Context);

                builder.SetTitle(Resource.String.noTimeslotSelectedTitle)
                    .SetMessage(Resource.String.noTimeslotSelected)
                        .SetNegativeButton(Resources.GetString(Resource.String.dialog_ok), (a, b) =>
                        {
                        });
                builder.Create().Show();

                return false;
            }
            else
            return true;

        }
    }
}
