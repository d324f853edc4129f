/*
 * Builds step 1 of the booking form: text fields, spinners bound to the GlobalVariable reference
 * lists, and a list of the user's earlier vehicles loaded on a pool thread. Each spinner is bound
 * to the same list instance that is kept in a field, so Selected can map a spinner position back
 * to its entry. The public properties read the live widgets, so they hold values only after
 * OnCreateView has run. validation walks those properties and marks the first bad field.
 * FetchVehicles runs off the UI thread and makes every view change through RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Ixnenia.MaterialEditText;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;

namespace BRADEBEX.Droid.Fragments
{
    /// <summary>
    /// Step 1 of the booking: the vehicle and its owner, chosen from the stored reference lists.
    /// The user's earlier vehicles are listed above the form; a tap fills in the registration
    /// number and disc expiry date.
    /// </summary>
    public class VehicleInfoFrag : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// One format is used both to write the disc expiry when a saved vehicle is picked and to
        /// parse it back in DiscExpiryDate, so a filled-in date always parses: two-digit day,
        /// two-digit month and four-digit year, separated by hyphens.
        /// </summary>
        const string DateFormat = "dd-MM-yyyy";

        Activity activity;
        /// <summary>
        /// Supplied by the caller, and shown and hidden around the vehicle fetch.
        /// </summary>
        ProgressDialog progressDialog;

        MaterialEditText etRegNo, etChassisNo, etEngineNo, etModel, etEngineCapacity, etSeat, etDiscExpiry;
        MaterialEditText etOwnerName, etOwnerIC, etOwnerPhone, etAddress1, etAddress2, etPostCode, etCity;
        Spinner spCategory, spVehicleType, spBodyType, spUsage, spMaker, spFuelType, spYear, spState;
        ListView lvVehicle;
        /// <summary>
        /// Ticking it hides etRegNo and makes WithRegistrationNo false, which skips both
        /// registration number checks in validation.
        /// </summary>
        public CheckBox cbxNoCarPlateNum;

        /// <summary>
        /// Kept beside the spinners because Selected resolves a spinner position against these
        /// lists. Each must stay the exact list given to that spinner's adapter.
        /// </summary>
        List<cList> lCategory, lVehicleType, lBodyType, lUsage, lMaker, lFuelType, lYear, lState;

        public VehicleInfoFrag(Activity activity, ProgressDialog pd)
        {
            this.activity = activity;
            this.progressDialog = pd;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.frag_vehicle_info, container, false);

            etRegNo = view.FindViewById<MaterialEditText>(Resource.Id.etRegNo);
            cbxNoCarPlateNum = view.FindViewById<CheckBox>(Resource.Id.cbxNoCarPlateNum);
            etChassisNo = view.FindViewById<MaterialEditText>(Resource.Id.etChassisNo);
            etEngineNo = view.FindViewById<MaterialEditText>(Resource.Id.etEngineNo);
            etModel = view.FindViewById<MaterialEditText>(Resource.Id.etModel);
            etEngineCapacity = view.FindViewById<MaterialEditText>(Resource.Id.etEngineCapacity);
            etSeat = view.FindViewById<MaterialEditText>(Resource.Id.etSeat);
            etDiscExpiry = view.FindViewById<MaterialEditText>(Resource.Id.etDiscExpiry);
            etOwnerName = view.FindViewById<MaterialEditText>(Resource.Id.etOwnerName);
            etOwnerIC = view.FindViewById<MaterialEditText>(Resource.Id.etOwnerIC);
            etOwnerPhone = view.FindViewById<MaterialEditText>(Resource.Id.etOwnerPhone);
            etAddress1 = view.FindViewById<MaterialEditText>(Resource.Id.etAddress1);
            etAddress2 = view.FindViewById<MaterialEditText>(Resource.Id.etAddress2);
            etPostCode = view.FindViewById<MaterialEditText>(Resource.Id.etPostCode);
            etCity = view.FindViewById<MaterialEditText>(Resource.Id.etCity);
            lvVehicle = view.FindViewById<ListView>(Resource.Id.lvVehicle);

            // The assignment inside the argument stores the list in its field and passes that same
            // instance to the adapter.
            spCategory = SetList(view, Resource.Id.spCategory, lCategory = GlobalVariable.lCategory);
            spVehicleType = SetList(view, Resource.Id.spVehicleType, lVehicleType = GlobalVariable.lVehicleType);
            spBodyType = SetList(view, Resource.Id.spBodyType, lBodyType = GlobalVariable.lBodyType);
            spUsage = SetList(view, Resource.Id.spUsage, lUsage = GlobalVariable.lUsageClass);
            spMaker = SetList(view, Resource.Id.spMaker, lMaker = GlobalVariable.lBrand);
            spFuelType = SetList(view, Resource.Id.spFuelType, lFuelType = GlobalVariable.lFuelType);
            spState = SetList(view, Resource.Id.spOwnerState, lState = GlobalVariable.lState);
            // Years run from this year back 50 years; the year itself is the entry's ListId.
            spYear = SetList(view, Resource.Id.spYear, lYear = Enumerable.Range(0, 50).Select(i => DateTime.Now.Year - i).Select(y => new cList { ListId = y, ListText = y.ToString() }).ToList());

            // Sets the character limits on the postcode field (5) and the phone field (20).
            // validation still checks their contents against the regex formats.
            etPostCode.MaxCharacters = 5;
            etOwnerPhone.MaxCharacters = 20;
            // Hiding the field does not clear its text. WithRegistrationNo is what makes
            // validation ignore that text.
            cbxNoCarPlateNum.CheckedChange += (s, e) => etRegNo.Visibility = e.IsChecked ? ViewStates.Gone : ViewStates.Visible;

            // The fetch blocks on a task's Result, so it runs on the thread pool. The view is
            // returned at once, and the vehicle list appears later if the fetch fills it.
            ThreadPool.QueueUserWorkItem(o => FetchVehicles());
            return view;
        }

        /// <summary>
        /// ArrayAdapter shows each cList through its ToString, using the spinner_list row layout.
        /// </summary>
        Spinner SetList(View view, int id, List<cList> list)
        {
            var spinner = view.FindViewById<Spinner>(id);
            spinner.Adapter = new ArrayAdapter<cList>(activity, Resource.Layout.spinner_list, list);
            return spinner;
        }

        /// <summary>
        /// Lists the vehicles the server knows for this user. Without any, or when the call fails,
        /// the list stays hidden.
        /// </summary>
        void FetchVehicles()
        {
            // This method runs on a pool thread, so the dialog is shown through the UI thread.
            activity.RunOnUiThread(() => progressDialog.Show());
            try
            {
                // Result blocks this pool thread until the call ends. A failed task throws here
                // and is caught below, leaving the list unchanged.
                var vehicles = new LocalWeb(GlobalVariable.Token.AccessToken).FetchVechicalList(new VehicleListInput()).Result;
                if (vehicles != null && vehicles.Count > 0)
                    activity.RunOnUiThread(() =>
                    {
                        // VehicleSelected is handed to the adapter as the callback for picking a
                        // row.
                        lvVehicle.Adapter = new SelectedTableViewAdapter(activity, vehicles, VehicleSelected);
                        lvVehicle.Visibility = ViewStates.Visible;
                    });
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether the fetch filled the list, returned nothing, or threw, so the
                // dialog never stays open.
                activity.RunOnUiThread(() => progressDialog.Hide());
            }
        }

        /// <summary>
        /// Unticks the no-plate box first so the registration field is visible again before it is
        /// filled. A vehicle without an expiry date leaves the expiry field empty.
        /// </summary>
        void VehicleSelected(object sender, VehicleMeta vehicle)
        {
            cbxNoCarPlateNum.Checked = false;
            etRegNo.Text = vehicle.RegistrationNo;
            etDiscExpiry.Text = vehicle.DiscExpiryDate?.ToString(DateFormat) ?? "";
        }

        /// <summary>
        /// Returns null when nothing is selected (position -1) or the position lies past the list.
        /// validation treats null as a missing choice.
        /// </summary>
        static cList Selected(Spinner spinner, List<cList> list)
        {
            if (spinner.SelectedItemPosition < 0 || spinner.SelectedItemPosition >= list.Count)
                return null;
            return list[spinner.SelectedItemPosition];
        }

        /// <summary>
        /// Each property reads the current spinner selection on demand. For example, spYear at
        /// position 2 gives lYear[2], the year two before the current one.
        /// </summary>
        public cList Category { get { return Selected(spCategory, lCategory); } }
        public cList VehicleType { get { return Selected(spVehicleType, lVehicleType); } }
        public cList BodyType { get { return Selected(spBodyType, lBodyType); } }
        public cList Usage { get { return Selected(spUsage, lUsage); } }
        public cList Maker { get { return Selected(spMaker, lMaker); } }
        public cList FuelType { get { return Selected(spFuelType, lFuelType); } }
        public cList YearMenufacture { get { return Selected(spYear, lYear); } }
        public cList State { get { return Selected(spState, lState); } }

        public bool WithRegistrationNo { get { return !cbxNoCarPlateNum.Checked; } }
        /// <summary>
        /// Only the ends are trimmed before upper-casing, so " ab 123 " becomes "AB 123" with the
        /// inner space kept.
        /// </summary>
        public string VecRegisterNo { get { return etRegNo.Text.Trim().ToUpper(); } }
        public string ChassisNo { get { return etChassisNo.Text.Trim().ToUpper(); } }
        public string EngineNo { get { return etEngineNo.Text.Trim().ToUpper(); } }
        public string ModelName { get { return etModel.Text.Trim(); } }
        public string NumberOfSeat { get { return etSeat.Text.Trim(); } }
        public string OwnerName { get { return etOwnerName.Text.Trim(); } }
        public string OwnerIC { get { return etOwnerIC.Text.Trim(); } }
        public string OwnerPhone { get { return etOwnerPhone.Text.Trim(); } }
        public string Address1 { get { return etAddress1.Text.Trim(); } }
        public string Address2 { get { return etAddress2.Text.Trim(); } }
        public string PostCode { get { return etPostCode.Text.Trim(); } }
        public string City { get { return etCity.Text.Trim(); } }

        /// <summary>
        /// Text that is not a whole int gives 0. That includes empty text, "1.5" and values too
        /// large for int, and validation then rejects the 0.
        /// </summary>
        public int EngineCapicity
        {
            get
            {
                int cc;
                if (int.TryParse(etEngineCapacity.Text, out cc))
                    return cc;
                return 0;
            }
        }

        /// <summary>
        /// Only the exact format is accepted after trimming, so a single-digit day without its
        /// leading zero gives null. Empty text also gives null, and validation tells the two apart
        /// by checking the raw text.
        /// </summary>
        public DateTime? DiscExpiryDate
        {
            get
            {
                DateTime date;
                if (DateTime.TryParseExact(etDiscExpiry.Text.Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return date;
                return null;
            }
        }

        /// <summary>
        /// Puts focus and the error text on the failing field; the message defaults to
        /// msgInputCorrectly. It returns valid, so each check in validation is a single call.
        /// </summary>
        bool Check(MaterialEditText field, bool valid, int message = Resource.String.msgInputCorrectly)
        {
            if (valid)
                return true;
            field.RequestFocus();
            field.Error = Resources.GetString(message);
            return false;
        }

        /// <summary>
        /// Whether a whole value must fit the format depends on the pattern's own anchors, since
        /// IsMatch succeeds on a match anywhere in the value.
        /// </summary>
        static bool Match(string value, string format)
        {
            return Regex.IsMatch(value, format);
        }

        /// <summary>
        /// Checks the fields from the top of the form and stops at the first that fails, showing
        /// its error on the field. IC, phone, second address line and disc expiry may be left
        /// empty.
        /// </summary>
        public bool validation()
        {
            // Any spinner without a valid selection gives one toast and no field error, and stops
            // before the text checks.
            if (new[] { Category, VehicleType, BodyType, Usage, Maker, FuelType, YearMenufacture, State }.Contains(null))
            {
                Toast.MakeText(activity, Resource.String.err_SelectionVechicleCorerctly, ToastLength.Long).Show();
                return false;
            }

            if (WithRegistrationNo)
            {
                if (Check(etRegNo, Match(VecRegisterNo, GlobalVariable.formatOneLetterOneNumber)) == false)
                    return false;

                // When VecNumberRegisted is null, the lifted comparison null != true is true, so
                // the check passes. It fails only when that list contains the number.
                if (Check(etRegNo, GlobalVariable.VecNumberRegisted?.Contains(VecRegisterNo) != true, Resource.String.err_vehicleDup) == false)
                    return false;
            }

            if (Check(etChassisNo, Match(ChassisNo, GlobalVariable.formatOneLetterOneNumber)) == false)
                return false;

            if (Check(etEngineNo, Match(EngineNo, GlobalVariable.formatNotEmpty)) == false)
                return false;

            if (Check(etModel, Match(ModelName, GlobalVariable.formatNotEmpty)) == false)
                return false;

            // Relies on EngineCapicity turning unparsable text into 0.
            if (Check(etEngineCapacity, EngineCapicity > 0) == false)
                return false;

            short seats;
            // Parsing as short with seats > 0 allows 1 to 32767. "0", "-1" and "40000" all fail.
            if (Check(etSeat, short.TryParse(NumberOfSeat, out seats) && seats > 0) == false)
                return false;

            // An empty expiry is allowed; anything else must parse in DateFormat.
            if (Check(etDiscExpiry, etDiscExpiry.Text.Trim() == "" || DiscExpiryDate.HasValue) == false)
                return false;

            if (Check(etOwnerName, Match(OwnerName, GlobalVariable.formatLetter)) == false)
                return false;

            // The IC and phone checks pass on empty text and apply their format only when
            // something was typed.
            if (Check(etOwnerIC, OwnerIC == "" || Match(OwnerIC, GlobalVariable.formatNumber)) == false)
                return false;

            if (Check(etOwnerPhone, OwnerPhone == "" || Match(OwnerPhone, GlobalVariable.formatPhone)) == false)
                return false;

            if (Check(etAddress1, Match(Address1, GlobalVariable.formatNotEmpty)) == false)
                return false;

            if (Check(etPostCode, Match(PostCode, GlobalVariable.formatPostCode)) == false)
                return false;

            if (Check(etCity, Match(City, GlobalVariable.formatNotEmpty)) == false)
                return false;

            // Reached only when every check above has passed.
            return true;
        }
    }
}
