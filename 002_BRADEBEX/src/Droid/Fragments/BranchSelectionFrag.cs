/*
 * Fragment with two linked spinners, one for regions and one for branches, both fed from the
 * shared list GlobalVariable.lBranch, where each entry carries a StateId, a StateName and its
 * Branches. OnCreateView inflates the layout, and initialize finds the spinners and hooks region
 * selection. setBranchList must run after the view exists: it fills both adapters and preselects a
 * region. Each region change rebuilds the branch adapter from that region's Branches. State,
 * StateName and Branch read the current choice by indexing lBranch with spinner positions, so the
 * region adapter and lBranch must keep the same order.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;

namespace BRADEBEX.Droid.Fragments
{
    public class BranchSelectionFrag : Android.Support.V4.App.Fragment
    {
        public Spinner spBranch;
        ArrayAdapter aaBranch;
        public Spinner spRegion;
        ProgressDialog progressDialog;
        Android.Views.View view;
        Android.App.Activity activity;



        /// <summary>
        /// The progress dialog is owned by the caller and only shown or hidden here; the activity
        /// is needed to post toasts to the UI thread.
        /// </summary>
        public BranchSelectionFrag(ProgressDialog  pd, Activity activity)
        {
            this.progressDialog = pd;
            this.activity = activity;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {



            // init fragment view
            view = inflater.Inflate(Resource.Layout.branch_selection_fragment, container, false);
            //Initialize Spinner adapters
            initialize(view);
            return view;

        }

        public void setBranchList()
        {
            try
            {
                // A null list posts an error toast, but execution still reaches the adapter lines
                // below. Any exception thrown in this block lands in the empty catch and leaves
                // the spinners unchanged.
                if (GlobalVariable.lBranch == null)
                {
                    activity.RunOnUiThread(() => {
                        Toast.MakeText(activity, Resource.String.sub__msg_Error, ToastLength.Long).Show();  
                    });
                }

                spRegion.Adapter = new ArrayAdapter<cBranchByRegion>(view.Context, Resource.Layout.spinner_list, GlobalVariable.lBranch);
                // State reads the region at spRegion's current selection, so the branch list
                // starts with that region's branches.
                spBranch.Adapter = new ArrayAdapter<cBranch>(view.Context, Resource.Layout.spinner_list, GlobalVariable.lBranch.Where(x => x.StateId == State).FirstOrDefault().Branches);
                // Selects the entry whose StateId is 3044; a change of selection raises
                // ItemSelected, which rebuilds spBranch for that region. With no match,
                // IndexOf(null) yields -1.
                this.spRegion.SetSelection(GlobalVariable.lBranch.IndexOf(GlobalVariable.lBranch.Where(x => x.StateId == 3044).FirstOrDefault()));

            }
            catch (Exception)
            {
            }
        }
        private void initialize(Android.Views.View view)
        {

            this.spBranch = view.FindViewById<Spinner>(Resource.Id.spBranch);
            this.spBranch.SetPromptId(Resource.String.spBranch);
            this.spBranch.Adapter = this.aaBranch;

            this.spRegion = view.FindViewById<Spinner>(Resource.Id.spState);
            this.spRegion.Prompt = this.Resources.GetString(Resource.String.spRegion);

            // This subscription is what keeps spBranch in step with spRegion; without it the
            // branch list would stay on the first region loaded.
            this.spRegion.ItemSelected += SpRegion_ItemSelected;


        }

        private void SpRegion_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            progressDialog.Show();
            // Rebuilds the branch adapter synchronously for the newly chosen region, with the
            // dialog shown only for the length of that rebuild.
            this.spBranch.Adapter = new ArrayAdapter<cBranch>(view.Context, Resource.Layout.spinner_list, GlobalVariable.lBranch.Where(x => x.StateId == State).FirstOrDefault().Branches);
            progressDialog.Hide();
        }

        /// <summary>
        /// Valid only once the region adapter is set; position -1 (nothing selected) would make
        /// this indexer throw.
        /// </summary>
        public int State { get { return GlobalVariable.lBranch[spRegion.SelectedItemPosition].StateId; } }
        public string StateName { get { return GlobalVariable.lBranch[spRegion.SelectedItemPosition].StateName; } }
        /// <summary>
        /// Both positions index into lBranch. For example, region position 1 and branch position 2
        /// return lBranch[1].Branches[2].
        /// </summary>
        public cBranch Branch { get { return GlobalVariable.lBranch[spRegion.SelectedItemPosition].Branches[spBranch.SelectedItemPosition]; } }
    }
}
