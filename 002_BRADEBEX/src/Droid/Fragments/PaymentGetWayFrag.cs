/*
 * Inflates the Fragment_PaymentGetWay layout and hands it back as the fragment's view, with no
 * other setup. OnCreate only defers to the base class.
 */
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

namespace BRADEBEX.Droid.Fragments
{
    public class PaymentGetWayFrag : Android.Support.V4.App.Fragment
    {
        public ListView lvPaymentMethod;


        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }



        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself, and a new view is built on each OnCreateView call.
            Android.Views.View view = inflater.Inflate(Resource.Layout.Fragment_PaymentGetWay, container, false);


            return view;
        }

        private void OnListItemClick(object sender, ListView.ItemClickEventArgs e)
        {
        }
    }
}
