/*
 * Lets a user request a password reset by email. The Send handler trims the input, hides the
 * keyboard and checks it against GlobalVariable.formatEmail. A valid address starts a background
 * thread running ResetPassword. That thread calls LocalWeb.ResetPassword and routes dialog and
 * toast updates through RunOnUiThread. The progress dialog can be cancelled, and cancelling it
 * calls OnCancel, which aborts that thread.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;

using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;
using Ixnenia.MaterialEditText;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_ResetPassword", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class activity_ResetPassword : BRADEBEX.Droid.BaseActivity, IDialogInterfaceOnCancelListener
    {
        private BRADEBEX.Droid.LocalWeb wb;

        private MaterialEditText etEmail;

        private Thread tForgotPassword;

        protected override int LayoutResource
        {
            get { return Resource.Layout.activity_resetpassword; }
        }

        /// <summary>
        /// Returns an empty string before the field is found, so the format check simply fails.
        /// </summary>
        private string Email
        {
            get
            {
                if (etEmail != null)
                    return etEmail.Text;
                return string.Empty;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            wb = new BRADEBEX.Droid.LocalWeb();

            FindViewById<AppCompatButton>(Resource.Id.btnSend).Click += Activity_ResetPassword_Click;

            etEmail = FindViewById<MaterialEditText>(Resource.Id.etEmail);

            // Registers this activity as the cancel listener. Touches outside are ignored, so only
            // Back cancels the dialog.
            ProgressDialogG.SetOnCancelListener(this);
            ProgressDialogG.SetCancelable(true);
            ProgressDialogG.SetCanceledOnTouchOutside(false);
        }

        private void Activity_ResetPassword_Click(object sender, EventArgs e)
        {
            // Trimming is written back to the field, so both the regex here and the Email property
            // see the trimmed text.
            etEmail.Text = etEmail.Text.Trim();
            InputMethodManager inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);

            View currentFocus = CurrentFocus;
            if (currentFocus != null)
            {
                inputManager.HideSoftInputFromWindow(currentFocus.WindowToken, 0);
            }

            // A valid format starts a new thread on each click; an invalid one is reported on the
            // UI thread right away.
            if (Regex.IsMatch(etEmail.Text, GlobalVariable.formatEmail))
            {
                tForgotPassword = new Thread(ResetPassword);
                tForgotPassword.Start();
            }
            else
            {
                etEmail.Error = Resources.GetString(Resource.String.ErrorEmailIvalidFormat);
                etEmail.RequestFocus();
                etEmail.RequestFocusFromTouch();
            }
        }

        /// <summary>
        /// Runs on the worker thread and checks the format again. It inspects the returned task's
        /// IsCompleted right after the call. A completed task shows either the success toast and
        /// finishes, or the server's ErrMessage. An uncompleted one shows the Mgs_ResetPassword
        /// toast instead.
        /// </summary>
        public void ResetPassword()
        {
            try
            {
                if (Regex.IsMatch(Email, GlobalVariable.formatEmail))
                {
                    RunOnUiThread(() => ProgressDialogG.Show());
                    var respond = wb.ResetPassword(Email);

                    RunOnUiThread(() => ProgressDialogG.Hide());

                    if (respond.IsCompleted)
                    {
                        if (respond.Result.IsSuccess)
                        {
                            RunOnUiThread(() => Toast.MakeText(this, Resource.String.Mgs_ResetPasswordC, ToastLength.Long).Show());
                            Finish();
                        }
                        else
                            RunOnUiThread(() => Toast.MakeText(this, respond.Result.ErrMessage, ToastLength.Long).Show());
                    }
                    else
                    {
                        RunOnUiThread(() => Toast.MakeText(this, Resource.String.Mgs_ResetPassword, ToastLength.Long).Show());
                    }
                }
                else
                {
                    if (etEmail != null)
                        etEmail.Error = Resources.GetString(Resource.String.ErrorEmailInvalid);
                }
            }
            catch (Exception ex)
            {
                // Exception messages are shown to the user as a long toast.
                RunOnUiThread(() => Toast.MakeText(this, ex.Message, ToastLength.Long).Show());
            }
            finally
            {
                // Hides the dialog on every path, including after an exception.
                RunOnUiThread(() => ProgressDialogG.Hide());
            }
        }

        public void OnCancel(IDialogInterface dialog)
        {
            // Stops the worker thread started by the Send handler.
            tForgotPassword.Abort();
        }
    }
}
