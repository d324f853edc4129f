/*
 * Shows a dialog that lists the cListDetail items passed to its constructor, bound through
 * ListDetailsAdapter to the lvPackageDetails list view.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Model;
using System.Collections.Generic;

namespace BRADEBEX.Droid.Fragments
{
    public class InsoectionDetailsFragment : DialogFragment
    {
        List<cListDetail> details;
        Activity CurrentActivity;
        public InsoectionDetailsFragment(List<cListDetail> dtl, Activity activity)
        {
            details = dtl;
            CurrentActivity = activity;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
              Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dlg_inspectiondetail, container, false);

            // The adapter uses the activity given at construction, not the dialog's own context,
            // and reads the list as it was passed in.
            var adapter = new ListDetailsAdapter(CurrentActivity, details);

            ListView lvPackageDetails = view.FindViewById<ListView>(Resource.Id.lvPackageDetails);
            lvPackageDetails.Adapter = adapter;

            return view;
        }

    }
}
