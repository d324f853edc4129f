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
        const string DateFormat = "dd-MM-yyyy";

        Activity activity;
        ProgressDialog progressDialog;

        MaterialEditText etRegNo, etChassisNo, etEngineNo, etModel, etEngineCapacity, etSeat, etDiscExpiry;
        MaterialEditText etOwnerName, etOwnerIC, etOwnerPhone, etAddress1, etAddress2, etPostCode, etCity;
        Spinner spCategory, spVehicleType, spBodyType, spUsage, spMaker, spFuelType, spYear, spState;
        ListView lvVehicle;
        public CheckBox cbxNoCarPlateNum;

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

            spCategory = SetList(view, Resource.Id.spCategory, lCategory = GlobalVariable.lCategory);
            spVehicleType = SetList(view, Resource.Id.spVehicleType, lVehicleType = GlobalVariable.lVehicleType);
            spBodyType = SetList(view, Resource.Id.spBodyType, lBodyType = GlobalVariable.lBodyType);
            spUsage = SetList(view, Resource.Id.spUsage, lUsage = GlobalVariable.lUsageClass);
            spMaker = SetList(view, Resource.Id.spMaker, lMaker = GlobalVariable.lBrand);
            spFuelType = SetList(view, Resource.Id.spFuelType, lFuelType = GlobalVariable.lFuelType);
            spState = SetList(view, Resource.Id.spOwnerState, lState = GlobalVariable.lState);
            // Years run from this year back 50 years; the year itself is the entry's ListId.
            spYear = SetList(view, Resource.Id.spYear, lYear = Enumerable.Range(0, 50).Select(i => DateTime.Now.Year - i).Select(y => new cList { ListId = y, ListText = y.ToString() }).ToList());

            etPostCode.MaxCharacters = 5;
            etOwnerPhone.MaxCharacters = 20;
            cbxNoCarPlateNum.CheckedChange += (s, e) => etRegNo.Visibility = e.IsChecked ? ViewStates.Gone : ViewStates.Visible;

            ThreadPool.QueueUserWorkItem(o => FetchVehicles());
            return view;
        }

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
            activity.RunOnUiThread(() => progressDialog.Show());
            try
            {
                var vehicles = new LocalWeb(GlobalVariable.Token.AccessToken).FetchVechicalList(new VehicleListInput()).Result;
                if (vehicles != null && vehicles.Count > 0)
                    activity.RunOnUiThread(() =>
                    {
                        lvVehicle.Adapter = new SelectedTableViewAdapter(activity, vehicles, VehicleSelected);
                        lvVehicle.Visibility = ViewStates.Visible;
                    });
            }
            catch (Exception)
            {
            }
            finally
            {
                activity.RunOnUiThread(() => progressDialog.Hide());
            }
        }

        void VehicleSelected(object sender, VehicleMeta vehicle)
        {
            cbxNoCarPlateNum.Checked = false;
            etRegNo.Text = vehicle.RegistrationNo;
            etDiscExpiry.Text = vehicle.DiscExpiryDate?.ToString(DateFormat) ?? "";
        }

        static cList Selected(Spinner spinner, List<cList> list)
            => spinner.SelectedItemPosition < 0 || spinner.SelectedItemPosition >= list.Count ? null : list[spinner.SelectedItemPosition];

        public cList Category => Selected(spCategory, lCategory);
        public cList VehicleType => Selected(spVehicleType, lVehicleType);
        public cList BodyType => Selected(spBodyType, lBodyType);
        public cList Usage => Selected(spUsage, lUsage);
        public cList Maker => Selected(spMaker, lMaker);
        public cList FuelType => Selected(spFuelType, lFuelType);
        public cList YearMenufacture => Selected(spYear, lYear);
        public cList State => Selected(spState, lState);

        public bool WithRegistrationNo => !cbxNoCarPlateNum.Checked;
        public string VecRegisterNo => etRegNo.Text.Trim().ToUpper();
        public string ChassisNo => etChassisNo.Text.Trim().ToUpper();
        public string EngineNo => etEngineNo.Text.Trim().ToUpper();
        public string ModelName => etModel.Text.Trim();
        public int EngineCapicity => int.TryParse(etEngineCapacity.Text, out int cc) ? cc : 0;
        public string NumberOfSeat => etSeat.Text.Trim();
        public string OwnerName => etOwnerName.Text.Trim();
        public string OwnerIC => etOwnerIC.Text.Trim();
        public string OwnerPhone => etOwnerPhone.Text.Trim();
        public string Address1 => etAddress1.Text.Trim();
        public string Address2 => etAddress2.Text.Trim();
        public string PostCode => etPostCode.Text.Trim();
        public string City => etCity.Text.Trim();

        public DateTime? DiscExpiryDate
            => DateTime.TryParseExact(etDiscExpiry.Text.Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : (DateTime?)null;

        bool Check(MaterialEditText field, bool valid, int message = Resource.String.msgInputCorrectly)
        {
            if (valid)
                return true;
            field.RequestFocus();
            field.Error = Resources.GetString(message);
            return false;
        }

        static bool Match(string value, string format) => Regex.IsMatch(value, format);

        /// <summary>
        /// Checks the fields from the top of the form and stops at the first that fails, showing
        /// its error on the field. IC, phone, second address line and disc expiry may be left
        /// empty.
        /// </summary>
        public bool validation()
        {
            if (new[] { Category, VehicleType, BodyType, Usage, Maker, FuelType, YearMenufacture, State }.Contains(null))
            {
                Toast.MakeText(activity, Resource.String.err_SelectionVechicleCorerctly, ToastLength.Long).Show();
                return false;
            }

            return (!WithRegistrationNo || Check(etRegNo, Match(VecRegisterNo, GlobalVariable.formatOneLetterOneNumber))
                    && Check(etRegNo, GlobalVariable.VecNumberRegisted?.Contains(VecRegisterNo) != true, Resource.String.err_vehicleDup))
                && Check(etChassisNo, Match(ChassisNo, GlobalVariable.formatOneLetterOneNumber))
                && Check(etEngineNo, Match(EngineNo, GlobalVariable.formatNotEmpty))
                && Check(etModel, Match(ModelName, GlobalVariable.formatNotEmpty))
                && Check(etEngineCapacity, EngineCapicity > 0)
                && Check(etSeat, short.TryParse(NumberOfSeat, out short seats) && seats > 0)
                && Check(etDiscExpiry, etDiscExpiry.Text.Trim() == "" || DiscExpiryDate.HasValue)
                && Check(etOwnerName, Match(OwnerName, GlobalVariable.formatLetter))
                && Check(etOwnerIC, OwnerIC == "" || Match(OwnerIC, GlobalVariable.formatNumber))
                && Check(etOwnerPhone, OwnerPhone == "" || Match(OwnerPhone, GlobalVariable.formatPhone))
                && Check(etAddress1, Match(Address1, GlobalVariable.formatNotEmpty))
                && Check(etPostCode, Match(PostCode, GlobalVariable.formatPostCode))
                && Check(etCity, Match(City, GlobalVariable.formatNotEmpty));
        }
    }
}
