/*
 * Collects and checks card details for a transaction record received as JSON, then hands the
 * updated record to a processing activity, or sends it down an online-banking path when a bank is
 * picked from a list. The record in info is the shared state: OnCreate fills it from the
 * "PaymentDetail" extra, Payment or onBankselected add to it, and it is serialized into the next
 * activity's intent. Validation must run before Payment, because it creates the ccDetector that
 * Payment reads. A one-second timer counts down to a deadline held in GlobalVariable.TimeToEnd. It
 * warns once in the last minute and closes the screen with Canceled when time runs out.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Widget;
using Ixnenia.MaterialEditText;
using BRADEBEX.Droid.Model;
using Newtonsoft.Json;
using CreditCardValidator;
using BRADEBEX.Droid.Helpers;
using eCardType = BRADEBEX.Core.PaymentGateway.eCardType;
using Android.Text;
using System.Timers;
using System.Linq;
using System.Threading;
using System.Web.Services;
using Android.Support.V7.App;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Class;
using Android.Net;
using BRADEBEX.Droid.Fragments;
using BRADEBEX.Core.PaymentGateway;
using Android.Graphics;
using Android.Support.Design.Internal;

namespace BRADEBEX.Droid.Activities
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
Label = "@string/Activity_CreditCardPayment")]
    public class CreditCardPayment : BaseActivity, ITextWatcher, TabLayout.IOnTabSelectedListener
    {

        /// <summary>
        /// Holds the transaction being paid. Its Total is shown on screen and bounds the bank path,
        /// and it carries the card or bank fields to the next activity.
        /// </summary>
        cTransactionRecord info;

        TextView tvTotalAmount;
        AppCompatButton btnPayment;


        MaterialEditText etNameOnCard;
        MaterialEditText etCardNumber;
        MaterialEditText etCVV;
        ImageButton ibCvv;
        Spinner spnYY, spnMM;

        /// <summary>
        /// Ticks every 1000 ms on a thread that is not the UI thread. It is stopped in OnPause,
        /// OnBackPressed, Payment and at timeout, and restarted in OnResume.
        /// </summary>
        System.Timers.Timer timer;
        /// <summary>
        /// Keeps the last-minute warning to one showing per countdown; the warning's button clears
        /// it again when it moves the deadline.
        /// </summary>
        bool showAsking = false;
        /// <summary>
        /// Set by Validation from the entered number and later read by Payment for the brand.
        /// </summary>
        CreditCardDetector ccDetector;

        protected override int LayoutResource => Resource.Layout.CreditCardPayment;

        int Countsecond = 0;
        int TimeOut;

        TextView CountDownTime;
        TextView CountDownTitle;

        /// <summary>
        /// Built anew on each read. Index 0 is the "MM" placeholder, so spinner position n maps to
        /// month n; for example, position 3 gives "03".
        /// </summary>
        List<string> MonthList
        {
            get
            {
                var monthList = new List<string>();
                monthList.Add("MM");
                monthList.Add("01");
                monthList.Add("02");
                monthList.Add("03");
                monthList.Add("04");
                monthList.Add("05");
                monthList.Add("06");
                monthList.Add("07");
                monthList.Add("08");
                monthList.Add("09");
                monthList.Add("10");
                monthList.Add("11");
                monthList.Add("12");
                return monthList;
            }
        }

        List<string> _YearList;
        /// <summary>
        /// Cached after the first read, so the spinner's items and the lookups by
        /// SelectedItemPosition use the same list. After the "YY" placeholder come eleven two-digit
        /// years, starting with the current one.
        /// </summary>
        List<string> YearList
        {
            get
            {
                if (_YearList != null)
                    return _YearList;

                _YearList = new List<string>();
                _YearList.Add("YY");
                for(int a = 0;a<=10;a++)
                {
                    _YearList.Add(DateTime.Now.AddYears(a).ToString("yy"));
                }

                return _YearList;

            }
        }
     
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The value is treated as minutes: it is multiplied by 60 below and passed to
            // AddMinutes in BeforeTimeoutAlert.
            TimeOut = (int)Helpers.Settings.MobileTimeout;


            // Builds the tabs first. The next two lines then start the screen on the card layout
            // with the bank list hidden.
            SetTapAdapter();
            Countsecond = TimeOut * 60;
            FindViewById<LinearLayout>(Resource.Id.layoutCardDetail).Visibility = Android.Views.ViewStates.Visible;
            FindViewById<LinearLayout>(Resource.Id.layoutFPXBank).Visibility = Android.Views.ViewStates.Gone;


            info = new cTransactionRecord();

            // Replaces the empty record with the caller's JSON, so the launching intent must
            // supply "PaymentDetail".
            info = JsonConvert.DeserializeObject<cTransactionRecord>(Intent.GetStringExtra("PaymentDetail"));




            // The toolbar's title shows the countdown and its subtitle is made visible next to it.
            CountDownTime = toolbar.FindViewById<TextView>(Resource.Id.toolbar_title);
            CountDownTime.Visibility = Android.Views.ViewStates.Visible;
            CountDownTitle = toolbar.FindViewById<TextView>(Resource.Id.toolbar_subtitle);
            CountDownTitle.Visibility = Android.Views.ViewStates.Visible;

            // Started here. OnResume calls Start again later in the lifecycle, which has no
            // further effect on a timer that is already running.
            timer = new System.Timers.Timer(1000);
            timer.Elapsed += Timer_Elapsed;
            timer.Start();

            GlobalVariable.isFromPayment = true;
            Inizalize();

            // Reads the same deadline the timer checks, so the first display matches later ticks;
            // for example, 125 seconds left shows "02:05".
            var secondsLeft = (int)GlobalVariable.TimeToEnd.Subtract(System.DateTime.Now).TotalSeconds;
            CountDownTime.Text = toTimerString(secondsLeft);

            // The custom format turns 12.5 into "RM 12.50".
            tvTotalAmount.Text = info.Total.ToString("RM 0.00");

            // Development mode prefills the name, number and CVV, but the expiry spinners stay on
            // their placeholders.
            if (Helpers.Settings.IsDevelopmentMode)
                AssignTestData();
        }

        /// <summary>
        /// Recomputes the remaining time from TimeToEnd on each tick instead of counting down a
        /// field, so a deadline moved by BeforeTimeoutAlert takes effect on the next tick. View
        /// changes are posted with RunOnUiThread because this runs off the UI thread.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var secondsLeft = (int)GlobalVariable.TimeToEnd.Subtract(System.DateTime.Now).TotalSeconds;
            if (secondsLeft <= 0)
            {
                RunOnUiThread(() =>
                {
                    TimeOutAlert.Show();
                });

                // The timer is stopped before finishing so no further tick reaches the closing
                // activity, and the caller receives Canceled.
                timer.Stop();
                Intent iResult = new Intent(this, typeof(MainActivity));
                this.SetResult(Result.Canceled, iResult);
                Finish();
                return;
            }

            // With 1 to 59 seconds left, the warning is posted only on the first such tick;
            // showAsking suppresses it on the ticks after.
            if (secondsLeft < 60)
            {
                if (!showAsking)
                    RunOnUiThread(() =>
                    {
                        BeforeTimeoutAlert.Show();
                    });
                showAsking = true;
            }

            RunOnUiThread(() => CountDownTime.Text = toTimerString(secondsLeft));
        }

        /// <summary>
        /// The "mm\:ss" format keeps only the minutes and seconds parts, so 59 gives "00:59" and
        /// 3600 gives "00:00".
        /// </summary>
        string toTimerString(int seconds)
        {
            return TimeSpan.FromSeconds(seconds).ToString(@"mm\:ss");
        }

        /// <summary>
        /// Stops the countdown so no tick fires after the user leaves this screen.
        /// </summary>
        public override void OnBackPressed()
        {
            timer.Stop();

            base.OnBackPressed();

        }

        /// <summary>
        /// Each read builds a new 24dp black FontAwesome glyph. These icons are set as the left
        /// drawable of the card number field.
        /// </summary>
        Android.Graphics.Drawables.Drawable iconVisa
        {
            get
            {
                return new Elretia.Iconics.IconicsDrawable(this)
                       .InvokeIcon(Elretia.Typeface.FontAwesome.Icon.FawCcVisa)
                       .Color(Android.Graphics.Color.Black)
                       .SizeDp(24);
            }
        }


        Android.Graphics.Drawables.Drawable iconMaster
        {
            get
            {
                return new Elretia.Iconics.IconicsDrawable(this)
                       .InvokeIcon(Elretia.Typeface.FontAwesome.Icon.FawCcMastercard)
                       .Color(Android.Graphics.Color.Black)
                       .SizeDp(24);
            }
        }

        Android.Graphics.Drawables.Drawable iconAmex
        {
            get
            {
                return new Elretia.Iconics.IconicsDrawable(this)
                       .InvokeIcon(Elretia.Typeface.FontAwesome.Icon.FawCcAmex)
                       .Color(Android.Graphics.Color.Black)
                       .SizeDp(24);
            }
        }
        
        Android.Graphics.Drawables.Drawable iconCreditCard
        {
            get
            {
                return new Elretia.Iconics.IconicsDrawable(this)
                       .InvokeIcon(Elretia.Typeface.FontAwesome.Icon.FawCreditCard)
                       .Color(Android.Graphics.Color.Black)
                       .SizeDp(24);
            }
        }

        Android.Graphics.Drawables.Drawable iconCreditCardAlt
        {
            get
            {
                return new Elretia.Iconics.IconicsDrawable(this)
                       .InvokeIcon(Elretia.Typeface.FontAwesome.Icon.FawCreditCardAlt)
                       .Color(Android.Graphics.Color.Black)
                       .SizeDp(24);
            }
        }

        /// <summary>
        /// Called from OnCreate after base.OnCreate, so the views it looks up exist. It also sets
        /// tvTotalAmount, which OnCreate writes to afterwards.
        /// </summary>
        void Inizalize()
        {
            tvTotalAmount = FindViewById<TextView>(Resource.Id.tvTotalAmount);
            btnPayment = FindViewById<AppCompatButton>(Resource.Id.btnPayment);
            btnPayment.Click += BtnPayment_Click;

            etNameOnCard = FindViewById<Ixnenia.MaterialEditText.MaterialEditText>(Resource.Id.etNameOnCard);
            etCardNumber = FindViewById<Ixnenia.MaterialEditText.MaterialEditText>(Resource.Id.etCardNumber);

            etCardNumber.TextChanged += EtCardNumber_TextChanged;
            // Shows the generic card icon until typing identifies a brand.
            etCardNumber.SetCompoundDrawables(iconCreditCard, null, null, null);


            spnMM = FindViewById<Spinner>(Resource.Id.spnMM);
            spnYY = FindViewById<Spinner>(Resource.Id.spnYY);

            // Both adapters use MonthList and YearList, so the selected positions index the same
            // lists in Payment and ValidateExpireDate.
            spnMM.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItem1, MonthList);
            spnYY.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItem1, YearList);


            etCVV = FindViewById<MaterialEditText>(Resource.Id.etCVV);
            // These limits configure the field itself; Validation checks the CVV length
            // separately.
            etCVV.MinCharacters = 3;
            etCVV.MaxCharacters = 4;
            ibCvv = FindViewById<ImageButton>(Resource.Id.ibCvv);
            ibCvv.Click += IbCvv_Click;

        }

        /// <summary>
        /// Runs on every edit with its own local detector, leaving the ccDetector field to
        /// Validation. Any exception while reading partial input is swallowed, so the icon stays as
        /// it was.
        /// </summary>
        void EtCardNumber_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {

            try
            {
                CreditCardDetector ccDetector = new CreditCardDetector(e.Text.ToString());

                // Amex, MasterCard and Visa get their brand icons; any other issuer maps to
                // Unsupported and shows the alternate card icon.
                var cardType = toCardType(ccDetector.Brand);
                switch (cardType)
                {
                    case eCardType.Amex:
                        etCardNumber.SetCompoundDrawables(iconAmex, null, null, null);

                        break;
                    case eCardType.MasterCard:
                        etCardNumber.SetCompoundDrawables(iconMaster, null, null, null);

                        break;
                    case eCardType.Visa:
                        etCardNumber.SetCompoundDrawables(iconVisa, null, null, null);

                        break;
                    case eCardType.Unsupported:
                        etCardNumber.SetCompoundDrawables(iconCreditCardAlt, null, null, null);

                        break;

                    default:
                        etCardNumber.SetCompoundDrawables(iconCreditCard, null, null, null);

                        break;



                }

            }
            catch(Exception)
            {
               
            }



            

        

        }
        /// <summary>
        /// Validation runs on the UI thread, and the payment work is then queued to the thread
        /// pool.
        /// </summary>
        void BtnPayment_Click(object sender, EventArgs e)
        {
            if (!Validation())
                return;

            ThreadPool.QueueUserWorkItem((o) => Payment());

        }

        /// <summary>
        /// Stops the countdown and copies the entered values into info. It derives the card type
        /// and payment type from ccDetector, then starts ProcessPayment with request code 0. Any
        /// exception is shown as a long toast on the UI thread.
        /// </summary>
        public void Payment()
        {
            try
            {
                LocalWeb web = new LocalWeb(GlobalVariable.Token.AccessToken);
                RunOnUiThread(() => ProgressDialogG.Show());
                RunOnUiThread(() => ProgressDialogG.Hide());

                timer.Stop();

                info.CardHolderName = etNameOnCard.Text;

                info.Cardnumber = etCardNumber.Text;
                info.Cvv = etCVV.Text;
                // ValidateExpireDate has already rejected placeholder positions, so these entries
                // are real months and years.
                info.expiryMonth = MonthList[spnMM.SelectedItemPosition];
                info.expiryYear = YearList[spnYY.SelectedItemPosition];


              
                // Uses the detector that Validation built from this same number.
                info.cardType = toCardType(ccDetector.Brand);
                info.PaymentType = toPaymentType(ccDetector.Brand);
                
                Intent viewResult = new Intent(this, typeof(BRADEBEX.Droid.Activities.ProcessPayment));
                viewResult.PutExtra("PaymentDetail", JsonConvert.SerializeObject(info));
                // The child's result comes back to OnActivityResult.
                StartActivityForResult(viewResult, 0);
                




            }
            catch(Java.Lang.Exception ex)
            {
                RunOnUiThread(() => Toast.MakeText(this, ex.ToString(), ToastLength.Long).Show());
            }
            catch (Exception ex)
            {
              
                RunOnUiThread(() => Toast.MakeText(this, ex.ToString(), ToastLength.Long).Show());
            }



        }


        /// <summary>
        /// Paired with OnPause, so the countdown only runs while the screen is in front.
        /// </summary>
        protected override void OnResume()
        {
            timer.Start();
            base.OnResume();
        }

        protected override void OnPause()
        {
            timer.Stop();
            base.OnPause();
        }

        /// <summary>
        /// Looks up the ListId of the lPaymentType entry whose ListValue is "AMEX", "VISA" or
        /// "MASTER"; any other issuer returns 0. Validation rejects other issuers before Payment
        /// gets here.
        /// </summary>
        int toPaymentType(CardIssuer brand)
        {
            switch (brand)
            {
                case CardIssuer.AmericanExpress: return GlobalVariable.lPaymentType.FirstOrDefault(x => x.ListValue == "AMEX").ListId;
                case CardIssuer.Visa: return GlobalVariable.lPaymentType.FirstOrDefault(x => x.ListValue == "VISA").ListId;
                case CardIssuer.MasterCard: return GlobalVariable.lPaymentType.FirstOrDefault(x => x.ListValue == "MASTER").ListId;

                default: return 0;


            }
        }

        private void IbCvv_Click(object sender, EventArgs e)
        {
            DisplayDialog(Resource.Drawable.cvvSample);
        }

        /// <summary>
        /// Only three issuers are recognized. Every other issuer becomes Unsupported, which
        /// Validation rejects with its own message.
        /// </summary>
        eCardType toCardType(CardIssuer issuer)
        {
            switch (issuer)
            {
                case CardIssuer.AmericanExpress: return eCardType.Amex;
                case CardIssuer.Visa: return eCardType.Visa;
                case CardIssuer.MasterCard: return eCardType.MasterCard;

                default:
                    return eCardType.Unsupported;



            }
        }

        /// <summary>
        /// Takes the name and number from GlobalVariable and uses a fixed CVV.
        /// </summary>
        void AssignTestData()
        {
            etNameOnCard.Text = GlobalVariable.sampleName;
            etCardNumber.Text = GlobalVariable.CreditCardNumber;
            etCVV.Text = "656";

        }

        /// <summary>
        /// Removes any earlier fragment tagged "dialog" in the same transaction, so only one image
        /// dialog is open at a time. AddToBackStack lets Back pop it.
        /// </summary>
        public void DisplayDialog(int image)
        {
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            Android.App.Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
            {
                ft.Remove(prev);
            }
            ft.AddToBackStack(null);


            var instance = new ImageDialogFregment(image, this);

            instance.Show(ft, "dialog");
        }

        /// <summary>
        /// requestCode is not checked. ProcessPayment and FPXPaymentActivity both use 0, so their
        /// results are handled alike; results other than Ok do nothing here.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // On Result.Ok the child's "ErrDes" text is shown in a warning dialog.
            if(resultCode == Result.Ok)
            {
                string err = data.GetStringExtra("ErrDes");



                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.DialogWarningTitle)
                  .SetMessage(err)

                  .SetNegativeButton(Resource.String.CancelButton, delegate
                  {

                  });
                var alert = builder.Create();

                // Show the new alert dialog
                alert.Show();

            }
          


        
        }

        /// <summary>
        /// Checks in order and stops at the first failure, moving focus to the field at fault:
        /// empty number, detector validity, supported brand, expiry, then CVV. It returns true only
        /// when every check passes.
        /// </summary>
        bool Validation()
        {
            if (etCardNumber.Text == "")
            {
                etCardNumber.RequestFocus();
                etCardNumber.RequestFocusFromTouch();
                etCardNumber.Error = GetString(Resource.String.WarningNullValueError);

                return false;
            }
            else
            {
                // Kept in the field because Payment reads this detector after validation succeeds.
                ccDetector = new CreditCardDetector(etCardNumber.Text);

                if (!ccDetector.IsValid())
                {
                    etCardNumber.RequestFocus();
                    etCardNumber.RequestFocusFromTouch();
                    etCardNumber.Error = GetString(Resource.String.WarningNullValueError);
                    return false;
                }

                // A number that passes the detector's check but comes from another issuer gets the
                // unsupported-card message instead.
                if (toCardType(ccDetector.Brand) == eCardType.Unsupported)
                {
                    etCardNumber.RequestFocus();
                    etCardNumber.RequestFocusFromTouch();
                    etCardNumber.Error = GetString(Resource.String.cardTypeIsNotSupported);
                    return false;
                }

       
               

                if (!ValidateExpireDate())
                {
                    spnMM.RequestFocus();
                    spnMM.RequestFocusFromTouch();
                    Toast.MakeText(this, GetString(Resource.String.dateExpirationIsNotValid), ToastLength.Long).Show();
                    return false;
                }


                // A CVV must be of 3 or 4 characters and parse as a whole number.
                try
                {
                    if (etCVV.Text.Length != 3 && etCVV.Text.Length != 4)
                        throw new Exception();

                    int.Parse(etCVV.Text);
                }
                catch(Exception)
                {
                    // Both a wrong length and a failed parse end up here.
                    etCVV.RequestFocus();
                    etCVV.RequestFocusFromTouch();
                    etCVV.Error = GetString(Resource.String.dateExpirationIsNotValid);
                    return false;
                }


                return true;

                
            }
        }

        /// <summary>
        /// A placeholder makes int.Parse throw, and the catch returns false. Years are compared as
        /// two digits against the current year minus 2000. If the current month is 6, the current
        /// year with month 05 fails while 06 passes, so a card counts as valid through its expiry
        /// month.
        /// </summary>
        bool ValidateExpireDate()
        {
            try
            {
                string Month = MonthList[spnMM.SelectedItemPosition];
                string Year = YearList[spnYY.SelectedItemPosition];

                if (int.Parse(Month) <= 0 || int.Parse(Month) > 12)
                    throw new Exception();

                if (int.Parse(Year) < DateTime.Now.Year - 2000)
                    throw new Exception();

                if (int.Parse(Year) == DateTime.Now.Year - 2000 && int.Parse(Month) < DateTime.Now.Month)
                    throw new Exception();



                return true;

            }
            catch(Exception e)
            {
                Android.Util.Log.Error("Creditcard:ValidateExpireDate()", e.Message);
                return false;

            }

        }





        public void AfterTextChanged(IEditable s)
        {
            if (!s.ToString().Contains("/"))
            {
                if (s.Length() == 2)
                {
                }
            }
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {

        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
        }
        

        public void SetTapAdapter()
        {
            // The card tab alone is added with the tab bar hidden, unless online banking is on and the
            // bank list loaded: then the FPX tab and its bank list join and the tab bar shows.
            TabLayout tab = FindViewById<TabLayout>(Resource.Id.tab);
            TabLayout.Tab tabCreditCard = tab.NewTab();

            tabCreditCard.SetText("Credit / Debit Card");
            tab.AddTab(tabCreditCard);
            tab.Visibility = Android.Views.ViewStates.Gone;
            if (Helpers.Settings.OnlineBanking && GlobalVariable.BankList != null)
            {
                tab.AddTab(tab.NewTab().SetText("FPX"));
                tab.Visibility = Android.Views.ViewStates.Visible;
                SetFPXBank();
            }
            // The listener is set after the tabs are added, so the first tab's initial selection
            // is not reported. That is why OnCreate sets the matching layout visibility itself.
            tab.SetOnTabSelectedListener(this);
           
        }

        /// <summary>
        /// Needs a non-null BankList, which SetTapAdapter checks first. The names are sorted
        /// alphabetically, and the chosen name is passed to onBankselected.
        /// </summary>
        public void SetFPXBank()
        {
            var MyListView = FindViewById<ListView>(Resource.Id.lvFpxBank);

            List<string> bList = GlobalVariable.BankList.Select(x => x.BankName).OrderBy(x => x).ToList();

            var adapter = new SelectedBankViewAdapter(this, bList, onBankselected);

            MyListView.Adapter = adapter;


        }

        /// <summary>
        /// e is the chosen bank name. Totals from 1 to 30000 inclusive go on, so 0.50 and 30000.01
        /// are stopped while 30000 is allowed. Pay sets the payment type to the "FPX" entry's
        /// ListId and starts FPXPaymentActivity with request code 0. The neutral button opens the
        /// terms page in a browser.
        /// </summary>
        void onBankselected(object sender, string e) {
            try
            {
                if (info.Total < 1)
                {
                    RunOnUiThread(() => Toast.MakeText(this, "Transaction Amount is Lower than the Minimum Limit RM1.00 for B2C", ToastLength.Long).Show());
                    return;
                }
                if (info.Total > 30000)
                {
                    RunOnUiThread(() => Toast.MakeText(this, "Maximum Transaction Limit Exceeded RM30000 for B2C", ToastLength.Long).Show());
                    return;
                }

                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.Ongoing_payment_noti)
                .SetMessage(Resource.String.Ongoing_payment)
                .SetPositiveButton("Pay", (s, x) =>
                {
                    info.PaymentType = GlobalVariable.lPaymentType.FirstOrDefault(y => y.ListValue == "FPX").ListId;
                    info.FPXBankSelected = e;

                    Intent viewResult = new Intent(this, typeof(BRADEBEX.Droid.Activities.FPXPaymentActivity));
                    viewResult.PutExtra("PaymentDetail", JsonConvert.SerializeObject(info));
                    StartActivityForResult(viewResult, 0);

                }).SetNeutralButton("FPX’s Terms and Conditions", delegate
                {

                    Android.Net.Uri uri = Android.Net.Uri.Parse("https://www.mepsfpx.com.my/FPXMain/termsAndConditions.jsp");
                    Intent intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);

                })
.SetNegativeButton(Resource.String.CancelButton, (s, x) => { });

                builder.Show();

            }
            catch (Java.Lang.Exception ex)
            {
                RunOnUiThread(() => Toast.MakeText(this, ex.ToString(), ToastLength.Long).Show());
            }
            catch (Exception ex)
            {

                RunOnUiThread(() => Toast.MakeText(this, ex.ToString(), ToastLength.Long).Show());
            }



        }



        public void OnTabReselected(TabLayout.Tab tab)
        {

        }

        /// <summary>
        /// Position 0 is the card tab; any other position, which can only be the bank tab, shows
        /// the bank list.
        /// </summary>
        public void OnTabSelected(TabLayout.Tab tab)
        {
            if(tab.Position == 0)
            {
                FindViewById<LinearLayout>(Resource.Id.layoutCardDetail).Visibility = Android.Views.ViewStates.Visible;
                FindViewById<LinearLayout>(Resource.Id.layoutFPXBank).Visibility = Android.Views.ViewStates.Gone;


            }
            else
            {

                FindViewById<LinearLayout>(Resource.Id.layoutCardDetail).Visibility = Android.Views.ViewStates.Gone;
                FindViewById<LinearLayout>(Resource.Id.layoutFPXBank).Visibility = Android.Views.ViewStates.Visible;
            }
        }

        public void OnTabUnselected(TabLayout.Tab tab)
        {
           
        }



        /// <summary>
        /// A new dialog is built on each read. Timer_Elapsed shows it at timeout, and its button
        /// only closes it.
        /// </summary>
        public Android.Support.V7.App.AppCompatDialog TimeOutAlert
        {
            get
            {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.DialogInformationTitle)
                       .SetMessage(Resource.String.Information_TimeOut)
                      .SetNegativeButton(Resource.String.CancelButton, delegate
                      {
                      });
                var alert = builder.Create();

                return alert;
            }
        }


        /// <summary>
        /// The button moves the shared deadline to TimeOut minutes from now and clears showAsking,
        /// so a later approach to the deadline warns again. For example, with TimeOut 5 and 40
        /// seconds left, the next tick computes about 300 seconds.
        /// </summary>
        public Android.Support.V7.App.AppCompatDialog BeforeTimeoutAlert
        {
            get
            {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.DialogInformationTitle)
                  .SetMessage(Resource.String.information_timeout_title)

                 .SetPositiveButton(Resource.String.CancelButton, delegate
                 {
                     GlobalVariable.TimeToEnd = DateTime.Now.AddMinutes(TimeOut);
                     showAsking = false;

                 });
                var alert = builder.Create();

                return alert;
            }



        }
    }

  


}
