/*
 * Collects a representative's name, IC and phone. Two radio buttons switch between two modes: one
 * copies stored owner details into read-only fields, the other clears the fields for free entry.
 * SetOwnerInformation stores the owner values and hides the owner labels, and it must run after
 * OnCreateView because it touches views found there. Callers read the Representative* properties,
 * which give empty strings while isOwner is true. They also call validation, which hides the
 * keyboard and checks the IC and phone text against regex patterns from GlobalVariable.
 */
using System;

using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Plugin.Settings;
using Ixnenia.MaterialEditText;
using Android.App;
using Android.Graphics;
using BRADEBEX.Droid.Class;

namespace BRADEBEX.Droid.Fragments
{
    public class RepresentativeInfoFrag : Android.Support.V4.App.Fragment
    {

    

        public MaterialEditText etRepName;
        public MaterialEditText etRepIc;
        public MaterialEditText etRepPhonel;


        TextView tvOwnerName;
        TextView tvOwnerIC;
        TextView tvOwnerPhone;


        public LinearLayout llRepInfo;
      
        public RadioGroup rgRepInfo;
        public RadioButton rdoOwner;
        public RadioButton rdoRep;

        /// <summary>
        /// While true, the three Representative* properties return empty strings instead of the
        /// field text. Both radio handlers set it to false.
        /// </summary>
        public bool isOwner = false;
        /// <summary>
        /// These owner details are held until the owner radio button copies them into the edit
        /// fields, and they stay null until SetOwnerInformation runs.
        /// </summary>
        string OwnerName;
        string OwnerIc;
        string OwnerPhone;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }



        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            Android.Views.View view = inflater.Inflate(Resource.Layout.Fragment_RepresentativeInfo, container, false);

            // Views must be looked up before the click handlers below are attached, or the radio
            // buttons would still be null.
            initialize(view);



            rdoRep.Click += RdoRep_Click;
            rdoOwner.Click += RdoOwner_Click;
            llRepInfo.Visibility = Android.Views.ViewStates.Visible;
       
            return view;
        }

        /// <summary>
        /// Fills the three fields with the stored owner values and disables them for editing. If
        /// SetOwnerInformation has not run yet, the fields receive null.
        /// </summary>
        private void RdoOwner_Click(object sender, System.EventArgs e)
        {
            isOwner = false;
            etRepName.Text = OwnerName;
            etRepIc.Text = OwnerIc;
            etRepPhonel.Text = OwnerPhone;
            etRepName.Enabled = false;
            etRepIc.Enabled = false;
            etRepPhonel.Enabled = false;

        }

        public void SetOwnerInformation(string Name,string Ic,string Phone)
        {



            tvOwnerName.Visibility = Android.Views.ViewStates.Gone;
            tvOwnerIC.Visibility = Android.Views.ViewStates.Gone;
            tvOwnerPhone.Visibility = Android.Views.ViewStates.Gone;


            OwnerName = Name;
            OwnerIc = Ic;
            OwnerPhone = Phone;

         

        }

        /// <summary>
        /// Clears and re-enables the three fields so another representative can be typed in,
        /// discarding any owner values copied earlier.
        /// </summary>
        private void RdoRep_Click(object sender, System.EventArgs e)
        {


         

            isOwner = false;
         

           
            etRepName.Text = "";
            etRepIc.Text = "";
            etRepPhonel.Text = "";
            etRepName.Enabled = true;
            etRepIc.Enabled = true;
            etRepPhonel.Enabled = true;       

         

        }

        public string  RepresentativeIC
        {
            get
            {
                return isOwner ? "" : etRepIc.Text;
            }
        }

        public string RepresentativeName
        {
            get
            {
                return isOwner ? "" : etRepName.Text;
            }
        }

        public string RepresentativePhone
        {
            get
            {
                return isOwner ? "" : etRepPhonel.Text;
            }
        }


        private void initialize(Android.Views.View view)
        {
            etRepIc = view.FindViewById<MaterialEditText>(Resource.Id.metRepIC);
            etRepName = view.FindViewById<MaterialEditText>(Resource.Id.metRepName);
            etRepPhonel = view.FindViewById<MaterialEditText>(Resource.Id.metRepPhone);
            etRepPhonel.MaxCharacters = 20;
            llRepInfo = view.FindViewById<LinearLayout>(Resource.Id.linout_rep_info);
            rgRepInfo = view.FindViewById<RadioGroup>(Resource.Id.rgRepInfo);


            rdoOwner = view.FindViewById<RadioButton>(Resource.Id.radio1);
            rdoRep = view.FindViewById<RadioButton>(Resource.Id.radio2);


             tvOwnerName = view.FindViewById<TextView>(Resource.Id.tevOwnerName);
             tvOwnerIC = view.FindViewById<TextView>(Resource.Id.tevOwnerIC);
             tvOwnerPhone = view.FindViewById<TextView>(Resource.Id.tevOwnerPhone);           


        }

        /// <summary>
        /// Returns true when format matches the field text; anchors in the pattern decide whether
        /// the whole text must match. On failure it focuses the field and shows msgInputCorrectly
        /// as the field's error.
        /// </summary>
        public bool Check(MaterialEditText field, string format)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(field.Text, format) == false)
            {


                field.RequestFocus();
                field.RequestFocusFromTouch();
                field.Error = Resources.GetString(Resource.String.msgInputCorrectly);
                return false;
            }
            else
                return true;
        }




        /// <summary>
        /// Drops focus and hides the soft keyboard first, then checks IC before phone. The first
        /// failure returns false, so at most one field gets a new error per call. The name field is
        /// not checked here.
        /// </summary>
        public bool validation()
        {
            View.ClearFocus();

            //Hide Keyboard if any active
            Android.Views.InputMethods.InputMethodManager inputManager = (Android.Views.InputMethods.InputMethodManager)Activity.GetSystemService(Android.Content.Context.InputMethodService);
            View v = Activity.CurrentFocus;

            if (v != null)
            {
                inputManager.HideSoftInputFromWindow(v.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            }


            if (Check(etRepIc, GlobalVariable.formatNumber) == false)
                return false;

            if (Check(etRepPhonel, GlobalVariable.formatPhone) == false)
                return false;

            return true;
        }
        

    }
}
