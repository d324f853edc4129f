/*
 * Sets up each screen in a fixed order: the saved language goes into the resource configuration
 * first, then the subclass layout is inflated, so strings and layouts load in that language.
 * Subclasses pick the layout, optional refresh menu and toolbar action by overriding the three
 * members, and must call base.OnCreate before using toolbar, ProgressDialogG or
 * mFirebaseAnalytics.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Support.V7.App;
using Firebase.Analytics;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Helpers;

namespace BRADEBEX.Droid
{
    /// <summary>
    /// Base of the app's screens: applies the saved language, sets the layout from LayoutResource, the toolbar with its
    /// navigation action and menu, the shared progress dialog and analytics.
    /// </summary>
    public abstract class BaseActivity : AppCompatActivity
    {
        protected Android.Support.V7.Widget.Toolbar toolbar;
        protected ProgressDialog ProgressDialogG;
        protected FirebaseAnalytics mFirebaseAnalytics;

        protected abstract int LayoutResource { get; }
        /// <summary>
        /// Only eMenuNeed.refresh adds a menu; any other value shows none.
        /// </summary>
        protected virtual eMenuNeed isMenuNeed => eMenuNeed.none;
        /// <summary>
        /// By default the toolbar arrow acts like the back button, so a subclass's OnBackPressed
        /// override also covers it.
        /// </summary>
        protected virtual EventHandler<Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs> ToolBarAction => (sender, e) => OnBackPressed();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var locale = new Java.Util.Locale(Settings.Language);
            var resources = this.Resources;
            var metrics = resources.DisplayMetrics;
            var config = resources.Configuration;
            config.Locale = locale;
            resources.UpdateConfiguration(config, metrics);

            SetContentView(LayoutResource);

            // Every layout given by LayoutResource must contain a view with id toolbar; it becomes
            // the action bar with an up arrow.
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            toolbar.NavigationClick += ToolBarAction;

            // One non-cancelable, indeterminate dialog per screen, for subclasses to show during
            // long work.
            ProgressDialogG = new ProgressDialog(this) { Indeterminate = true };
            ProgressDialogG.SetMessage(Resources.GetString(Resource.String.Word_Pleasewait));
            ProgressDialogG.SetCancelable(false);

            mFirebaseAnalytics = FirebaseAnalytics.GetInstance(this);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (isMenuNeed == eMenuNeed.refresh)
                MenuInflater.Inflate(Resource.Menu.menu_refresh, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Forgets the signed-in user and returns to the login screen as the only screen left.
        /// </summary>
        public void Logout()
        {
            Settings.Token = null;
            Settings.UserInfo = null;
            Intent intent = new Intent(this, typeof(LoginActivity));
            // ClearTask with NewTask removes every screen of the task, so back cannot return to a
            // signed-in screen.
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            StartActivity(intent);
            Finish();
        }

        public void DisplayTimeoutMessage()
        {
            new Android.Support.V7.App.AlertDialog.Builder(this)
                .SetTitle(Resource.String.Label_Title_Timeout)
                .SetMessage(Resource.String.Err_ServerConnection)
                .SetPositiveButton(Resource.String.dialog_ok, delegate { })
                .Show();
        }
    }
}
