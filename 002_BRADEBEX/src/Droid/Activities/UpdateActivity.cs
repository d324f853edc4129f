/*
 * Shows an upgrade prompt whose button opens the app's store listing, and turns the back key into
 * a confirmation to leave the app.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using BRADEBEX.Droid;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "UpdateActivity",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class UpdateActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // This activity extends Activity directly, so it sets its layout here with
            // SetContentView.
            SetContentView(Resource.Layout.dialog_upgrade);

            AppCompatButton btn = FindViewById<AppCompatButton>(Resource.Id.btnUpgrade);
            btn.Click+=Btn_Click;
        }

        void Btn_Click(object sender, EventArgs e)
        {
            // The market: scheme needs a store app to handle it. Without one, StartActivity throws
            // ActivityNotFoundException and the store's web page opens instead.
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=com.RALLEVIA.myDorlavo");
            Intent intent = new Intent(Intent.ActionView,uri);
            try
            {
                StartActivity(intent);
            }
            catch (Exception)
            {
                // This fallback sits outside the try, so if no app can open the web page either,
                // its exception is not caught here.
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.RALLEVIA.myDorlavo")));
            }

        }

        /// <summary>
        /// Back does not close this screen. It only opens the exit confirmation.
        /// </summary>
        public override void OnBackPressed()
        {
            // Instantiate builder
            Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);

            // Set properties
            builder.SetTitle(Resource.String.title_warning)
                .SetMessage(Resource.String.exit_confirm)
                .SetPositiveButton(Resource.String.Activity_ok, (a, b) =>
                    {
                        // Ends the whole process rather than finishing this activity, so no
                        // earlier screen comes back.
                        System.Environment.Exit(0);

                    })
                .SetNegativeButton(Resource.String.Activity_Cancel, (a, b) => { });

            // Create builder
            Android.Support.V7.App.AlertDialog dialog = builder.Create();

            // Show
            dialog.Show();
        }
    }
}
