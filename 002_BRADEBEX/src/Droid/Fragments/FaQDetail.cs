/*
 * Shows the given FAQ entries in a vertical list and tells the owner through the back handler when
 * its view is torn down.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Support.V7.Widget;
using BRADEBEX.Droid.Adapter;

namespace BRADEBEX.Droid.Fragments
{
    /// <summary>
    /// The questions and answers of one FAQ topic; back is raised when the page is left.
    /// </summary>
    public class FaQDetail : Android.Support.V4.App.Fragment
    {
        Activity activity;
        /// <summary>
        /// Holds the caller's list by reference; the adapter shows it as passed.
        /// </summary>
        List<cFandQDetail> details;
        EventHandler back;

        public FaQDetail(Activity activity, List<cFandQDetail> details, EventHandler back)
        {
            this.activity = activity;
            this.details = details;
            this.back = back;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.frag_faq_detail, container, false);

            var rvDetail = view.FindViewById<RecyclerView>(Resource.Id.rvFaqDetail);
            rvDetail.SetLayoutManager(new LinearLayoutManager(activity));
            rvDetail.SetAdapter(new FaQdetailAdapter(details));
            return view;
        }

        /// <summary>
        /// Runs whenever the view is destroyed, including when the fragment is replaced or popped,
        /// and raises back after the base call; a null handler is skipped.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            back?.Invoke(this, EventArgs.Empty);
        }
    }
}
