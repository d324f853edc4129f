/*
 * This launcher screen signs a user in. The email field is prefilled from the saved user name.
 * Pressing Login starts Login on a new thread, which blocks on LocalWeb tasks and sends every UI
 * change back through RunOnUiThread. On success the token and user info go into GlobalVariable,
 * the email is saved to Settings, and MainActivity replaces the task. Registration is started for
 * a result so that the new email comes back into the form.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;
using Ixnenia.MaterialEditText;
using System;
using System.Threading;
using System.Threading.Tasks;
using BRADEBEX.Droid.Models;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_Login", MainLauncher = true, NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Nosensor)]
    public class LoginActivity : Activity, IDialogInterfaceOnCancelListener
    {
        MaterialEditText etEmail, etPassword;
        AppCompatButton btnLogin;
        TextView btnRegister;

        ProgressDialog progressDialog;
        cUserLoginRespond result;

        LocalWeb wb;

        /// <summary>
        /// A new thread is created on each Login tap, and OnCancel aborts the one started last.
        /// </summary>
        Thread LoginThread;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(BRADEBEX.Droid.Resource.Layout.activity_login);
            base.OnCreate(savedInstanceState);

            Window.SetSoftInputMode(Android.Views.SoftInput.StateAlwaysHidden);

           
            Inizial();

        }

        void Inizial()
        {
            etEmail = FindViewById<MaterialEditText>(Resource.Id.etEmail);
            etPassword = FindViewById<MaterialEditText>(Resource.Id.etPassword);
            etEmail.Text = Settings.UserName;
            btnLogin = FindViewById<AppCompatButton>(Resource.Id.btnLogIn);
            btnRegister = FindViewById<TextView>(Resource.Id.tvRegisterNew);

            progressDialog = new ProgressDialog(this) { Indeterminate = true };
            progressDialog.SetTitle(Resource.String.UI_Loading_Login);
            progressDialog.SetMessage(Resources.GetString(Resource.String.UI_Loading_Login_sub));
            // The back key cancels the dialog but outside touches do not, and cancelling calls
            // OnCancel on this activity.
            progressDialog.SetCancelable(true);
            
            progressDialog.SetCanceledOnTouchOutside(false);
            progressDialog.SetOnCancelListener(this);


            wb = new LocalWeb();

            btnLogin.Click += (sender, e) => {
                LoginThread = new Thread(Login);
                LoginThread.Start();
               
            };

            btnRegister.Click += (sender, e) => {
                Intent register = new Intent(this, typeof(RegisterActivity));
                // Request code 0 is used here. OnActivityResult acts on any Ok result without
                // checking the code.
                StartActivityForResult(register, 0);
            };

            // The flag is reset to false each time the login screen is created.
            Settings.IsDevelopmentMode = false;
            
            FindViewById<TextView>(Resource.Id.tvForgotPassword).Click += linkForgotPassword_click;

        }

        void linkForgotPassword_click(object sender, EventArgs e)
        {
            Intent resetPassword = new Intent(this, typeof(activity_ResetPassword));
            
            

            this.StartActivity(resetPassword);
        }

        void Login()
        {
            

            try
            {
                RunOnUiThread(() => progressDialog.Show());
                cUserLoginInput newLogin = new cUserLoginInput()
                {
                    Email = etEmail.Text,
                    Password = etPassword.Text,
                    RememberMe = "false"
                };

                
                // Reading Result below blocks this worker thread until the web call finishes.
                Task<cUserLoginRespond> loginTask = wb.Login(newLogin);

                if (loginTask.IsFaulted)
                {
                    RunOnUiThread(() => Toast.MakeText(this, Resource.String.Err_ServerConnection, ToastLength.Long).Show());

                }

                if (loginTask.Result.IsSuccess)
                {
                    // The token is requested with the same credentials only after the login call
                    // reports success.
                    Task<BRADEBEX.Droid.Models.cTokenRespond> _tokenRespond = wb.GetAccessToken(etEmail.Text, etPassword.Text);


                    // The token and user info are stored, and navigation happens, only if the
                    // token task has completed when this check runs.
                    if (_tokenRespond.IsCompleted == true)
                    {
                        GlobalVariable.Token = new BRADEBEX.Droid.Models.cToken(_tokenRespond.Result);
                        Settings.UserName = etEmail.Text;

                        GlobalVariable.UserInfo = loginTask.Result;
                        result = loginTask.Result;

                        Intent main = new Intent(this, typeof(MainActivity));


                        // ClearTask together with NewTask starts MainActivity in an emptied task,
                        // so back from the main menu cannot return here.
                        main.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.ClearTask);
                        this.StartActivity(main);
                        
                        this.Finish();
                    }

                }
                else
                    RunOnUiThread(() => Toast.MakeText(this, loginTask.Result.ErrMessage, ToastLength.Long).Show());

            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("Login",ex.Message);
            }
            finally
            {
                // The dialog is hidden in every outcome, including errors that were only logged.
                RunOnUiThread(() => progressDialog.Hide());
            }
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok)
            {
                // RegisterActivity returns the new account's email under "RegisterInfo", and the
                // password is cleared so the user types it again.
                string UserData = data.GetStringExtra("RegisterInfo");

                etEmail.Text = UserData;
                etPassword.Text = "";


            }
        }



        public void OnCancel(IDialogInterface dialog)
        {
            LoginThread.Abort();
        }
    }
}
