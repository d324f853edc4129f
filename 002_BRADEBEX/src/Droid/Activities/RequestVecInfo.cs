/*
 * Runs a seven-step wizard that books a vehicle inspection. It hosts one fragment per step in a
 * single frame and switches between them with hide/show transactions, so each step keeps what the
 * user entered. The Next button checks the current step, then either moves on at once or queues a
 * background fetch (inspection types, branches, date details, time slots); that fetch posts its UI
 * work back through RunOnUiThread and moves the page itself when it succeeds. mCurrentFragment is
 * the shared step index: its setter refreshes the title, the step counter and the Next button, and
 * setFragment and the back handlers keep it matched to the fragment back stack. The last step
 * starts a dedicated thread that builds the reservation from every fragment, inserts or updates
 * the transaction, and returns a JSON summary through SetResult. A one-second timer counts down a
 * session deadline, warns in the last minute and cancels the activity when time runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Fragments;
using BRADEBEX.Droid.Model;
using Newtonsoft.Json;
using Android.Support.V7.App;
using BRADEBEX.Droid.Helpers;

namespace BRADEBEX.Droid.Activities
{
    /// <summary>
    /// Locked to portrait. Implements IDialogInterfaceOnCancelListener so that cancelling
    /// ProgressDialogG during submission reaches OnCancel and stops the submit thread.
    /// </summary>
    [Activity(Label = "@string/Activity_RequestVec", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RequestVecInfo : BaseActivity, IDialogInterfaceOnCancelListener
    {
        /// <summary>
        /// Set once the last-minute warning has been posted, so later ticks under 60 seconds do not
        /// open it again. It is cleared only by the warning's close button.
        /// </summary>
        bool showAsking = false;
        FloatingActionButton fabNext;
        cTxReservationInput ReserveInfo;
        /// <summary>
        /// Shared progress dialog. It is built in OnCreate before FragmentInitialize because
        /// several fragment constructors receive it. It is not cancelable, so background fetches
        /// cannot be dismissed by the user.
        /// </summary>
        ProgressDialog _progressDialog;
        /// <summary>
        /// One-based step index, 1 to 7. These are the keys of both pageTitle and fragments. Always
        /// assign through mCurrentFragment so that the title and buttons follow.
        /// </summary>
        int _mCurrentFragment;
        /// <summary>
        /// Backing store for fragments. It stays null until the first read and is then filled once
        /// from the fragment fields.
        /// </summary>
        Dictionary<int, Android.Support.V4.App.Fragment> _fragment;
        VehicleInfoFrag fragVecInfo;
        InspectionSelectionFrag fragInspectionSelection;
        BranchSelectionFrag fragBranchSelection;
        RepresentativeInfoFrag fragRepresentative;
        ConfirmationFrag fragConfirmation;
        DateSelectionFrag fragDateSelection;
        TimeSelectionFrag fragTimeSelection;
        Stack<Android.Support.V4.App.Fragment> mStackFragments;
        /// <summary>
        /// Web client created once in OnCreate with the access token current at that moment. It is
        /// shared by the branch, inspection-type and submission calls.
        /// </summary>
        LocalWeb wb;
        /// <summary>
        /// Transaction header passed in by the caller as JSON. A TxId of 0 makes InsertReservation
        /// create a new transaction; any other value adds this vehicle to that transaction. Its
        /// amounts are added to the new totals.
        /// </summary>
        cTransactionHeaderInformation txInformation;

        //timer
        System.Timers.Timer timer;
        /// <summary>
        /// Each read builds a new dialog, so every Show call opens a fresh instance. Closing it
        /// only dismisses it.
        /// </summary>
        public AppCompatDialog TimeOutAlert
        {
            get
            {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.Label_Title_Timeout)
                    .SetMessage(Resource.String.Message_Timeout_Alert)
                    .SetNegativeButton(Resource.String.btnAlert__close, delegate{});
                AppCompatDialog diag = builder.Create();
                return diag;
            }
        }

        /// <summary>
        /// Also built fresh on each read. Its button is the only code path that pushes the session
        /// deadline forward.
        /// </summary>
        public AppCompatDialog BeforeTimeoutAlert
        {
            get
            {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.Label_Title_Timeout)
                    .SetMessage(Resource.String.Message_BeforeTimeout_Alert)
                    .SetPositiveButton(Resource.String.btnAlert__close, delegate {
                        // Closing the warning restarts the full countdown from now and clears
                        // showAsking. The warning can therefore appear again in the last minute of
                        // the new period.
                        TimeToStop = DateTime.Now.AddMinutes(TimeOut);
                        showAsking = false;
                    });
                AppCompatDialog diag = builder.Create();
                return diag;
            }
        }

        int Countsecond;
        TextView CountDownTime,CountDownTitle;
        /// <summary>
        /// Session length in minutes, read from Settings.MobileTimeout in OnCreate. It is used both
        /// for the initial deadline and when the warning extends it.
        /// </summary>
        int TimeOut;
        /// <summary>
        /// Absolute deadline that Timer_Elapsed compares against DateTime.Now on every tick.
        /// </summary>
        DateTime TimeToStop;

        /// <summary>
        /// Set by FabDone_Click and read by OnCancel and by InsertReservation's catch block, so it
        /// must hold the running submit thread.
        /// </summary>
        System.Threading.Thread SubmitVechileThreat;
        protected override int LayoutResource
        {
            get
            {
                return Resource.Layout.RequestVecInformation;
            }
        }
        /// <summary>
        /// Returns Toolbar_NavigationClick as this activity's toolbar navigation handler.
        /// </summary>
        protected override EventHandler<Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs> ToolBarAction
        {
            get
            {
                return Toolbar_NavigationClick;
            }
        }
        /// <summary>
        /// Extra processing fee added in getTxreservation. Up to a fixed cutoff it is zero; after
        /// that it is Settings.ProcessingFee converted to decimal.
        /// </summary>
        decimal ProcessingFees {
            get {
                if (DateTime.Now <= new DateTime(2017, 8, 1)) return 0.0M;
                else return (decimal)Helpers.Settings.ProcessingFee;
            }
        }

        /// <summary>
        /// The setter stores the index first and then refreshes the UI on the UI thread, so the
        /// title and step text are read from the new value.
        /// </summary>
        int mCurrentFragment
        {
            get { return _mCurrentFragment; }
            set
            {
                try
                {
                    _mCurrentFragment = value;

                    // On the UI thread the lambda runs at once; from a pool thread it is queued.
                    // Either way it reads _mCurrentFragment when it runs, which must be a key in
                    // pageTitle (1 to 7).
                    RunOnUiThread(() =>
                    {
                        Window.SetSoftInputMode(SoftInput.StateHidden);
                        SetTitle(pageTitle[_mCurrentFragment]);
                        StepViewInitialize();
                        // The Next button is hidden on step 7, because confirmation uses its own
                        // done handler (FabDone_Click) instead of FabNext_Click.
                        if (_mCurrentFragment >= fragments.Count)
                        {
                            fabNext.Hide();
                        }
                        else
                        {
                            fabNext.Show();
                        }
                    });
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() => Toast.MakeText(this, ex.Message, ToastLength.Long).Show());
                }
            }
        }

        /// <summary>
        /// Builds a new map on each read from step index to title string. Its Count of 7 is also
        /// the total shown in the step counter.
        /// </summary>
        Dictionary<int, int> pageTitle
        {
            get
            {
                Dictionary<int, int> _PageTitle = new Dictionary<int, int>();
                _PageTitle.Add(1, Resource.String.RequestInfo_Vehicle);
                _PageTitle.Add(2, Resource.String.RequestInfo_Inspection);
                _PageTitle.Add(3, Resource.String.RequestInfo_Branch);
                _PageTitle.Add(4, Resource.String.RequestInfo_Date);
                _PageTitle.Add(5, Resource.String.RequestInfo_Time);
                _PageTitle.Add(6, Resource.String.RequestInfo_Representation);
                _PageTitle.Add(7, Resource.String.RequestInfo_Confirmation);
                return _PageTitle;
            }
        }

        /// <summary>
        /// Must first be read after FragmentInitialize has run. Otherwise the cached dictionary
        /// would hold null entries for good, because it is never rebuilt.
        /// </summary>
        Dictionary<int, Android.Support.V4.App.Fragment> fragments
        {
            get
            {
                if (_fragment == null)
                {
                    _fragment = new Dictionary<int, Android.Support.V4.App.Fragment>();
                    _fragment.Add(1, fragVecInfo);
                    _fragment.Add(2, fragInspectionSelection);
                    _fragment.Add(3, fragBranchSelection);
                    _fragment.Add(4, fragDateSelection);
                    _fragment.Add(5, fragTimeSelection);
                    _fragment.Add(6, fragRepresentative);
                    _fragment.Add(7, fragConfirmation);

                }
                return _fragment;
            }
        }

        /// <summary>
        /// Order matters here. fabNext and _progressDialog must exist before FragmentInitialize
        /// passes them to fragment constructors, and the fragments must exist before
        /// mCurrentFragment is set, because that setter reads fragments.Count.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The minutes are cast to int, so a fractional setting is truncated.
            TimeOut = (int)Helpers.Settings.MobileTimeout;

            //Initialize
            ReserveInfo = new cTxReservationInput();
            mStackFragments = new Stack<Android.Support.V4.App.Fragment>();
            // Looked up before FragmentInitialize, since DateSelectionFrag receives this button in
            // its constructor.
            fabNext = FindViewById<FloatingActionButton>(Resource.Id.fabNext);
            wb = new LocalWeb(GlobalVariable.Token.AccessToken);

            //Assign Value
            txInformation = JsonConvert.DeserializeObject<cTransactionHeaderInformation>(Intent.GetStringExtra("txInformation"));
            // The dialog is indeterminate and cannot be cancelled, and it is shared by all the
            // step fetches.
            _progressDialog = new ProgressDialog(this) { Indeterminate = true };
            _progressDialog.SetMessage(Resources.GetString(Resource.String.ProgressDialog_Loading));
            _progressDialog.SetCancelable(false);
            //set fragment
            FragmentInitialize();

            //Activity First Action
            mCurrentFragment = 1;

            //set event
            fabNext.Click += FabNext_Click;

            Countsecond = TimeOut * 60;

            // All seven fragments are added to the same frame at once, and every one but step 1 is
            // hidden. Later steps are then reached by hide/show, and their views already exist
            // when setFragment calls View.BringToFront.
            Android.Support.V4.App.FragmentTransaction transaction = this.SupportFragmentManager.BeginTransaction();
            transaction.Add(Resource.Id.Main_Frame, fragments[7]);
            transaction.Hide(fragments[7]);
            transaction.Add(Resource.Id.Main_Frame, fragments[6]);
            transaction.Hide(fragments[6]);
            transaction.Add(Resource.Id.Main_Frame, fragments[5]);
            transaction.Hide(fragments[5]);
            transaction.Add(Resource.Id.Main_Frame, fragments[4]);
            transaction.Hide(fragments[4]);
            transaction.Add(Resource.Id.Main_Frame, fragments[3]);
            transaction.Hide(fragments[3]);
            transaction.Add(Resource.Id.Main_Frame, fragments[2]);
            transaction.Hide(fragments[2]);
            // Step 1 is added last and left visible. Because this transaction is not put on the
            // back stack, BackStackEntryCount is 0 on step 1, and back then leaves the activity.
            transaction.Add(Resource.Id.Main_Frame, fragments[1]);
            transaction.Commit();
            // The deadline is set just before the timer starts. Example: with TimeOut 10, the
            // first tick shows about 09:59.
            TimeToStop = DateTime.Now.AddMinutes(TimeOut);

            CountDownTime = toolbar.FindViewById<TextView>(Resource.Id.txtCountdown);
            CountDownTime.Visibility = ViewStates.Visible;
            CountDownTitle = toolbar.FindViewById<TextView>(Resource.Id.txtcountdowntitle);
            CountDownTitle.Visibility = ViewStates.Visible;
            //start timer
            timer = new System.Timers.Timer(1000);
            // System.Timers.Timer raises Elapsed on a pool thread every 1000 ms, so each UI change
            // in the handler goes through RunOnUiThread.
            timer.Elapsed += Timer_Elapsed;
            timer.Start();


            // Registers this activity as the cancel listener for ProgressDialogG, which
            // InsertReservation makes cancelable while a submission runs.
            ProgressDialogG.SetOnCancelListener(this);
        }

        /// <summary>
        /// Works out the remaining seconds from the deadline rather than counting ticks, so late or
        /// skipped ticks do not drift. It then applies the timeout, the warning and the label
        /// update in that order.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The cast truncates toward zero. Example: 59.8 seconds left gives 59, and 0.4 gives
            // 0, which already counts as timed out.
            var secondsLeft = (int)TimeToStop.Subtract(DateTime.Now).TotalSeconds;

            // At the deadline the timeout dialog is queued, the timer is stopped, and the caller
            // receives Result.Canceled. On this final tick the warning check and the label update
            // below still run.
            if (secondsLeft <= 0)
            {
                RunOnUiThread(() => {
                    TimeOutAlert.Show();

                });
                // Stopping here keeps the remaining queued ticks from finishing the activity
                // again. Finish also closes the timer.
                timer.Stop();

                Intent resultIntent = new Intent(this, typeof(ReserveAction));
                // The intent carries no extras, so the caller gets only the Canceled code.
                SetResult(Result.Canceled, resultIntent);

                Finish();
            }

            //Display Warning
            if (secondsLeft < 60)
            {
                // Opens the warning only on the first tick under 60 seconds. Example: with 59, 58,
                // 57 left, only the 59 tick shows it, because showAsking is set to true right
                // after.
                if(showAsking == false) RunOnUiThread(() => {
                    BeforeTimeoutAlert.Show();

                });
                showAsking = true;
            }
            // Each tick posts a label update to the UI thread. A negative secondsLeft on the final
            // tick is still passed to toTimerString.
            RunOnUiThread(() => CountDownTime.Text = toTimerString(secondsLeft));
        }

        /// <summary>
        /// Formats only the minutes and seconds fields of the TimeSpan. Example: 125 gives "02:05";
        /// 3725 also gives "02:05", because the hour is not shown.
        /// </summary>
        private string toTimerString(int seconds)
        {
            return TimeSpan.FromSeconds(seconds).ToString(@"mm\:ss");
        }

        /// <summary>
        /// Refreshes the step counter text from stepviewFormat with the current index and the total
        /// from pageTitle, for example 3 and 7, and plays the slide animation each time the step
        /// changes.
        /// </summary>
        void StepViewInitialize()
        {
            Animation anim = AnimationUtils.LoadAnimation(this, Resource.Animation.slide_in_out_right_slowly);
            // Reads mCurrentFragment, which the setter has already updated when it calls this
            // method.
            FindViewById<TextView>(Resource.Id.txtStepView).Text = Resources.GetString(Resource.String.stepviewFormat, mCurrentFragment, pageTitle.Count);
            FindViewById<TextView>(Resource.Id.txtStepView).StartAnimation(anim);
        }

        /// <summary>
        /// Creates every step fragment and hands each one the activity pieces it calls back into.
        /// These include the shared progress dialog, the Next button, the time-slot and branch
        /// callbacks, and the submit handler for confirmation.
        /// </summary>
        void FragmentInitialize()
        {
            fragBranchSelection                 = new BranchSelectionFrag(_progressDialog, this);
            fragInspectionSelection             = new InspectionSelectionFrag();
            fragVecInfo                         = new VehicleInfoFrag(this, _progressDialog);
            fragRepresentative                  = new RepresentativeInfoFrag();
            fragDateSelection                   = new DateSelectionFrag(fabNext, this, _progressDialog);
            // TimeSelectionFrag receives ChangeTimeSlotAction, to reload slots for another date,
            // and ChangeBranchAction, to go back two steps to branch selection.
            fragTimeSelection                   = new TimeSelectionFrag(this, ChangeTimeSlotAction, ChangeBranchAction);
            fragConfirmation                    = new ConfirmationFrag(this, FabDone_Click);
        }

        /// <summary>
        /// Toolbar back mirrors OnBackPressed, but it also forces the soft keyboard hidden. Popping
        /// the back stack undoes the hide/show of the last setFragment, and the index is lowered to
        /// match. On step 1 the stack is empty and the activity finishes.
        /// </summary>
        void Toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            if (this.SupportFragmentManager.BackStackEntryCount > 0)
            {
                Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                this.SupportFragmentManager.PopBackStack();
                mCurrentFragment--;
            }
            else
            {
                Finish();
            }
        }

        /// <summary>
        /// Handles Next for steps 1 to 6. Steps 1 and 2 return after queuing their fetch, because
        /// that fetch advances the page itself only on success. Steps 3 to 6 break out, and the
        /// shared setFragment at the end moves on at once.
        /// </summary>
        void FabNext_Click(object sender, EventArgs e)
        {
            try
            {
                // On step 7 there is no next page, so fragments[8] is never looked up.
                if (mCurrentFragment >= fragments.Count) return;

                switch (mCurrentFragment)
                {
                    case 1:
                        //validattion
                        if (!fragVecInfo.validation()) return;

                        // The server lookup blocks, so it runs on a pool thread. The page is not
                        // advanced here: GetInspecctionType does that only when inspection types
                        // come back.
                        ThreadPool.QueueUserWorkItem((object o) =>
                        {
                            GetInspecctionType();
                        });
                        return;
                    case 2:
                        //validation
                        if (!fragInspectionSelection.validation()) return;

                        ThreadPool.QueueUserWorkItem((object o) => GetBranchForInspection());
                        return;
                    case 3:
                        // Only the first selected inspection type is sent for date selection.
                        // fragBranchSelection.Branch must be set, or building this object throws,
                        // and the catch below shows a toast instead of advancing.
                        cReservationDateInput input = new cReservationDateInput
                        {
                            VehicleTypeId = fragVecInfo.VehicleType.ListId,
                            BodyTypeId = fragVecInfo.BodyType.ListId,
                            BranchId = fragBranchSelection.Branch.BranchId,
                            InspectionTypeId = fragInspectionSelection.SelectedInspectionType[0].InspectionTypeId,
                            UsageClassId = fragVecInfo.Usage.ListId,
                            VehicleCategoryId = fragVecInfo.Category.ListId
                        };
                        
                        // Queued without waiting, so the page moves to the date step while the
                        // date fragment loads its details in the background.
                        ThreadPool.QueueUserWorkItem((object o) => fragDateSelection.setVechicleDetail(input, fragInspectionSelection.SelectedInspectionType, fragBranchSelection.StateName));
                        break;
                    case 4:
                        // Starts the slot fetch for the chosen date and moves to the time step at
                        // once. GetTimeSlot fills the list when the result arrives.
                        ThreadPool.QueueUserWorkItem((object o) => GetTimeSlot(fragDateSelection.selectedDate));
                        break;
                    case 5:
                        //validation
                        if (!fragTimeSelection.Validation()) return;
                        // Copies the owner details into the representative step before it is
                        // shown, so that step can fill them in when the owner attends.
                        RunOnUiThread(() => fragRepresentative.SetOwnerInformation(fragVecInfo.OwnerName, fragVecInfo.OwnerIC, fragVecInfo.OwnerPhone));
                        break;
                    case 6:
                        if (!fragRepresentative.validation()) return;
                        // Builds the summary rows for confirmation from the current state of every
                        // fragment.
                        RunOnUiThread(() => fragConfirmation.setDetail(toDisplayList(), fragVecInfo.DiscExpiryDate));
                        break;
                    default:
                        break;
                }

                // PagesNumber 0 means a normal step forward: the move is put on the back stack and
                // the index goes up by one.
                setFragment(fragments[mCurrentFragment + 1], 0);
            }
            catch (Exception ex)
            {
                RunOnUiThread(() => Toast.MakeText(this, ex.Message, ToastLength.Long).Show());
            }
        }

        /// <summary>
        /// Runs on a pool thread. It fetches branches for the chosen vehicle and inspections,
        /// stores them in GlobalVariable.lBranch, trims that list by the rules below, then moves to
        /// the branch step and fills its list.
        /// </summary>
        void GetBranchForInspection()
        {
            RunOnUiThread(() => _progressDialog.Show());

            cGetBranchInput input = new cGetBranchInput
            {
                VehicleTypeId = fragVecInfo.VehicleType.ListId,
                BodyTypeId = fragVecInfo.BodyType.ListId,
                UsageClassId = fragVecInfo.Usage.ListId,
                VehicleCategoryId = fragVecInfo.Category.ListId,
                InspectionTypeId = fragInspectionSelection.getInspectionList
            };

            // FetchBranch returns a Task, and reading Result below blocks this pool thread until
            // it finishes.
            Task<List<cBranchByRegion>> task = wb.FetchBranch(input);

            // A task that has already faulted goes to the timeout message. A null result gets its
            // own error toast plus the timeout message.
            if (task.Exception == null)
            {
                if (task.Result == null)
                {
                    RunOnUiThread(() => Toast.MakeText(this, Resource.String.RequestInfo_Error_GetBranch, ToastLength.Long).Show());
                    RunOnUiThread(() => DisplayTimeoutMessage());
                    RunOnUiThread(() => _progressDialog.Hide());
                }
                else
                {
                    // The raw result is stored globally first, and the removals below change that
                    // stored list in place.
                    GlobalVariable.lBranch = task.Result;
                    // First throws when no region has StateId 3044, so the fetched data must
                    // contain that region. Branch 6 in that region is then kept only when
                    // IsBantinAllow returns true.
                    bool hasBranch = GlobalVariable.lBranch.First(x => x.StateId == 3044).Branches.Any(x => x.BranchId == 6);
                    if (hasBranch)
                    {
                        if (!IsBantinAllow())
                        {
                            // Find returns null when the branch is missing, and List.Remove(null)
                            // then just returns false, so a missing branch does not throw.
                            GlobalVariable.lBranch.First(x => x.StateId == 3044).Branches.Remove(GlobalVariable.lBranch.First(x => x.StateId == 3044).Branches.Find(x => x.BranchId == 6));
                        }
                    }

                    // Within the same region, branch 1 is removed when the vehicle type is "LV",
                    // and branch 4 is removed for any other type.
                    if (fragVecInfo.VehicleType.ListValue == "LV")
                    { 
                        GlobalVariable.lBranch.First(x => x.StateId == 3044).Branches.Remove(GlobalVariable.lBranch.First(x => x.StateId == 3044).Branches.Find(x => x.BranchId == 1));
                    }
                    else
                    {
                        GlobalVariable.lBranch.First(x => x.StateId == 3044).Branches.Remove(GlobalVariable.lBranch.First(x => x.StateId == 3044).Branches.Find(x => x.BranchId == 4));
                    }



                    //UPDATE : Temporarily remove another branch on inspection N3102 to on Mobile Branch List only on N3102
                    if (fragInspectionSelection.InspectionLane.InspectionTypeCode == 9995)
                    {
                        // For inspection code 9995 the branch list is narrowed to a fixed set of
                        // branch ids. Regions with none of those branches are dropped entirely.
                        List<cBranchByRegion> tmpLB = new List<cBranchByRegion>();

                        // The ids come from GlobalVariable.llBrunch by list value. Each of the
                        // five values must be present there, because ListId is read straight from
                        // the Find result.
                        List<int> BranchN3102 = new List<int>();
                        BranchN3102.Add(GlobalVariable.llBrunch.Find(x => x.ListValue == "2401").ListId); //PONGSIL
                        BranchN3102.Add(GlobalVariable.llBrunch.Find(x => x.ListValue == "1901").ListId); //PENANG
                        BranchN3102.Add(GlobalVariable.llBrunch.Find(x => x.ListValue == "1401").ListId); //KLSENTRAL
                        BranchN3102.Add(GlobalVariable.llBrunch.Find(x => x.ListValue == "2201").ListId); //SUBANG2
                        BranchN3102.Add(GlobalVariable.llBrunch.Find(x => x.ListValue == "2001").ListId); //JOHOR2

                        // Example: if region A has branches {x, y} and only x is in the set, and
                        // region B has none, the result is region A with [x] only.
                        foreach (cBranchByRegion bn in GlobalVariable.lBranch)
                        {
                            bool isExist = false;
                            List<cBranch> lb = new List<cBranch>();

                            foreach (cBranch b in bn.Branches)
                            {
                                if (BranchN3102.Any(x => x == b.BranchId))
                                {
                                    isExist = true;
                                    lb.Add(b);
                                }
                            }

                            if(isExist)
                            {
                                // The region object itself is changed, so its Branches list is
                                // replaced in GlobalVariable.lBranch before that list is itself
                                // swapped out.
                                bn.Branches = lb;
                                tmpLB.Add(bn);
                            }
                        }

                        // Replaces the global list with only the regions that kept at least one
                        // branch.
                        GlobalVariable.lBranch = tmpLB;
                    }


                    // These three posts run on the UI thread in order. The page moves to step 3
                    // first, then the branch list is filled from GlobalVariable.lBranch, then the
                    // dialog is hidden.
                    RunOnUiThread(() => setFragment(fragments[mCurrentFragment + 1], 0));
                    RunOnUiThread(() => fragBranchSelection.setBranchList());
                    RunOnUiThread(() => _progressDialog.Hide());
                }
            }
            else
            {
                // When the fetch faulted, the user stays on step 2 with the timeout message.
                RunOnUiThread(() => DisplayTimeoutMessage());
                RunOnUiThread(() => _progressDialog.Hide());
            }
        }

        /// <summary>
        /// Runs on a pool thread from step 1. It asks the server which inspection types the vehicle
        /// may book and, on success, moves to step 2 and fills its list. The bool result reports
        /// that success.
        /// </summary>
        bool GetInspecctionType()
        {
            RunOnUiThread(() =>
            {
                _progressDialog.SetCancelable(false);
                _progressDialog.Show();
            });

            // When the chosen category is the "P" entry of lCategory, this booking counts as one
            // more pending private vehicle. Example: CurrentPrivateVec 2 sends 3; any other
            // category sends 2.
            int PendReserve = fragVecInfo.Category.ListId == GlobalVariable.lCategory.Find(x => x.ListValue == "P").ListId ? GlobalVariable.CurrentPrivateVec + 1 : GlobalVariable.CurrentPrivateVec;
            cInspectionTypeInput input = new cInspectionTypeInput
            {
                UserId = GlobalVariable.UserID,
                PendingVehicleCount = PendReserve,
                VehicleTypeId = fragVecInfo.VehicleType.ListId,
                BodyTypeId = fragVecInfo.BodyType.ListId,
                UsageClassId = fragVecInfo.Usage.ListId,
                VehicleCategoryId = fragVecInfo.Category.ListId,
                RegistrationNo = fragVecInfo.VecRegisterNo,
                ChassisNo = fragVecInfo.ChassisNo
            };

            // FetchInspectionType returns a Task. The code below reads it only if it has already
            // completed when IsCompleted is checked.
            Task<cInspectionResult> task = wb.FetchInspectionType(input);

            // If the task has not completed at this point, the dialog is hidden and false is
            // returned with no message.
            if (task.IsCompleted)
            {

                cInspectionResult inspectionList = new cInspectionResult();

                // A fault thrown by Result is swallowed. The freshly built cInspectionResult is
                // then kept and goes through the same checks below.
                try
                {
                    inspectionList = task.Result;
                }
                catch (Exception)
                {

                }

                // The checks run in a fixed order: a null list gives a generic error, an empty
                // list gives "no active inspection", and a failed IsSuccess shows the server's
                // ErrMessage. Each of these keeps the user on step 1.
                if (inspectionList.InspectionTypes == null)
                {
                    RunOnUiThread(() => _progressDialog.Hide());
                    RunOnUiThread(() => Toast.MakeText(this, Resource.String.RequestInfo_InspectionError, ToastLength.Long).Show());
                    return false;
                }
                else if (inspectionList.InspectionTypes.Count == 0)
                {
                    RunOnUiThread(() => _progressDialog.Hide());
                    RunOnUiThread(() => Toast.MakeText(this, Resource.String.RequestInfo_NoActiveInspection, ToastLength.Long).Show());
                    return false;
                }
                else if (!inspectionList.IsSuccess)
                {
                    RunOnUiThread(() => _progressDialog.Hide());
                    RunOnUiThread(() => Toast.MakeText(this, inspectionList.ErrMessage, ToastLength.Long).Show());
                    return false;
                }
                else
                {
                    // On success the page moves first, then the list is filled. WithRegistrationNo
                    // is passed so the list can depend on whether a plate number was entered.
                    RunOnUiThread(() => setFragment(fragments[mCurrentFragment + 1], 0));
                    RunOnUiThread(() => fragInspectionSelection.SetInspectionList(inspectionList.InspectionTypes, fragVecInfo.WithRegistrationNo));
                    RunOnUiThread(() => _progressDialog.Hide());
                    return true;
                }
            }
            else
            {
                RunOnUiThread(() => _progressDialog.Hide());
                return false;
            }
        }

        /// <summary>
        /// Given to ConfirmationFrag as its done handler. Submission runs on a dedicated Thread
        /// kept in SubmitVechileThreat, so OnCancel can stop it when ProgressDialogG is cancelled.
        /// </summary>
        void FabDone_Click(object sender, EventArgs e)
        {
            SubmitVechileThreat = new System.Threading.Thread(new System.Threading.ThreadStart(InsertReservation));
            SubmitVechileThreat.Start();
        }

        void InitialInspectionType()
        {
            RunOnUiThread(() => _progressDialog.Show());
            cInspectionTypeInput input = new cInspectionTypeInput
            {
                VehicleTypeId = fragVecInfo.VehicleType.ListId,
                BodyTypeId = fragVecInfo.BodyType.ListId,
                UsageClassId = fragVecInfo.Usage.ListId,
                VehicleCategoryId = fragVecInfo.Category.ListId,
                RegistrationNo = fragVecInfo.VecRegisterNo,
                ChassisNo = fragVecInfo.ChassisNo,
            };
            cInspectionResult InspectionList = wb.FetchInspectionType(input).Result;
            fragInspectionSelection.SetInspectionList(InspectionList.InspectionTypes, fragVecInfo.WithRegistrationNo);
            RunOnUiThread(() => _progressDialog.Hide());
        }

        /// <summary>
        /// Callback from TimeSelectionFrag when the user picks another date. It reloads slots on a
        /// pool thread without changing the page.
        /// </summary>
        public void ChangeTimeSlotAction(object e, DateTime selectedDate)
        {
            ThreadPool.QueueUserWorkItem((object o) => GetTimeSlot(selectedDate));
        }

        /// <summary>
        /// Callback from TimeSelectionFrag. Two back presses pop two back-stack entries. Example:
        /// from step 5 this returns to step 3, branch selection.
        /// </summary>
        public void ChangeBranchAction(object o, System.EventArgs e)
        {
            OnBackPressed();
            OnBackPressed();
        }

        /// <summary>
        /// Fetches the reservation slots for one date and gives them to the time fragment. Errors
        /// become toasts. It also warns when the disc expiry date falls before the chosen date.
        /// </summary>
        public void GetTimeSlot(DateTime selectedDate)
        {
            try
            {
                RunOnUiThread(() => _progressDialog.Show());

                // The inspection type here comes from InspectionLane, while the date step used
                // SelectedInspectionType[0]. The date is sent as text, for example "yyyy-MM-dd".
                cReservationSlotInput input = new cReservationSlotInput
                {
                    VehicleTypeId = fragVecInfo.VehicleType.ListId,
                    BodyTypeId = fragVecInfo.BodyType.ListId,
                    UsageClassId = fragVecInfo.Usage.ListId,
                    VehicleCategoryId = fragVecInfo.Category.ListId,
                    InspectionTypeId = fragInspectionSelection.InspectionLane.InspectionTypeId,
                    BranchId = fragBranchSelection.Branch.BranchId,
                    ReservationDate = selectedDate.ToString("yyyy-MM-dd")
                };

                // A new client is made with the token as it is now, and this local wb hides the
                // field of the same name.
                LocalWeb wb = new LocalWeb(GlobalVariable.Token.AccessToken);
                Task<List<cReservationSlot>> task = wb.FetchReservationSlot(input);
                // The dialog is hidden as soon as the task is obtained. Reading Result below may
                // still block until the fetch finishes.
                RunOnUiThread(() => _progressDialog.Hide());
                List<cReservationSlot> ReservationSlot;

                // When the task faulted, this toast is shown, and reading Result next throws
                // again, so the catch block also shows the exception message.
                if (task.Exception != null)
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, Resource.String.RequestVecInfo_ResrvationError, ToastLength.Long).Show();
                    });
                }

                // A null result is turned into an empty list, so the adapter is still reset for
                // the new date instead of keeping old slots.
                if (task.Result == null)
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, Resource.String.RequestVecInfo_ResrvationError, ToastLength.Long).Show();
                    });
                    ReservationSlot = new List<cReservationSlot>();
                }
                else
                {
                    ReservationSlot = task.Result;
                }

                // Branch.ToString() supplies the branch text shown with the slots.
                RunOnUiThread(() => fragTimeSelection.setAdapter(ReservationSlot, selectedDate, fragBranchSelection.Branch.ToString()));
                
                if (fragVecInfo.DiscExpiryDate != null)
                {
                    // Example: a disc expiry one day before selectedDate shows DiskExpDialog. An
                    // expiry on or after that date shows nothing.
                    if (fragVecInfo.DiscExpiryDate < selectedDate)
                    {
                        RunOnUiThread(() => DiskExpDialog.Show());
                    }
                }
            }
            catch(Exception ex)
            {
                RunOnUiThread(() => Toast.MakeText(this, ex.Message, ToastLength.Long).Show());
            }
            finally
            {
                // Runs on every path, so the dialog is hidden even when an exception was caught
                // above.
                RunOnUiThread(() => _progressDialog.Hide());
            }
        }

        /// <summary>
        /// Built fresh on each read. The message is formatted with GlobalVariable.Careline.
        /// </summary>
        public AppCompatDialog DiskExpDialog
        {
            get
            {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);
                builder.SetTitle("Note")
                    .SetMessage(GetString(Resource.String.RequestInfo_PhoneCarelineDisk, GlobalVariable.Careline))
                    .SetNegativeButton(Resource.String.btnAlert__close,
                    delegate
                    {
                    });
                AppCompatDialog diag = builder.Create();
                return diag;
            }
        }

        /// <summary>
        /// Builds the full reservation request from every step's fragment. Any fragment selection
        /// left unset throws, which InsertReservation catches and reports as an insertion error.
        /// </summary>
        public cTxReservationInput getTxreservation()
        {
            // The inspection list depends on the chosen slot time and branch. The same call is
            // used for the confirmation rows, so the prices shown there match what is submitted.
            List<cInspection> lInspection = fragInspectionSelection.GetPromotionInspection(fragTimeSelection.SelectedTimeSlot.ReservationSlot, fragBranchSelection.Branch.BranchId);

            // When the no-plate checkbox is ticked, RegistrationNo is sent as null. The slot is
            // sent as "yyyy-MM-dd HH:mm:ss".
            return new cTxReservationInput
            {
                TxId = txInformation.TxId,
                TxType = 'B',
                UserId = GlobalVariable.UserID,
                SessionId = GlobalVariable.SessionId,
                TxReservationDetail = new Api_TxReservationDetail
                {
                    RegistrationNo = fragVecInfo.cbxNoCarPlateNum.Checked ? null : fragVecInfo.VecRegisterNo,
                    ChassisNo = fragVecInfo.ChassisNo,
                    EngineNo = fragVecInfo.EngineNo,
                    MakerId = fragVecInfo.Maker.ListId,
                    Model = fragVecInfo.ModelName,
                    EngineCapacity = fragVecInfo.EngineCapicity,
                    FuelTypeId = fragVecInfo.FuelType.ListId,
                    YearMade = fragVecInfo.YearMenufacture.ListId,
                    VehicleCategoryId = fragVecInfo.Category.ListId,
                    VehicleTypeId = fragVecInfo.VehicleType.ListId,
                    BodyTypeId = fragVecInfo.BodyType.ListId,
                    UsageClassId = fragVecInfo.Usage.ListId,
                    SeatNo = Int16.Parse(fragVecInfo.NumberOfSeat),
                    OwnerICNo = fragVecInfo.OwnerIC,
                    OwnerContactNo = fragVecInfo.OwnerPhone,
                    OwnerName = fragVecInfo.OwnerName,
                    OwnerAddress1 = fragVecInfo.Address1,
                    OwnerAddress2 = fragVecInfo.Address2,
                    OwnerPostcode = fragVecInfo.PostCode,
                    OwnerCity = fragVecInfo.City,
                    OwnerStateId = fragVecInfo.State.ListId,
                    IsOwner = fragRepresentative.isOwner,
                    AttendeeContactNo = fragRepresentative.RepresentativePhone,
                    AttendeeICNo = fragRepresentative.RepresentativeIC,
                    AttendeeName = fragRepresentative.RepresentativeName,
                    BranchId = fragBranchSelection.Branch.BranchId,
                    ReservationSlot = fragTimeSelection.SelectedTimeSlot.ReservationSlot.ToString("yyyy-MM-dd HH:mm:ss"),
                    SequenceNo = fragTimeSelection.SelectedTimeSlot.SequenceNo,
                    LaneCategoryId = fragTimeSelection.SelectedTimeSlot.LaneCategoryId,
                    DiscExpiryDate = IsNullOrMinDate(fragVecInfo.DiscExpiryDate) ? fragVecInfo.DiscExpiryDate.Value.ToString("yyyy-MM-dd") : null,
                    ReservationInspections = lInspection,
                    ReservationInspectionReasons = fragInspectionSelection.Reason
                },
                InspectionAmount = lInspection.Sum(x => x.InspectionPrice) + txInformation.InspectionAmount,
                ProcessingFee = txInformation.ProcessingFee + ProcessingFees,
                GstPercent = Helpers.Settings.GSTRate,
                ClientAgent = Build.VERSION.Sdk + "|" + VersionCode.ToString(), //get build version
                ClientHostAddress = "",
                ClientHostName = Build.Model,
                PremierAmount = 0.0M,
                PremierQty = 0,
                PremierRate = 0.0M

            };
        }

        /// <summary>
        /// Returns true only when a value is present and it is not DateTime.MinValue.
        /// getTxreservation uses that to send DiscExpiryDate, and otherwise sends null.
        /// </summary>
        bool IsNullOrMinDate(DateTime? datetime)
        {
            if(datetime.HasValue)
                return datetime.Value != DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Reads the installed package's integer version code, which is used in ClientAgent.
        /// </summary>
        public int VersionCode
        {
            get
            {
                PackageManager pacMgr           = PackageManager;
                PackageInfo pacInfo             = pacMgr.GetPackageInfo(PackageName, 0);
                int versionCode                 = pacInfo.VersionCode;
                return versionCode;
            }
        }

        /// <summary>
        /// Body of the submit thread. It creates or extends the transaction on the server. On
        /// success it returns a JSON summary with Result.Ok and finishes; on failure it shows a
        /// toast and stays on confirmation.
        /// </summary>
        void InsertReservation()
        {
            RunOnUiThread(() =>
            {
                // Making ProgressDialogG cancelable is what lets the user stop a submission:
                // cancelling it calls OnCancel.
                ProgressDialogG.SetCancelable(true);
                ProgressDialogG.Show();
            });
            try
            {
                // This runs inside the try, so parse errors, such as a seat count that is not a
                // valid Int16, end in the Error_Insertion toast.
                ReserveInfo = getTxreservation();
                Task<cTxRespond> respond;

                // A TxId of 0 in the incoming header means no transaction exists yet, so a new one
                // is inserted. Otherwise this vehicle is added to the existing transaction.
                if (txInformation.TxId == 0)
                {
                    respond = wb.InsertTeservation(ReserveInfo.toTxReservation_New());
                    // Reading Result blocks until the insert finishes. The server's TxId is copied
                    // back so the returned summary carries it.
                    ReserveInfo.TxId = respond.Result.TxId;
                }
                else
                {
                    // For an existing transaction, ReserveInfo keeps the TxId it was given by
                    // getTxreservation.
                    respond = wb.UpdateTransaction(ReserveInfo.toTxReservation_AddVehicle());
                }

                RunOnUiThread(() => ProgressDialogG.Hide());

                // Result is already complete at this point, because it was read just above on the
                // insert path or is blocked on here for the update path.
                if (respond.Result.IsSuccess)
                {
                    // An update response may carry no reservation number. In that case the
                    // caller's existing number is reused.
                    string resNo = respond.Result.RerservationNo == null ? txInformation.RerservationNo : respond.Result.RerservationNo;
                    cReservationForSum reservation = new cReservationForSum
                    {
                        ReservationNo = resNo,
                        basicdata = ReserveInfo,
                        BranchName = fragBranchSelection.Branch.BranchName,
                        Inspection = fragInspectionSelection.SelectedInspectionType.Select(x => x.InspectionTypeName).ToArray(),
                        reservatioSlot = fragTimeSelection.SelectedTimeSlot.ReservationSlot,
                        BDM = fragVecInfo.VehicleType.ListText,
                        BodyType = fragVecInfo.BodyType.ListText,
                        Category = fragVecInfo.Category.ListText,
                        Usage = fragVecInfo.Usage.ListText,
                        Reason = fragInspectionSelection.SelectedReasonList.Select(x => x.ListText).ToArray(),
                        FuelTypeName = fragVecInfo.FuelType.ListText,
                        MakerName = fragVecInfo.Maker.ListText,
                        OwnerStateName = fragVecInfo.State.ListText
                    };

                    // The summary is passed back as JSON under "reservation". Finish also stops
                    // the countdown timer.
                    Intent resultIntent = new Intent(this, typeof(ReserveAction));
                    resultIntent.PutExtra("reservation", JsonConvert.SerializeObject(reservation));
                    SetResult(Result.Ok, resultIntent);
                    Finish();
                }
                else
                {
                    // The server's error message is shown, and the user stays on confirmation and
                    // can try again.
                    RunOnUiThread(() => Toast.MakeText(this, respond.Result.ErrMessage, ToastLength.Long).Show());
                }
            }
            catch (Exception)
            {
                // When the thread was stopped through OnCancel, no error toast is shown. The
                // finally block still hides the dialog.
                if ((SubmitVechileThreat.ThreadState & System.Threading.ThreadState.AbortRequested) != 0)
                    return;

                RunOnUiThread(() => Toast.MakeText(this, Resource.String.Error_Insertion, ToastLength.Long).Show());
            }
            finally
            {
                // Runs on every path, so ProgressDialogG does not stay open after a failure.
                RunOnUiThread(() => ProgressDialogG.Hide());
            }
        }

        /// <summary>
        /// Moves from the current step to the given fragment. PagesNumber 0 means one step forward,
        /// recorded on the back stack so back can undo it. Any other value jumps straight to that
        /// index without a back-stack entry.
        /// </summary>
        void setFragment(Android.Support.V4.App.Fragment fragment, int PagesNumber)
        {
            try
            {
                // A target that is already visible is ignored, so a repeated tap cannot hide the
                // visible page or move the index twice.
                if (fragment.IsVisible)
                {
                    return;
                }

                Android.Support.V4.App.FragmentTransaction transaction             = this.SupportFragmentManager.BeginTransaction();
                // The enter and exit animations must be set before the hide and show calls,
                // because they apply only to operations added after them.
                transaction.SetCustomAnimations(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);

                //bring new frag to top and follow jump Z-Index
                fragment.View.BringToFront();
                // The current page's view is raised after the target's, so it ends up above the
                // target in z-order.
                fragments[mCurrentFragment].View.BringToFront();

                // Uses the old index, so the hide and the push below must happen before the index
                // changes.
                transaction.Hide(fragments[mCurrentFragment]);
                transaction.Show(fragment);
                // The back stack records this transaction, and PopBackStack later reverses both
                // the hide and the show.
                if (PagesNumber == 0)
                {
                    transaction.AddToBackStack(null);
                }
                // Records the page being left.
                mStackFragments.Push(fragments[mCurrentFragment]);
                transaction.Commit();
                // Example: on step 3, setFragment(fragments[4], 0) hides 3, shows 4, adds one
                // back-stack entry and sets the index to 4, which refreshes the title and the step
                // counter.
                if (PagesNumber == 0)
                    mCurrentFragment++;
                else
                    mCurrentFragment = PagesNumber;
            }
            catch (Exception ex)
            {
                RunOnUiThread(() => Toast.MakeText(this, ex.Message, ToastLength.Long).Show());
            }
        }

        /// <summary>
        /// Builds the confirmation rows in a fixed order: vehicle, address, inspections, reasons,
        /// branch, date and time, representative, then required documents. Section headers are rows
        /// with an empty value and the header flag set.
        /// </summary>
        public List<cListDetail> toDisplayList()
        {
            List<cListDetail> item          = new List<cListDetail>();

            //Vehicle Information
            item.Add(new cListDetail(Resource.String.RequestInfo_Vehicle, "", true));

            // The registration row is left out when the no-plate checkbox is ticked, matching the
            // null RegistrationNo in getTxreservation.
            if (!fragVecInfo.cbxNoCarPlateNum.Checked)
                item.Add(new cListDetail(Resource.String.RequestInfo_RegistrationNo, fragVecInfo.VecRegisterNo));
            item.Add(new cListDetail(Resource.String.RequestInfo_ChassisNo, fragVecInfo.ChassisNo));
            item.Add(new cListDetail(Resource.String.RequestInfo_EngineNo, fragVecInfo.EngineNo));
            item.Add(new cListDetail(Resource.String.RequestInfo_Maker, fragVecInfo.Maker.ListText));
            item.Add(new cListDetail(Resource.String.RequestInfo_ModelNama, fragVecInfo.ModelName));
            item.Add(new cListDetail(Resource.String.RequestInfo_EngineCapicity, fragVecInfo.EngineCapicity.ToString()));
            item.Add(new cListDetail(Resource.String.RequestInfo_FuelType, fragVecInfo.FuelType.ListText));
            item.Add(new cListDetail(Resource.String.RequestInfo_Category, fragVecInfo.Category.ListText));
            item.Add(new cListDetail(Resource.String.RequestInfo_BDM, fragVecInfo.VehicleType.ListText));
            item.Add(new cListDetail(Resource.String.RequestInfo_Usage, fragVecInfo.Usage.ListText));
            item.Add(new cListDetail(Resource.String.RequestInfo_Body, fragVecInfo.BodyType.ListText));

            // The disc expiry row appears only when a date exists, shown as day-month-two-digit
            // year.
            if(fragVecInfo.DiscExpiryDate != null)
                item.Add(new cListDetail(Resource.String.RequestInfo_DiskExpiryDate, fragVecInfo.DiscExpiryDate.Value.ToString("dd-MM-yy")));
            
            item.Add(new cListDetail(Resource.String.RequestInfo_YearMade, fragVecInfo.YearMenufacture.ToString()));
            item.Add(new cListDetail(Resource.String.RequestInfo_OwnerName, fragVecInfo.OwnerName));
            // Only an exact empty string becomes "NA" here. The representative rows below use
            // IsNullOrEmpty, so they also cover null.
            item.Add(new cListDetail(Resource.String.RequestInfo_Owner_IC, fragVecInfo.OwnerIC == string.Empty ? "NA" : fragVecInfo.OwnerIC));
            item.Add(new cListDetail(Resource.String.RequestInfo_ContactNo, fragVecInfo.OwnerPhone == string.Empty ? "NA" : fragVecInfo.OwnerPhone));

            item.Add(new cListDetail(Resource.String.RequestInfo_Address, "", true));
            item.Add(new cListDetail(Resource.String.RequestInfo_Address1, fragVecInfo.Address1));
            item.Add(new cListDetail(Resource.String.RequestInfo_Address2, fragVecInfo.Address2));
            item.Add(new cListDetail(Resource.String.RequestInfo_PostCode, fragVecInfo.PostCode));
            item.Add(new cListDetail(Resource.String.RequestInfo_City, fragVecInfo.City));
            item.Add(new cListDetail(Resource.String.RequestInfo_State, fragVecInfo.State.ListText));


            //Inspection Infomation
            item.Add(new cListDetail(Resource.String.InspectionInfo_Inspection, "", true));

            // Prices are formatted with a literal prefix. Example: 50 gives "RM 50.00".
            foreach (cInspection inspection in fragInspectionSelection.GetPromotionInspection(fragTimeSelection.SelectedTimeSlot.ReservationSlot, fragBranchSelection.Branch.BranchId))
                item.Add(new cListDetail(inspection.InspectionName, inspection.InspectionPrice.ToString("RM 0.00")));

            // The section is shown only when Reason has entries, but the rows themselves come from
            // SelectedReasonList.
            if (fragInspectionSelection.Reason.Count > 0)
            {
                item.Add(new cListDetail(Resource.String.InspectionInfo_SELECTED_REASON, "", true));
                foreach (cList reason in fragInspectionSelection.SelectedReasonList)
                    item.Add(new cListDetail(reason.ListText, null));
            }


        
            item.Add(new cListDetail(Resource.String.BranchLabel, "", true));
            item.Add(new cListDetail(Resource.String.RequestInfo_Branch, fragBranchSelection.Branch.BranchName));

            //Date
            item.Add(new cListDetail(Resource.String.DateLabel_Date, fragTimeSelection.SelectedTimeSlot.ReservationSlot.Date.ToString("dd MMM yyyy (ddd)")));
            // Uses 12-hour time in lower case. Example: a slot at 14:30 shows "02:30pm".
            item.Add(new cListDetail(Resource.String.DateLabel_Time, fragTimeSelection.SelectedTimeSlot.ReservationSlot.ToString("hh:mmtt").ToLower()));
            item.Add(new cListDetail(Resource.String.Label_Representation, "", true));
            // When the owner attends, the owner's name, IC and phone are shown instead of the
            // representative fields.
            item.Add(new cListDetail(Resource.String.Representation_Name, fragRepresentative.isOwner ? fragVecInfo.OwnerName : fragRepresentative.RepresentativeName));
            item.Add(new cListDetail(Resource.String.Representation_IC, fragRepresentative.isOwner ? (string.IsNullOrEmpty(fragVecInfo.OwnerIC) ? "NA" : fragVecInfo.OwnerIC) : fragRepresentative.RepresentativeIC));
            item.Add(new cListDetail(Resource.String.Representation_PhoneNo, fragRepresentative.isOwner ? (string.IsNullOrEmpty(fragVecInfo.OwnerPhone) ? "NA" : fragVecInfo.OwnerPhone) : fragRepresentative.RepresentativePhone));

            // Maps the selected inspection type ids onto GlobalVariable.lInspectionType entries by
            // ListId, then collects their required documents. The document section is added only
            // if at least one is found.
            List <string> DocInspList = ListDocument(GlobalVariable.lInspectionType.Where(x => fragInspectionSelection.SelectedInspectionType.Any(c => c.InspectionTypeId == x.ListId)).ToList());

            if (DocInspList.Count != 0)
            {

                item.Add(new cListDetail(Resource.String.RequestInfo_Inspection, "", true));
                DocInspList.ForEach(x => item.Add(new cListDetail(x)));
            }


            return item;
        }

        /// <summary>
        /// Looks up documents in two levels. Inspection types point to categories through ParentId,
        /// and documents point to those categories through their own ParentId.
        /// </summary>
        public List<string> ListDocument(List<cList> Inspection)
        {
            // Categories are kept when any given inspection type has that category's ListId as its
            // ParentId.
            List<cList> cat = GlobalVariable.lInspectionCategory.Where(x => Inspection.Any(c => c.ParentId == x.ListId)).ToList();
            // Asterisks are removed before Distinct, so "ID card*" and "ID card" become one entry.
            List<string> InspDoc = GlobalVariable.lInspectionDocument.Where(x => cat.Any(c => c.ListId == x.ParentId)).Select(x => x.ListText.Replace("*","")).Distinct().ToList();

            return InspDoc;
        }

        /// <summary>
        /// Hardware back follows the same rule as toolbar back. With entries on the back stack, one
        /// is popped and the index lowered; on step 1 the default behaviour closes the activity.
        /// </summary>
        public override void OnBackPressed()
        {
            if (this.SupportFragmentManager.BackStackEntryCount > 0)
            {
                this.SupportFragmentManager.PopBackStack();
                mCurrentFragment--;
            }
            else
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Decides whether branch 6 stays in the branch list. Category "P" always allows it. Other
        /// categories depend on the inspection code, vehicle type, body type, usage and selected
        /// reasons, and any code not listed returns false.
        /// </summary>
        public bool IsBantinAllow()
        {
            // This test runs first, so the inspection-code rules below apply only to categories
            // other than "P".
            if (fragVecInfo.Category.ListValue == "P")
            {
                return true;
            }
            else
            {
                // Fixed usage values and reason codes that the rules below compare against.
                List<string> noStateInspLoc = new List<string> { "DA", "DB", "DK" };
                List<string> SpecialReasonCodeHVList = new List<string> { "12", "13", "20", "23", "25", "30", "31", "32", "33", "38", "73", "76", "79" };
                List<string> SpecialReasonCodeLVList = new List<string> { "12", "13", "20", "23", "25", "30", "31", "32", "33", "38", "73", "74", "76", "80" };

                switch (fragInspectionSelection.InspectionLane.InspectionTypeCode)
                {
                    // Codes 9001 and 9006 are allowed only for category "C", not for the "HV"
                    // type, and only with a usage in noStateInspLoc. Every other combination
                    // returns false.
                    case 9001:
                    case 9006:
                        if (fragVecInfo.Category.ListValue == "C")
                        {
                            if (fragVecInfo.VehicleType.ListValue == "HV")
                                return false;
                            if (!noStateInspLoc.Any(x => x == this.fragVecInfo.Usage.ListValue))
                                return false;
                        }
                        else
                            return false;

                        break;
                    // For 9002 and 9004, an "HV" vehicle is allowed only with body "BAS", and any
                    // other type is refused only with usage "EA". Example: "HV" with "BAS" returns
                    // true.
                    case 9002:
                    case 9004:
                        if (fragVecInfo.VehicleType.ListValue == "HV")
                        {
                            if (fragVecInfo.BodyType.ListValue != "BAS")
                                return false;
                        }
                        else
                        {
                            if (fragVecInfo.Usage.ListValue == "EA")
                                return false;
                        }

                        break;
                    // For 9003 and 9009 only category "C" can be refused. That happens when every
                    // selected reason is in the matching special list: the HV list for "HV" with
                    // "BAS", or the LV list for other types whose usage is outside noStateInspLoc.
                    case 9003:
                    case 9009:
                        if (fragVecInfo.Category.ListValue == "C")
                        {
                            if (fragVecInfo.VehicleType.ListValue == "HV")
                            {
                                if (fragVecInfo.BodyType.ListValue == "BAS")
                                {
                                    // All returns true for an empty list, so a vehicle matching
                                    // this branch with no selected reasons is also refused.
                                    if (fragInspectionSelection.SelectedReasonList.All(x => SpecialReasonCodeHVList.Contains(x.ListValue)))
                                    {
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                if (!noStateInspLoc.Any(x => x == this.fragVecInfo.Usage.ListValue))
                                {
                                    if (fragInspectionSelection.SelectedReasonList.All(x => SpecialReasonCodeLVList.Contains(x.ListValue)))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        break;
                    // Codes 9011, 9812 and 9813 refuse only category "C". Other categories reach
                    // the true at the end.
                    case 9011:
                        if (fragVecInfo.Category.ListValue == "C")
                        {
                            return false;
                        }
                        break;
                    case 9812:
                    case 9813:
                        if (fragVecInfo.Category.ListValue == "C")
                        {
                            return false;
                        }
                        break;
                    // Any inspection code not listed above refuses the branch, whatever the
                    // vehicle.
                    default:
                        return false;
                }

                // Reached only when no rule for the current code refused the branch.
                return true;
            }
        }

        /// <summary>
        /// Every exit goes through here: the timeout on the timer thread, a successful submit on
        /// its thread, and back on step 1.
        /// </summary>
        public override void Finish()
        {
            // Closing the timer ends further ticks, so a finished activity does not keep updating
            // the countdown.
            timer.Close();
            base.Finish();
        }

        /// <summary>
        /// Called when ProgressDialogG is cancelled. Only InsertReservation makes that dialog
        /// cancelable, and it does so after FabDone_Click has set SubmitVechileThreat, which is the
        /// thread stopped here.
        /// </summary>
        public void OnCancel(Android.Content.IDialogInterface dialog)
        {
            SubmitVechileThreat.Abort();
        }
    }
}
