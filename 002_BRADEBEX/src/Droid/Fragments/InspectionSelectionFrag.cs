using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;

namespace BRADEBEX.Droid.Fragments
{
    /// <summary>
    /// Step 2 of the booking: the inspections the server offers for the vehicle, and the reasons
    /// for them. A tap on a row ticks or unticks it. Reasons are asked only for a vehicle with a
    /// registration number, since one without is not yet registered.
    /// </summary>
    public class InspectionSelectionFrag : Android.Support.V4.App.Fragment
    {
        ListView lvInspectionType, lvReason;
        TextView tvReasonTitle;
        CheckAdapter<cInspectionList> aInspection;
        CheckAdapter<cList> aReason;
        bool withRegNo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.frag_inspection_selection, container, false);
            lvInspectionType = view.FindViewById<ListView>(Resource.Id.lvInspectionType);
            lvReason = view.FindViewById<ListView>(Resource.Id.lvReason);
            tvReasonTitle = view.FindViewById<TextView>(Resource.Id.tvReasonTitle);

            lvInspectionType.ItemClick += (s, e) =>
            {
                aInspection.Toggle(e.Position);
                SetReasonList();
            };
            lvReason.ItemClick += (s, e) => aReason.Toggle(e.Position);
            return view;
        }

        /// <summary>
        /// Shows a new list of inspections, nothing ticked. Called each time step 1 is passed.
        /// </summary>
        public void SetInspectionList(List<cInspectionList> inspections, bool withRegNo)
        {
            this.withRegNo = withRegNo;
            aInspection = new CheckAdapter<cInspectionList>(Activity, inspections, x => string.Format("{0} (RM {1:0.00})", x.InspectionTypeName, x.InspectionPrice));
            lvInspectionType.Adapter = aInspection;
            SetReasonList();
        }

        /// <summary>
        /// The reasons of the ticked inspections (a reason's ParentId is its inspection type);
        /// reasons ticked before stay ticked while still offered.
        /// </summary>
        void SetReasonList()
        {
            var ticked = SelectedReasonList;
            var reasons = withRegNo ? GlobalVariable.lInspectionReason.Where(r => SelectedInspectionType.Any(i => i.InspectionTypeId == r.ParentId)).ToList() : new List<cList>();
            aReason = new CheckAdapter<cList>(Activity, reasons, x => x.ListText);
            for (int i = 0; i < reasons.Count; i++)
            {
                if (ticked.Contains(reasons[i]))
                    aReason.Toggle(i);
            }
            lvReason.Adapter = aReason;
            var visibility = reasons.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
            tvReasonTitle.Visibility = visibility;
            lvReason.Visibility = visibility;
        }

        public List<cInspectionList> SelectedInspectionType => aInspection?.Checked ?? new List<cInspectionList>();

        /// <summary>
        /// The inspection that decides the lane, branches and slots: the first ticked one.
        /// </summary>
        public cInspectionList InspectionLane => SelectedInspectionType.FirstOrDefault();

        public int getInspectionList => InspectionLane.InspectionTypeId;

        public List<cList> SelectedReasonList => aReason?.Checked ?? new List<cList>();

        public List<InspectionReasonInput> Reason => SelectedReasonList.Select(x => new InspectionReasonInput { InspectionReasonId = x.ListId }).ToList();

        public bool validation()
        {
            if (SelectedInspectionType.Count == 0)
            {
                Toast.MakeText(Activity, Resource.String.alert_errMsgInspection, ToastLength.Long).Show();
                return false;
            }
            if (aReason.Count > 0 && SelectedReasonList.Count == 0)
            {
                Toast.MakeText(Activity, Resource.String.alert_errMsgReason, ToastLength.Long).Show();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The chosen inspections with the prices to pay for a slot at a branch. While the free VVI
        /// offer runs (Settings.FreeVVIEnable "1", slot date within FreeVVIDateFrom..FreeVVIDateTo,
        /// branch code not in the '|'-separated FreeVVIBranchExcluded), a VVI inspection costs
        /// nothing.
        /// </summary>
        public List<cInspection> GetPromotionInspection(DateTime slot, int branchId)
        {
            string branchCode = GlobalVariable.llBrunch.Find(x => x.ListId == branchId)?.ListValue;
            bool free = Settings.FreeVVIEnable == "1"
                && slot.Date >= DateTime.ParseExact(Settings.FreeVVIDateFrom, "yyyy-MM-dd", CultureInfo.InvariantCulture)
                && slot.Date <= DateTime.ParseExact(Settings.FreeVVIDateTo, "yyyy-MM-dd", CultureInfo.InvariantCulture)
                && !Settings.FreeVVIBranchExcluded.Split('|').Contains(branchCode);

            return SelectedInspectionType.Select(x => new cInspection
            {
                InspectionTypeId = x.InspectionTypeId,
                InspectionName = x.InspectionTypeName,
                InspectionPrice = free && x.InspectionTypeName.Contains("VVI") ? 0.0M : x.InspectionPrice
            }).ToList();
        }

        /// <summary>
        /// Rows of check boxes; Checked lists the ticked items in list order.
        /// </summary>
        class CheckAdapter<T> : BaseAdapter<T>
        {
            Android.App.Activity context;
            List<T> items;
            Func<T, string> text;
            HashSet<int> ticked = new HashSet<int>();

            public CheckAdapter(Android.App.Activity context, List<T> items, Func<T, string> text)
            {
                this.context = context;
                this.items = items;
                this.text = text;
            }

            public void Toggle(int position)
            {
                if (!ticked.Remove(position))
                    ticked.Add(position);
                NotifyDataSetChanged();
            }

            public List<T> Checked => items.Where((x, i) => ticked.Contains(i)).ToList();

            public override T this[int position] => items[position];
            public override int Count => items.Count;
            public override long GetItemId(int position) => position;

            public override View GetView(int position, View convertView, ViewGroup parent)
                => new CheckBox(context) { Text = text(items[position]), Checked = ticked.Contains(position), Focusable = false, Clickable = false };
        }
    }
}
