/*
 * Fragment that shows the credit card layout; it stores the amount passed to its constructor in a
 * field, and its view is just the inflated layout.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Class;
namespace BRADEBEX.Droid.Fragments
{
    public class CreditCardPaymentFrag : Android.Support.V4.App.Fragment
    {
        double amount;

        public CreditCardPaymentFrag(double data)
        {
           this. amount = data;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {


            // init fragment view
            View view = inflater.Inflate(Resource.Layout.CreditCardFragment, container, false);
            return view;

        }

    }
}
