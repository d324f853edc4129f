/*
 * Collects a new individual account's details, checks them on the device and sends them to
 * LocalWeb. A declaration dialog with clickable links opens when the screen starts. Tapping Sign
 * Up validates the form first, and only then asks for confirmation; a Yes answer runs Register on
 * a thread-pool thread. On success the activity returns Ok with the email under "RegisterInfo". On
 * failure it stays open and shows the server message or the exception text.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;
using Ixnenia.MaterialEditText;
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Text.Method;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_Register", ScreenOrientation = Android.Content.PM.ScreenOrientation.Nosensor)]
    public class RegisterActivity : BaseActivity
    {
        AppCompatButton btnSignup;
        MaterialEditText etEmail, etPassword, etRePassword;
        RadioButton cbMale, cbFemale;
        MaterialEditText etName, etIC,etPhone;
        /// <summary>
        /// A checked male radio button gives "M". Any other state, including neither button
        /// checked, gives "F".
        /// </summary>
        string Gender
        {
            get
            {
                return cbMale.Checked ? "M" : "F";
            }
        }
        protected override int LayoutResource { get { return Resource.Layout.activity_register; } }
        ProgressDialog _progressDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Inizial();


            this.Window.SetSoftInputMode(Android.Views.SoftInput.StateAlwaysHidden);
        }
        private void Inizial()
        {

            etEmail = FindViewById<MaterialEditText>(Resource.Id.etEmail);
            etPassword = FindViewById<MaterialEditText>(Resource.Id.etPassword);
            etRePassword = FindViewById<MaterialEditText>(Resource.Id.etRePassword);

            etName = FindViewById<MaterialEditText>(Resource.Id.etName);

            btnSignup = FindViewById<AppCompatButton>(Resource.Id.btnSignUp);
            btnSignup.Click += BtnSignup_Click;

            _progressDialog = new ProgressDialog(this) { Indeterminate = true };
            _progressDialog.SetTitle("Register Account");
            _progressDialog.SetMessage(Resources.GetString(Resource.String.UI_Loading_Sub));
            // The dialog cannot be cancelled, so the user cannot dismiss it while the registration
            // call runs.
            _progressDialog.SetCancelable(false);
            ShowCompanyAccountMSg();
        }

        void ShowCompanyAccountMSg()
        {
            var builder = new Android.Support.V7.App.AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.UI_Special_Declaration)
                .SetMessage(Resource.String.UI_Special_Instruction_Company)

          .SetPositiveButton(Resource.String.UI_OK, (a, b) => {

          });

            var dialog = builder.Create();
            dialog.Show();

            
            // The message view is looked up after Show because the dialog's content is set up when
            // it is shown. LinkMovementMethod makes links in the instruction text clickable.
            TextView textView = (TextView)dialog.FindViewById(Android.Resource.Id.Message);
            textView.MovementMethod = LinkMovementMethod.Instance;
        }
        private void BtnSignup_Click(object sender, EventArgs e)
        {

            var builder = new Android.Support.V7.App.AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.Alert_Title_Message_Button)
        .SetMessage(Resource.String.Register_Confirm_Message_Body)

        .SetPositiveButton(Resource.String.UI_Yes, (a, b) => {
           // The call is queued to the thread pool so that the blocking network call in Register
           // stays off the UI thread.
           ThreadPool.QueueUserWorkItem(o => Register());
        })
        .SetNegativeButton(Resource.String.UI_No, (a,b) =>
        {

        });


            // The confirmation dialog is built first but is shown only when every validation check
            // passes.
            if (!Validation())
                return;
            var dialog = builder.Create();
            dialog.Show();
        }

        void Register()
        {
            RunOnUiThread(() => _progressDialog.Show());
           


            try
            {
                // Account type "I" is sent for every registration made here. ConfirmPassword
                // carries the second password entry exactly as typed.
                cRegisterUserInput newUser = new cRegisterUserInput()
                {
                    AccountType = "I",
                    Email = etEmail.Text,
                    Password = etPassword.Text,
                    ConfirmPassword = etRePassword.Text,

                    Name = etName.Text,
                };


                LocalWeb wb = new LocalWeb();
                Task<cRegisterUserRespond> respond = wb.RegisterUser(newUser);
                RunOnUiThread(() => _progressDialog.Dismiss());

                // Reading Result blocks this worker thread until the server answers.
                if (respond.Result.IsSuccess)
                {
                    RunOnUiThread(() => Toast.MakeText(this, Resource.String.Register_Message_Success, ToastLength.Long).Show());
                    Intent result = new Intent(this, typeof(LoginActivity));
                    // LoginActivity.OnActivityResult reads this extra to prefill its email field.
                    result.PutExtra("RegisterInfo", etEmail.Text);
                    SetResult(Android.App.Result.Ok, result);
                    Finish();
                }
                else
                {
                    RunOnUiThread(() => Toast.MakeText(this, respond.Result.ErrMessage, ToastLength.Long).Show());
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, the progress dialog is hidden and the exception message is
                // shown. The form keeps its values so the user can try again.
                Android.Util.Log.Error("RegisterActicity",ex.Message);
                RunOnUiThread(() => _progressDialog.Hide());
                RunOnUiThread(() => Toast.MakeText(this, ex.Message, ToastLength.Long).Show());
            }


        }

        /// <summary>
        /// Enables the sign-up button only while the checkbox that raised the event is ticked.
        /// </summary>
        void Checkbox_Click(object sender, EventArgs e)
        {
            CheckBox mCheckBox = (CheckBox)sender;
            if (mCheckBox.Checked)
            {
                btnSignup.Enabled = true;
            }
            else
            {
                btnSignup.Enabled = false;
            }
        }

        private bool Validation()
        {
            // dismiss the keyboard
            Android.Views.InputMethods.InputMethodManager imm = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
            // Closes the soft keyboard of the focused view; if no view has focus, this step is
            // skipped.
            var focusView = this.CurrentFocus;
            if (focusView != null)
            {
                imm.HideSoftInputFromWindow(focusView.WindowToken, 0);
            }

            // The trimmed email is written back into the field, so the value sent later has no
            // surrounding spaces.
            etEmail.Text = etEmail.Text.Trim();

            // The checks run in order and stop at the first failure: email pattern, then password
            // pattern, then an exact match of the two passwords. Only one field at a time gets an
            // error and focus.
            if (!Regex.IsMatch(etEmail.Text, GlobalVariable.formatEmail))

            {
                etEmail.Error = this.Resources.GetString(Resource.String.Err_Email);
                etEmail.RequestFocus();
                etEmail.RequestFocusFromTouch();
                return false;
            }
            else if (!Regex.IsMatch(etPassword.Text, GlobalVariable.formatPassword))
            {
                etPassword.Error = this.Resources.GetString(Resource.String.Err_Password_Format);
                etPassword.RequestFocusFromTouch();
                return false;
            }
            else if (etPassword.Text != etRePassword.Text)
            {
                etRePassword.Error = this.Resources.GetString(Resource.String.Found_Diff_Pasword);
                etRePassword.RequestFocus();
                etRePassword.RequestFocusFromTouch();
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
