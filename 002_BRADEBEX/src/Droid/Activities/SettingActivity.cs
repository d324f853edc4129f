/*
 * Builds a three-row settings list (header, language, online banking) and writes each change
 * straight into Settings as it is made. The adapter rows are addressed by index, so the row order
 * in OnCreate and the indexes passed to setValue must match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;
using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Droid.Activities
{
    /// <summary>
    /// The app's settings: the language, and whether online banking (FPX) is offered at payment.
    /// MainActivity finishes when this opens, so leaving starts it again and it comes back in the
    /// chosen language, with the FPX bank list loaded when online banking is on.
    /// </summary>
    [Activity(Label = "@string/Activity_Setting", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SettingActivity : BaseActivity
    {
        /// <summary>
        /// Keys are the stored language codes, values the names shown; Settings.Language must be
        /// one of the keys or the lookup in OnCreate throws.
        /// </summary>
        static readonly Dictionary<string, string> Languages = new Dictionary<string, string> { { "en", "English" }, { "ms", "Bahasa Melayu" } };

        SettingAdapter adapter;

        protected override int LayoutResource => Resource.Layout.activity_setting;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            adapter = new SettingAdapter(this, new List<cSetting>
            {
                new cSetting { isHeader = true, Name = Resources.GetString(Resource.String.Activity_Setting) },
                new cSetting { Name = Resources.GetString(Resource.String.lbl_Language), type = eInputType.listview, Result = Languages[Settings.Language], Event = ChooseLanguage },
                new cSetting { Name = Resources.GetString(Resource.String.lbl_OnlineBanking), type = eInputType.boolean, Result = Settings.OnlineBanking ? "true" : "false", Event = SwitchOnlineBanking },
            });
            FindViewById<ListView>(Resource.Id.lvSetting).Adapter = adapter;
        }

        /// <summary>
        /// The dialog lists Values in order and the chosen index is mapped back through Keys in the
        /// same order; index 1 is the language row because row 0 is the header.
        /// </summary>
        void ChooseLanguage(object sender, EventArgs e)
        {
            new Android.Support.V7.App.AlertDialog.Builder(this)
                .SetTitle(Resource.String.lbl_Language)
                .SetItems(Languages.Values.ToArray(), (s, a) =>
                {
                    Settings.Language = Languages.Keys.ElementAt(a.Which);
                    adapter.setValue(1, Languages[Settings.Language]);
                })
                .Show();
        }

        /// <summary>
        /// sender is cast to the row's Switch; its state is saved, then shown on row 2 as "true" or
        /// "false".
        /// </summary>
        void SwitchOnlineBanking(object sender, EventArgs e)
        {
            Settings.OnlineBanking = ((Switch)sender).Checked;
            adapter.setValue(2, Settings.OnlineBanking ? "true" : "false");
        }

        /// <summary>
        /// Replaces the normal back step: starts MainActivity and closes this screen. The toolbar
        /// arrow takes this path too, since BaseActivity's default ToolBarAction calls
        /// OnBackPressed.
        /// </summary>
        public override void OnBackPressed()
        {
            StartActivity(typeof(MainActivity));
            Finish();
        }
    }
}
