/*
 * Lists the stored user's details: GlobalVariable.UserInfo is turned into a display list and bound
 * to the lvUser ListView through ListDetailsAdapter. If building the list fails, the error is
 * logged and the activity closes.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid.Helpers;
using Elretia.Iconics.Utils;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_Profile",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class UserProfileActivity : BaseActivity
    {
        /// <summary>
        /// Combined with the method name, this gives the log tag "UserProfileActivity:OnCreate".
        /// </summary>
        readonly string LogTag = "UserProfileActivity";

        protected override int LayoutResource
        {
            get
            {
                return Resource.Layout.activity_account_profile;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                var adapter = new ListDetailsAdapter(this, GlobalVariable.UserInfo.toDisplayList());

                ListView list = FindViewById<ListView>(Resource.Id.lvUser);
                list.Adapter = adapter;

            }
            catch (Exception e)
            {
                Log.Error(string.Format("{0}:{1}",LogTag,"OnCreate"),e.Message);
                this.Finish();
            }
        }

        public LinearLayout.LayoutParams getLayout(int count)
        {
            // Height is 64 dp per row converted to pixels, so count 3 gives DpToPx(64) * 3. The
            // width fills the parent.
            var height = new GlobalVariable().DpToPx(64)*count;
            LinearLayout.LayoutParams layout = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent,height);
            return layout;
        }
    }
}
