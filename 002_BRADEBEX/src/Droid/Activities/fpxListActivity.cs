/*
 * Shows the tabsCustom layout and adds two tabs, labelled A and B, to its TabLayout.
 */
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Webkit;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "fpxListActivity")]
    public class fpxListActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The content view is set before FindViewById, so the tabLayout id must exist in
            // tabsCustom or the lookup returns null.
            this.SetContentView(Resource.Layout.tabsCustom);
            base.OnCreate(savedInstanceState);

            var tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            var tab1 = tabLayout.NewTab();
            tab1.SetText("A");
            tabLayout.AddTab(tab1);

            var tab2 = tabLayout.NewTab();
            tab2.SetText("B");
            tabLayout.AddTab(tab2);

        }

    }
}
