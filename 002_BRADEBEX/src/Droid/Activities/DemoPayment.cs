/*
 * Collects card details for a transaction record and forwards the completed record to the
 * ProcessPayment activity for processing. The record arrives as JSON in the "PaymentDetail" intent
 * extra, and its total is shown on screen. Typing a card number re-detects the card brand and
 * swaps the field's icon. The payment button runs Validation, which also stores the detector in
 * the ccDetector field, and Payment then reads that field for the card type; so Payment must only
 * run after Validation has passed. The month and year spinners are filled from MonthList and
 * YearList, and the expiry is read back by indexing those same lists with the spinner positions.
 * When ProcessPayment returns with an OK code, its message is shown in an alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using CreditCardValidator;
using BRADEBEX.Droid.Class;
using Elretia.Iconics;
using Elretia.Iconics.Typeface;
using Elretia.Typeface;
using Newtonsoft.Json;
using Ixnenia.MaterialEditText;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "DemoPayment")]
    public class DemoPayment : BRADEBEX.Droid.BaseActivity
    {
        /// <summary>
        /// Deserialized from the intent in OnCreate; Payment writes the card fields into it before
        /// serializing it to the next activity.
        /// </summary>
        private BRADEBEX.Droid.Model.cTransactionRecord info;

        private TextView tvTotalAmount;

        private AppCompatButton btnPayment;
        private MaterialEditText etNameOnCard;
        private MaterialEditText etCardNumber;
        private MaterialEditText etCVV;
        private ImageButton ibCvv;
        private Spinner spnYY, spnMM;

        /// <summary>
        /// Set by Validation from the full card number and read by Payment for the brand. It stays
        /// null until Validation reaches the detector step. The TextChanged handler uses its own
        /// local detector and leaves this field as it is.
        /// </summary>
        private CreditCardDetector ccDetector;

        /// <summary>
        /// Backing cache for YearList, built on first access, so the years stay aligned with the
        /// spinner adapter for the activity's lifetime.
        /// </summary>
        private List<string> _YearList;

        protected override int LayoutResource
        {
            get { return Resource.Layout.activity_demo_payment; }
        }

        /// <summary>
        /// Builds a new list on every access. Index 0 is the "MM" prompt and index n is month n,
        /// zero-padded, so spinner position 3 reads back as "03".
        /// </summary>
        private List<string> MonthList
        {
            get
            {
                List<string> Month = new List<string>();

                Month.Add("MM");
                Month.Add("01");
                Month.Add("02");
                Month.Add("03");
                Month.Add("04");
                Month.Add("05");
                Month.Add("06");
                Month.Add("07");
                Month.Add("08");
                Month.Add("09");
                Month.Add("10");
                Month.Add("11");
                Month.Add("12");

                return Month;
            }
        }

        /// <summary>
        /// Index 0 is the "YY" prompt, followed by 11 two-digit years: the current year and the
        /// next ten.
        /// </summary>
        private List<string> YearList
        {
            get
            {
                if (_YearList != null)
                    return _YearList;

                _YearList = new List<string>();
                _YearList.Add("YY");

                for (int i = 0; i <= 10; i++)
                {
                    _YearList.Add(DateTime.Now.AddYears(i).ToString("yy"));
                }

                return _YearList;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            info = new BRADEBEX.Droid.Model.cTransactionRecord();

            // Replaces the object created on the line above. The extra must hold a serialized
            // record, because OnCreate reads info.Total right after.
            info = JsonConvert.DeserializeObject<BRADEBEX.Droid.Model.cTransactionRecord>(Intent.GetStringExtra("PaymentDetail"));

            // Views must be looked up before tvTotalAmount is assigned below.
            Inizalize();

            // In the custom format, "RM " is literal text and 0.00 forces two decimals, so 12.5
            // displays as "RM 12.50".
            tvTotalAmount.Text = info.Total.ToString("RM 0.00");
        }

        /// <summary>
        /// Each of these icon properties builds a fresh 24dp black font-icon drawable on every
        /// access.
        /// </summary>
        private Drawable iconVisa
        {
            get
            {
                return new IconicsDrawable(this).InvokeIcon(FontAwesome.Icon.FawCcVisa).Color(Android.Graphics.Color.Black).SizeDp(24);
            }
        }

        private Drawable iconMaster
        {
            get
            {
                return new IconicsDrawable(this).InvokeIcon(FontAwesome.Icon.FawCcMastercard).Color(Android.Graphics.Color.Black).SizeDp(24);
            }
        }

        private Drawable iconAmex
        {
            get
            {
                return new IconicsDrawable(this).InvokeIcon(FontAwesome.Icon.FawCcAmex).Color(Android.Graphics.Color.Black).SizeDp(24);
            }
        }

        private Drawable iconCreditCard
        {
            get
            {
                return new IconicsDrawable(this).InvokeIcon(FontAwesome.Icon.FawCreditCard).Color(Android.Graphics.Color.Black).SizeDp(24);
            }
        }

        private Drawable iconCreditCardAlt
        {
            get
            {
                return new IconicsDrawable(this).InvokeIcon(FontAwesome.Icon.FawCreditCardAlt).Color(Android.Graphics.Color.Black).SizeDp(24);
            }
        }

        /// <summary>
        /// Looks up all views, attaches the click and text-change handlers, and binds the spinner
        /// adapters.
        /// </summary>
        private void Inizalize()
        {
            tvTotalAmount = FindViewById<TextView>(Resource.Id.tvTotalAmount);

            btnPayment = FindViewById<AppCompatButton>(Resource.Id.btnPayment);
            btnPayment.Click += BtnPayment_Click;

            etNameOnCard = FindViewById<MaterialEditText>(Resource.Id.etNameOnCard);
            etCardNumber = FindViewById<MaterialEditText>(Resource.Id.etCardNumber);
            etCardNumber.TextChanged += EtCardNumber_TextChanged;
            // Shows the generic card icon until the user types.
            etCardNumber.SetCompoundDrawables(iconCreditCard, null, null, null);

            spnMM = FindViewById<Spinner>(Resource.Id.spnMM);
            spnYY = FindViewById<Spinner>(Resource.Id.spnYY);

            spnMM.Adapter = new ArrayAdapter(this, Resource.Layout.spinner_layout, MonthList);
            spnYY.Adapter = new ArrayAdapter(this, Resource.Layout.spinner_layout, YearList);

            etCVV = FindViewById<MaterialEditText>(Resource.Id.etCVV);
            // These limits apply to the edit text widget only; Validation separately requires a
            // length of 3 or 4 and digits only.
            etCVV.MinCharacters = 3;
            etCVV.MaxCharacters = 4;

            ibCvv = FindViewById<ImageButton>(Resource.Id.ibCvv);
            ibCvv.Click += IbCvv_Click;
        }

        /// <summary>
        /// Runs on every change to the card number. It detects the brand from the current text,
        /// maps it through toCardType and sets the matching leading icon. Any exception while
        /// detecting is swallowed, so the previous icon stays.
        /// </summary>
        private void EtCardNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                CreditCardDetector ccDetector = new CreditCardDetector(e.Text.ToString());

                switch (toCardType(ccDetector.Brand))
                {
                    case BRADEBEX.Droid.Helpers.eCardType.Amex:
                        etCardNumber.SetCompoundDrawables(iconAmex, null, null, null);
                        break;
                    case BRADEBEX.Droid.Helpers.eCardType.MasterCard:
                        etCardNumber.SetCompoundDrawables(iconMaster, null, null, null);
                        break;
                    case BRADEBEX.Droid.Helpers.eCardType.Visa:
                        etCardNumber.SetCompoundDrawables(iconVisa, null, null, null);
                        break;
                    case BRADEBEX.Droid.Helpers.eCardType.Unsupported:
                        etCardNumber.SetCompoundDrawables(iconCreditCardAlt, null, null, null);
                        break;
                    default:
                        etCardNumber.SetCompoundDrawables(iconCreditCard, null, null, null);
                        break;
                }
            }
            catch (Exception)  { }
        }

        /// <summary>
        /// Payment is only reached once Validation returns true, which is also when ccDetector gets
        /// assigned.
        /// </summary>
        private void BtnPayment_Click(object sender, EventArgs e)
        {
            if (!Validation())
                return;

            Payment();
        }

        /// <summary>
        /// Spinner positions are mapped back through MonthList and YearList to get the expiry
        /// strings. The card type cast between the two enums keeps the numeric value, so their
        /// members must line up.
        /// </summary>
        public void Payment()
        {
            info.CardHolderName = etNameOnCard.Text;
            info.Cardnumber = etCardNumber.Text;
            info.Cvv = etCVV.Text;
            info.expiryMonth = MonthList[spnMM.SelectedItemPosition];
            info.expiryYear = YearList[spnYY.SelectedItemPosition];
            info.cardType = (BRADEBEX.Core.PaymentGateway.eCardType)toCardType(ccDetector.Brand);

            var intent = new Intent(this, typeof(ProcessPayment));
            intent.PutExtra("PaymentDetail", JsonConvert.SerializeObject(info));
            // Request code 0; the result is handled in OnActivityResult.
            StartActivityForResult(intent, 0);
        }

        private void IbCvv_Click(object sender, EventArgs e)
        {
            DisplayDialog(Resource.Mipmap.CVV);
        }

        /// <summary>
        /// Only American Express, Visa and MasterCard map to supported types; every other issuer
        /// becomes Unsupported.
        /// </summary>
        private BRADEBEX.Droid.Helpers.eCardType toCardType(CardIssuer issuer)
        {
            switch (issuer)
            {
                case CardIssuer.AmericanExpress:
                    return BRADEBEX.Droid.Helpers.eCardType.Amex;
                case CardIssuer.Visa:
                    return BRADEBEX.Droid.Helpers.eCardType.Visa;
                case CardIssuer.MasterCard:
                    return BRADEBEX.Droid.Helpers.eCardType.MasterCard;
            }

            return BRADEBEX.Droid.Helpers.eCardType.Unsupported;
        }

        /// <summary>
        /// Removes any fragment already tagged "dialog" in the same transaction, so only one image
        /// dialog is shown at a time. Adding the transaction to the back stack lets Back pop it.
        /// </summary>
        public void DisplayDialog(int image)
        {
            var ft = FragmentManager.BeginTransaction();
            Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
            {
                ft.Remove(prev);
            }
            ft.AddToBackStack(null);

            // Create and show the dialog.
            BRADEBEX.Droid.Fragments.ImageDialogFregment newFragment = new BRADEBEX.Droid.Fragments.ImageDialogFregment(image, this);
            newFragment.Show(ft, "dialog");
        }

        /// <summary>
        /// Only Result.Ok shows the alert, using the "ErrDes" extra as its message; other result
        /// codes are ignored.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok)
            {
                var des = data.GetStringExtra("ErrDes");
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.msg).
                    SetMessage(des).
                    SetNegativeButton(Resource.String.msg_Ok, delegate
                    {
                    });
                alert.Create().Show();
            }
        }

        /// <summary>
        /// Checks run in this order: a non-empty number, a number the detector accepts, a supported
        /// brand, the expiry, then the CVV. The first failure focuses the offending field, reports
        /// the error and returns false.
        /// </summary>
        private bool Validation()
        {
            if (etCardNumber.Text == "")
            {
                etCardNumber.RequestFocus();
                etCardNumber.RequestFocusFromTouch();
                etCardNumber.Error = GetString(Resource.String.ErorrCreditcardNumberle742);
                return false;
            }
            else
            {
                // Stored in the field rather than a local, so Payment can read its Brand.
                ccDetector = new CreditCardDetector(etCardNumber.Text);

                if (!ccDetector.IsValid())
                {
                    etCardNumber.RequestFocus();
                    etCardNumber.RequestFocusFromTouch();
                    etCardNumber.Error = GetString(Resource.String.ErorrCreditcardNumberle742);
                    return false;
                }

                if (toCardType(ccDetector.Brand) == BRADEBEX.Droid.Helpers.eCardType.Unsupported)
                {
                    etCardNumber.RequestFocus();
                    etCardNumber.RequestFocusFromTouch();
                    etCardNumber.Error = GetString(Resource.String.ErorrCreditcardNumberle743);
                    return false;
                }

                if (!ValidateExpireDate())
                {
                    spnMM.RequestFocus();
                    spnMM.RequestFocusFromTouch();
                    Toast.MakeText(this, GetString(Resource.String.ErorrCreditcardNumberle744), ToastLength.Long).Show();
                    return false;
                }

                try
                {
                    // The length check and the parse both end in the catch. For example, "12a"
                    // passes the length check but fails the parse.
                    if (etCVV.Text.Length != 3 && etCVV.Text.Length != 4)
                    {
                        throw new Exception();
                    }

                    // The parsed value is not kept; parsing only proves the CVV is all digits.
                    int validate = int.Parse(etCVV.Text);
                }
                catch (Exception)
                {
                    etCVV.RequestFocus();
                    etCVV.RequestFocusFromTouch();
                    etCVV.Error = GetString(Resource.String.ErorrCreditcardNumberle744);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Reads the spinner values back through the lists. The "MM" or "YY" prompt at index 0
        /// makes int.Parse throw, so an unselected spinner fails validation. The year is compared
        /// in two-digit form (current year minus 2000). A card expiring this year passes only if
        /// its month is at least the current month: in month 6, "05" fails and "06" passes.
        /// </summary>
        private bool ValidateExpireDate()
        {
            try
            {
                string expiryMonth = MonthList[spnMM.SelectedItemPosition];
                string expiryYear = YearList[spnYY.SelectedItemPosition];

                if (int.Parse(expiryMonth) <= 0 || int.Parse(expiryMonth) > 12)
                {
                    throw new Exception();
                }

                if (int.Parse(expiryYear) < DateTime.Now.Year - 2000)
                {
                    throw new Exception();
                }

                if (int.Parse(expiryYear) == DateTime.Now.Year - 2000 && int.Parse(expiryMonth) < DateTime.Now.Month)
                {
                    throw new Exception();
                }
            }
            catch (Exception ex)
            {
                // Every failure, parse or range, is logged with its message and reported as
                // invalid.
                Android.Util.Log.Error("Creditcard:ValidateExpireDate()", ex.Message);
                return false;
            }

            return true;
        }

        public void AfterTextChanged(IEditable s)
        {
            if (!s.ToString().Contains("/"))
            {
                if (s.Length() == 2)
                    return;
            }
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
        }
    }
}
