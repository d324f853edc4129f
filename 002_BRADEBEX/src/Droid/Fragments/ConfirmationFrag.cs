/*
 * Fragment that lists detail rows in a ListView and offers a confirm button wired to a handler the
 * caller passes in. OnCreateView inflates the layout, finds the views and attaches the handler.
 * setDetail must come after that, because it sets the adapter and resizes the surrounding
 * LinearLayout to a fixed height per row through getLayout and DpToPx. setDetail also raises an
 * alert when a given expiry date lies before today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;

namespace BRADEBEX.Droid.Fragments
{
    public class ConfirmationFrag : Android.Support.V4.App.Fragment
    {
        Android.Views.View view;

        LinearLayout llInspectionDetail;
        ListView lvInspectionDetail;
        AppCompatButton btnConfirm;
        List<cListDetail> ListTodisplay;

        /// <summary>
        /// May be null; in that case the confirm button is hidden and nothing can submit from this
        /// fragment.
        /// </summary>
        EventHandler evSubmit;
        Activity currentActivity;

        public ConfirmationFrag(Activity activity,EventHandler submit)
        {
            this.evSubmit = submit;
            this.currentActivity = activity;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {


            // init fragment view
            view = inflater.Inflate(Resource.Layout.confirmation_fragment, container, false);
           llInspectionDetail  = view.FindViewById<LinearLayout>(Resource.Id.llInspectionDetail);
           lvInspectionDetail  = view.FindViewById<ListView>(Resource.Id.lvInspectionDetail);
            btnConfirm  = view.FindViewById<AppCompatButton>(Resource.Id.btnConfirmation);
            // Adding a null handler is a no-op in C#, so subscribing before the null check cannot
            // fail.
            btnConfirm.Click += this.evSubmit;
            if (this.evSubmit == null)
                btnConfirm.Visibility = ViewStates.Gone;

            return view;

        }

        public void setDetail(List<cListDetail> dtl,DateTime? DiskExpDate)
        {

            ListDetailsAdapter adapter = new ListDetailsAdapter(currentActivity,dtl);
            // Height is set for one row more than the item count. For example, 3 details give
            // getLayout(4).
            this.llInspectionDetail.LayoutParameters = getLayout(dtl.Count()+1);
            this.lvInspectionDetail.Adapter = adapter;
            ListTodisplay = dtl;
            // Comparing against DateTime.Now.Date (midnight today) means a date falling on today
            // never triggers the alert, while any earlier date does.
            if(DiskExpDate != null)
                if (DiskExpDate < DateTime.Now.Date)
                {
                    Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this.view.Context);
                    // The message is formatted with GlobalVariable.Careline; the OK button only
                    // dismisses the dialog.
                    alert.SetTitle(Resource.String.sub_RedicFault)
                    .SetMessage(this.Resources.GetString(Resource.String.sub_RedicFaultMessage, GlobalVariable.Careline))
                    .SetPositiveButton(Resource.String.sub_msg_btnOK, (a,b) => {


                    })
                    .Show();
                }
          
        }

        /// <summary>
        /// Each row is given a fixed 67dp. At a display density of 2.0 that is 134px, so count 4
        /// yields a 536px-high layout.
        /// </summary>
        public LinearLayout.LayoutParams getLayout(int count)
        {
            LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(
            LinearLayout.LayoutParams.MatchParent, (DpToPx(67))*count);

            return layoutParams;
        }

        public int DpToPx(int dp)
        {
            // ApplyDimension returns a float scaled by display density, and the cast truncates any
            // fraction.
            int px = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, Application.Context.Resources.DisplayMetrics);
            return px;

        }
    }
}
