/*
 * Main screen that shows the user's upcoming reservations, a side menu and a button that starts a
 * new reservation. Loading runs on thread-pool threads. setUpcommingInspectionList fetches the
 * reservations, builds GlobalVariable.AlarmList, then fills the recycler view or shows the
 * empty-state layout. It then calls FetchList, which checks the required app version and
 * maintenance mode, syncs cached lookup lists by checksum and, when online banking is on, loads
 * the bank list. The shared progress dialog and every view change go through RunOnUiThread.
 * Picking a reservation fetches its detail and hands it to the detail screen as JSON.
 */
using System;
using System.Threading;
using Android.Support.V7.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Util;
using Android.Graphics;
using System.Collections.Generic;
using Android.App;
using System.Threading.Tasks;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget.Helper;
using Newtonsoft.Json;
using Firebase.Analytics;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Activities;
using Com.Github.Amlcurran.Showcaseview;
using Com.Github.Amlcurran.Showcaseview.Targets;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Model;
using System.Linq;

using static BRADEBEX.Droid.Model.eNum;
using BRADEBEX.Core.PaymentGateway;
using Android.Icu.Util;
using static Android.Support.Design.Widget.NavigationView;

namespace BRADEBEX.Droid
{
	[Activity(Label = "@string/Activity_Main", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, MainLauncher = false, WindowSoftInputMode = SoftInput.AdjustPan)]
	public class MainActivity : BaseActivity, SwipeRefreshLayout.IOnRefreshListener, IDialogInterfaceOnDismissListener
	{
		/// <summary>
		/// Shared by all background loads; it is shown and hidden through RunOnUiThread because
		/// those loads run off the UI thread.
		/// </summary>
		ProgressDialog _progressDialog;
		ShowcaseView ShowCase;

		/* Declare for action bar*/
		DrawerLayout drawerLayout;
		NavigationView navigationView;

		/* Declare for landing*/
		LinearLayout llList;

		/// <summary>
		/// Latest reservations from setUpcommingInspectionList; a null server result is replaced by
		/// an empty list, so after a completed fetch this is never null.
		/// </summary>
		List<cTxReservationList> Uncomming;
		FloatingActionButton fab_addVec;

		RecyclerView rvUpcomming;
		LinearLayoutManager layoutManager;
		Thread tGetUserProfile;

		Android.Support.V7.App.AlertDialog AlertDialogUpdate;

		/// <summary>
		/// Stays false until the first OnPause, so the first OnStart does not repeat the load that
		/// OnCreate already queued.
		/// </summary>
		bool wasPaused = false;

		/* Overided */
		protected override int LayoutResource => Resource.Layout.activity_main;
		/// <summary>
		/// Asks the base activity for the refresh menu item, which OnOptionsItemSelected handles.
		/// </summary>
		protected override eMenuNeed isMenuNeed => eMenuNeed.refresh;
		protected override EventHandler<Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs> ToolBarAction => Toolbar_NavigationClick;

		/// <summary>
		/// True only while the first-run showcase exists and is on screen; the add button uses it
		/// to dismiss the showcase instead of opening a reservation.
		/// </summary>
		private bool IsShown
		{
			get
			{
				if (ShowCase != null)
					return ShowCase.IsShown;
				else
					return false;
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			try
			{
				SupportActionBar.SetDisplayHomeAsUpEnabled(false);

				#region Side Menu
				navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
				// The header at index 0 shows the name and email already held in GlobalVariable.
				var headerView = navigationView.GetHeaderView(0);
				headerView.FindViewById<TextView>(Resource.Id.tvName).Text = GlobalVariable.Name;
				headerView.FindViewById<TextView>(Resource.Id.tvemail).Text = GlobalVariable.Email;
				navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;

				drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
				drawerLayout.FindViewById<NavigationView>(Resource.Id.nav_view).FindViewById<TextView>(Resource.Id.tvVersion).Text = "Version " + Version;
				toolbar.SetNavigationIcon(Resource.Drawable.i_HamburgerMenu);
				toolbar.NavigationClick += Toolbar_NavigationClick;
				#endregion

				#region Set OnClick Method
				fab_addVec = FindViewById<FloatingActionButton>(Resource.Id.fab_addVec);
				// While the showcase is visible, a tap only hides it; other taps log the analytics
				// event and open ReserveAction.
				fab_addVec.Click += (sender, e) =>
				{
					if (!IsShown)
					{
						logReservation();
						StartActivity(typeof(ReserveAction));
					}
					else
					ShowCase.Hide();

				};
				#endregion

				llList = FindViewById<LinearLayout>(Resource.Id.llList);

				//Load Somthing Here
				_progressDialog = new ProgressDialog(this);
				_progressDialog.Indeterminate = true;
				_progressDialog.SetMessage(this.Resources.GetString(Resource.String.loading_handle));
				// Not cancelable, so the user cannot dismiss it while a load runs; each load hides
				// it itself.
				_progressDialog.SetCancelable(false);

				// Applies Settings.Language to this activity's resources; strings read earlier in
				// this method, such as the progress message, were resolved before the change.
				var locale = new Java.Util.Locale(Settings.Language);
				var resources = this.Resources;
				var metrics = resources.DisplayMetrics;
				var config = resources.Configuration;
				config.Locale = locale;
				resources.UpdateConfiguration(config, metrics);

				////Fetch Upcomming Inspection List
				ThreadPool.QueueUserWorkItem(o => setUpcommingInspectionList());
			}
			catch (Exception ex)
			{

			}
		}

		/// <summary>
		/// Opens the side drawer from the left edge; it is also returned as ToolBarAction to the
		/// base activity.
		/// </summary>
		private void Toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
		{
			drawerLayout.OpenDrawer((int)GravityFlags.Left);
		}

		void reservation()
		{
			StartActivity(typeof(ReserveAction));
		}

		/// <summary>
		/// Records a SelectContent event with a fixed item id, name and content type each time the
		/// add button opens a reservation.
		/// </summary>
		private void logReservation()
		{
			Bundle bundle = new Bundle();
			bundle.PutString(FirebaseAnalytics.Param.ItemId, "1");
			bundle.PutString(FirebaseAnalytics.Param.ItemName, "Reservation Btn");
            bundle.PutString(FirebaseAnalytics.Param.ContentType, "reservation");
			mFirebaseAnalytics.LogEvent(FirebaseAnalytics.Event.SelectContent, bundle);
		}

		/// <summary>
		/// Runs on a thread-pool thread. It requests reservations with status "N" from today's date
		/// to the same day two months later, both formatted as yyyy-MM-dd.
		/// </summary>
		private void setUpcommingInspectionList()
		{
			try
			{
				RunOnUiThread(() => _progressDialog.Show());
				LocalWeb web = new LocalWeb(GlobalVariable.Token.AccessToken);
				var param = new cTxReservationGetListInput
				{
					UserId = GlobalVariable.UserID,
					DateFrom = DateTime.Now.ToString("yyyy-MM-dd"),
					DateTo = DateTime.Now.AddMonths(2).ToString("yyyy-MM-dd"),
					RecordCount = 0,
					Status = "N",
				};
				var task = web.GetUpcommingSumarry(param);
				RunOnUiThread(() => _progressDialog.Hide());
				// If the task has not completed, nothing below runs, so neither the list nor
				// FetchList is refreshed; a faulted task counts as completed, and reading its
				// Result then throws into the outer catch.
				if (task.IsCompleted)
				{
					if (task.Result == null)
						RunOnUiThread(() => Toast.MakeText(this, Resource.String.ws_error, ToastLength.Long).Show());
					// A null result shows the error toast and then counts as an empty list, so
					// FetchList still runs.
					Uncomming = task.Result ?? new List<cTxReservationList>();

					//=========================================== Prepare Data For Reservation Alarm ============================================
					var list = Uncomming.GroupBy(u => u.ReservationSlot.Date)
						.Select(grp => new cPendingNotification()
						{
							InspectionAmount = grp.ToList().Count,
							InspectionDate = grp.Key
						}).ToList();
					// One entry per distinct ReservationSlot.Date with its count. For example,
					// three reservations, two on one day and one on another, give two entries with
					// amounts 2 and 1; StartAlarm serializes this list.
					GlobalVariable.AlarmList = list;
					//=========================================== Prepare Data For Reservation Alarm ============================================

					if (Uncomming.Count > 0)
					{
						// Hides the empty-state layout when there is at least one reservation; the
						// else branch shows it.
						RunOnUiThread(() => base.FindViewById<LinearLayout>(Resource.Id.llList).Visibility = ViewStates.Gone);
						RunOnUiThread(() =>
						{
							// A new adapter and layout manager are attached on each load,
							// replacing the previous ones.
							rvUpcomming = FindViewById<RecyclerView>(Resource.Id.rvList);
							layoutManager = new LinearLayoutManager(this);
							
							try
							{
								// A failure here is logged and not rethrown, so the adapter is
								// still attached.
								rvUpcomming.NestedScrollingEnabled = false;
							}
							catch(Exception e)
							{
								Log.Error("NextedScrolling", e.Message);
							}
							
							// SelectedItemAction is the tap callback and receives the transaction
							// id and the detail id of the row.
							var adapter = new UpcommingInspectionRecycleView(Uncomming, SelectedItemAction);
							rvUpcomming.SetAdapter(adapter);
							rvUpcomming.SetLayoutManager(layoutManager);
						});
					}
					else
					{
						RunOnUiThread(() => base.FindViewById<LinearLayout>(Resource.Id.llList).Visibility = ViewStates.Visible);
					}

					// Runs on this same background thread after the list, so the version check,
					// maintenance check and list sync repeat on every reservation refresh.
					FetchList();
				}
			}
			catch (Exception e)
			{
				Log.Error("MainActivity", e.Message);
			}

		}

		/// <summary>
		/// Called with the tapped row's ids; it shows the progress dialog and moves the detail
		/// fetch to the thread pool.
		/// </summary>
		private void SelectedItemAction(int txId, int txDetailId)
		{
			try
			{
				RunOnUiThread(() => _progressDialog.Show());

				var param = new UpcommingInspectionInput
				{
					TxDetailId = txDetailId,
					TxId = txId
				};

				ThreadPool.QueueUserWorkItem((o) => GetInspectionDetail(param));

			}
			catch (Exception e) { }
		}

		protected override void OnStart()
		{
			base.OnStart();
			// Reloads the list on each start after the activity has been paused at least once.
			if (wasPaused)
			{
				ThreadPool.QueueUserWorkItem(o => setUpcommingInspectionList());
				wasPaused = true;
			}
		}

		protected override void OnPause()
		{
			wasPaused = true;
			base.OnPause();
		}
		
		/// <summary>
		/// Called from the background load, and it posts all UI work through RunOnUiThread. Any
		/// exception ends the run with a log entry and a toast, and the finally block hides the
		/// progress dialog, including after the early returns below.
		/// </summary>
		public void FetchList()
		{
			LocalWeb web = new LocalWeb(GlobalVariable.Token.AccessToken);
			try
			{
				RunOnUiThread(() => _progressDialog.Show());
				////Validate MB Version First
				Task<List<cSystemValueRespond>> systemValue = web.FetchSystemValue();

				// An unfinished system-value task counts as a failure and ends the run through the
				// catch block.
				if (systemValue.IsCompleted)
				{
					GlobalVariable.SystemValue = systemValue.Result;
				}
				else
				{
					throw new Exception("Unable Load System Data");
				}

				// Checked after SystemValue is stored. If the required version is higher than the
				// installed VersionCode, for example 12 against 10, the update screen replaces
				// this one and list sync is skipped.
				if (GlobalVariable.VersionCode > VersionCode)
				{
					RunOnUiThread(() =>
					{
						StartActivity(typeof(BRADEBEX.Droid.Activities.UpdateActivity));
						Finish();
					});
					return;
				}

				// Maintenance mode 1 also replaces this screen and skips the sync.
				if (GlobalVariable.MaintenanceMode == 1)
				{
					RunOnUiThread(() =>
					{
						StartActivity(typeof(BRADEBEX.Droid.Activities.MaintenanceActivity));
						Finish();
					});
					return;
				}

				System.Console.WriteLine("Mode=Debug");

				#region Updated List Content if has
				// Sends the stored checksum of each of thirteen lookup lists; the returned results
				// are written to the local database by InsertList.
				List<GetListsInput> checkSums = new List<GetListsInput>();
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.Branch));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.VehicleCategory));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.VehicleType));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.BodyType));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.InspectionCategory));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.InspectionDocument));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.InspectionType));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.UsageClass));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.InspectionReason));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.PaymentType));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.FuelType));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.Maker));
				checkSums.Add(GlobalVariable.Db.GetCheckSumValue(eListName.Subdivision));
				Task<List<GetListResult>> task = web.FetchList(checkSums);

				if (task.IsCompleted)
				{
					// A null result leaves the cached lists unchanged.
					if (task.Result != null)
						GlobalVariable.Db.InsertList(task.Result);

					// Vehicle classes are synced by a separate call, and only after the list task
					// has completed.
					Task<GetVehicleClassResult> vehicleClass = web.FetchVehicleClass(GlobalVariable.Db.GetCheckSumValue(eListName.VehicleClass));

					if (vehicleClass.IsCompleted)
					{
						if(vehicleClass.Result != null)
							GlobalVariable.Db.InsertVehicleClass(vehicleClass.Result);
					}
				}
				#endregion

				// The bank list is fetched only when online banking is enabled in Settings.
				if (Settings.OnlineBanking)
					GetBankList();
			}
			catch (Exception e)
			{
				Log.Error("Login:FetchList", e.Message);
				RunOnUiThread(() => Toast.MakeText(this, "Exception:" + e.Message, ToastLength.Long).Show());
			}
			finally
			{
				RunOnUiThread(() => _progressDialog.Hide());
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. A faulted task shows the generic service error, and a null
		/// reservation shows the fetch-failed message. Otherwise the reservation is serialized to
		/// JSON under the ReservationInfo extra for ReservationDetailActivity.
		/// </summary>
		void GetInspectionDetail(UpcommingInspectionInput param)
		{
			RunOnUiThread(() => _progressDialog.Show());

			LocalWeb web = new LocalWeb(GlobalVariable.Token.AccessToken);
			var task = web.GetUpcommingDetails(param);
			RunOnUiThread(() => _progressDialog.Hide());
			if (task.IsCompleted)
			{
				if (task.Exception != null)
				{
					RunOnUiThread(() => Toast.MakeText(this, Resource.String.ws_error, ToastLength.Long).Show());
				}
				else
				{
					Intent i = new Intent(this, typeof(ReservationDetailActivity));

					cTxReservationList reservation = task.Result;
					if (reservation == null)
					{
						RunOnUiThread(() => Toast.MakeText(this, Resource.String.exception_when_fetch_inspection, ToastLength.Long).Show());
					}					
					else
					{
						string reservationInfo = JsonConvert.SerializeObject(reservation);
						i.PutExtra("ReservationInfo", reservationInfo);
						StartActivity(i);
					}
				}
			}
		}

		/// <summary>
		/// Runs only when Settings.IsFirstTime is the string "true". It points a showcase at the
		/// add button with the welcome texts and no button, and touching outside hides it.
		/// </summary>
		void Instruction()
		{

			if (Settings.IsFirstTime != "true")
				return;
			try
			{
				ViewTarget target = new ViewTarget(Resource.Id.fab_addVec, this);

				ShowCase = new ShowcaseView.Builder(this)
					.SetTarget(target)
					.SetContentTitle(Resource.String.intro_hello)
					.SetContentText(Resource.String.first_instruction)
					.HideOnTouchOutside()
					.Build();

				ShowCase.SetStyle(Resource.Style.CustomShowcaseTheme2);
				ShowCase.HideButton();
				ShowCase.Show();
			}
			catch (Exception e) { }
		}

		/// <summary>
		/// Builds the same style of showcase with the unreleased-feature texts, but without a
		/// target, with its button kept and with no first-time check.
		/// </summary>
		void UnrealeastNotice()
		{
			try
			{
				ViewTarget target = new ViewTarget(Resource.Id.fab_addVec, this);
				
				ShowCase = new ShowcaseView.Builder(this)
					.SetContentTitle(Resource.String.unrealease_notice_title)
					.SetContentText(Resource.String.unrealease_notice)
					.HideOnTouchOutside()
					.Build();

				ShowCase.SetStyle(Resource.Style.CustomShowcaseTheme2);
				ShowCase.Show();
			}
			catch (Exception e) { }
		}

		/// <summary>
		/// A user id of 0 triggers Logout before the switch, and the switch still runs afterwards.
		/// Settings is the only entry that also finishes this activity. The profile entry loads on
		/// a new Thread because GetUserProfile makes a web call. The drawer closes after any
		/// selection.
		/// </summary>
		private void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
		{
			if (GlobalVariable.UserID == 0)
				Logout();

            switch (e.MenuItem.ItemId)
			{				
				case (Resource.Id.nav_main_reservation):
					StartActivity(typeof(ReserveAction));
					break;

				case (Resource.Id.nav_main_history):
					StartActivity(typeof(BRADEBEX.Droid.Activities.TransactionHistoryActivity));
					break;

				case (Resource.Id.nav_main_setting):
					StartActivity(typeof(SettingActivity));
					this.Finish();
					break;

				case (Resource.Id.nav_main_logout):
					Logout();
					break;

				case (Resource.Id.nav_main_profile):
					tGetUserProfile = new Thread(GetUserProfile);
					tGetUserProfile.Start();
					break;

                case (Resource.Id.nav_main_faqs):
                    StartActivity(typeof(BRADEBEX.Droid.Activities.FnAAction));
                    break;
            }
            drawerLayout.CloseDrawers();
		}

		/// <summary>
		/// When the returned profile is marked modified, it takes the current session id and
		/// replaces GlobalVariable.UserInfo. The profile screen opens for any non-null result, and
		/// exceptions end the method without a message.
		/// </summary>
		public void GetUserProfile()
		{
			try
			{
				RunOnUiThread(() => _progressDialog.Show());
				LocalWeb web = new LocalWeb(GlobalVariable.Token.AccessToken);
				Task<cUserinfoRespond> task = web.FetchUserInfo(GlobalVariable.Email);
				RunOnUiThread(() => _progressDialog.Hide());
				if (task.Exception == null && task.Result != null)
				{
					if (task.Result.IsModified)
					{
						task.Result.SessionId = GlobalVariable.SessionId;
						GlobalVariable.UserInfo = task.Result;
					}
					StartActivity(typeof(BRADEBEX.Droid.Activities.UserProfileActivity));
				}
				else
				{
					RunOnUiThread(() => Toast.MakeText(this, Resource.String.ws_error, ToastLength.Long).Show());
				}
			}
			catch { }
		}

		/// <summary>
		/// The refresh action queues the same reservation load used at startup and on
		/// pull-to-refresh; every item still goes to the base handler.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case (Resource.Id.action_refresh):
					ThreadPool.QueueUserWorkItem(o => setUpcommingInspectionList());
					break;
				default:
					break;
			}
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// SwipeRefreshLayout callback; it queues the reservation load.
		/// </summary>
		public void OnRefresh()
		{
			//Fetch Upcomming Inspection List
			ThreadPool.QueueUserWorkItem(o => setUpcommingInspectionList());
		}

		/// <summary>
		/// Stores the serialized AlarmList in Alarm.AlarmList, then schedules a repeating wake-up
		/// broadcast to AlarmNotificationReceiver every 60000 ms (one minute), first at the
		/// elapsed-realtime value put in the calendar. Request code 100 with UpdateCurrent reuses a
		/// matching pending intent, so calling this again replaces the alarm instead of adding a
		/// second one.
		/// </summary>
		void StartAlarm()
		{
			Alarm.AlarmList = JsonConvert.SerializeObject(GlobalVariable.AlarmList);
			AlarmManager am = (AlarmManager)GetSystemService(AlarmService);

			Calendar calendar = Calendar.Instance;
			calendar.TimeInMillis = SystemClock.ElapsedRealtime();

			var intent = new Intent(this, typeof(AlarmNotificationReceiver));
			long firstRunTime = 900000;
			long triggerTime = SystemClock.ElapsedRealtime() + firstRunTime;
			PendingIntent alarmIntent = PendingIntent.GetBroadcast(this, 100, intent, PendingIntentFlags.UpdateCurrent);
			am.SetRepeating(AlarmType.ElapsedRealtimeWakeup, calendar.TimeInMillis, 60000, alarmIntent);
		}

		/// <summary>
		/// Read from the package manager on each access; it is shown in the drawer footer.
		/// </summary>
		public string Version
		{
			get
			{
				PackageManager pm = PackageManager;
				PackageInfo pi = pm.GetPackageInfo(PackageName, 0);
				return pi.VersionName;
			}
		}

		/// <summary>
		/// Installed version code, which FetchList compares with the required one.
		/// </summary>
		public int VersionCode
		{
			get
			{
				PackageManager pm = PackageManager;
				PackageInfo pi = pm.GetPackageInfo(PackageName, 0);
				return pi.VersionCode;
			}
		}

		/// <summary>
		/// Loops over every signing signature but keeps only the GetHashCode text of the last one.
		/// </summary>
		public string SignKey()
        {
			var apkSignatures = PackageManager.GetPackageInfo(PackageName, PackageInfoFlags.Signatures).Signatures.ToArray();
			string hashKey = "";
			foreach (var apkSignature in apkSignatures)
			{
				hashKey = apkSignature.GetHashCode().ToString();
			}
			return hashKey;
		}

		/// <summary>
		/// Shows AlertDialogUpdate again each time a dialog reports its dismissal to this activity.
		/// </summary>
		public void OnDismiss(IDialogInterface dialog)
        {
			AlertDialogUpdate.Show();
		}

		/// <summary>
		/// Version code of the system WebView package, or 0 when that package is not installed.
		/// </summary>
		private int getWebviewVersionInfo()
        {
			PackageManager pm = PackageManager;
			try
			{
				PackageInfo pi = pm.GetPackageInfo("com.google.android.webview", 0);
				return pi.VersionCode;
			}
			catch (PackageManager.NameNotFoundException e)
			{
				return 0;
			}
		}

		/// <summary>
		/// Back asks for confirmation. Yes calls FinishAffinity, which closes this activity and
		/// those below it in the task; Cancel keeps the screen.
		/// </summary>
		public override void OnBackPressed()
		{
			var alert = new Android.Support.V7.App.AlertDialog.Builder(this);
			alert.SetTitle(Resource.String.information_alert);
			alert.SetMessage(Resource.String.logout_notice);
			alert.SetPositiveButton(Resource.String.yes, delegate {
				FinishAffinity();
			});
			alert.SetNegativeButton(Resource.String.cancel, delegate { });
			var dialog = alert.Create();
			dialog.Show();
		}

		public void GetBankList()
        {
			//FPX
			var sBankCodesLive = "ABB0233|ABMB0212|AMBB0209|BIMB0340|BMMB0341|BSN0601|BCBB0235|HLB0224|HSBC0223|KFH0346|MB2U0227|MBB0228|OCBC0229|PBB0233|RHB0218|SCB0216|UOB0226";
			var sBankCodesUAT = "TEST0021|TEST0022|TEST0023|ABB0233|ABMB0212|AMBB0209|BIMB0340|BMMB0341|BSN0601|BCBB0235|HLB0224|HSBC0223|KFH0346|MB2U0227|MBB0228|OCBC0229|PBB0233|RHB0218|SCB0216|UOB0226";
			// The test bank codes are in this list only when the live gateway flag is off; the request
			// does not send it.
			var banks = GlobalVariable.FPX_PaymentGatewayLive ? sBankCodesLive.Split('|') : sBankCodesUAT.Split('|');

			// The request is signed with the key asset named after the seller exchange id.
			// ComputeCheckSum runs before Post, and the live flag picks the production or test
			// endpoint.
			var request = new FPX_BE_Request(GlobalVariable.FPX_SellerExId, Assets);

			byte[] FpxCert = GlobalVariable.GetFPXCert(this.Assets, GlobalVariable.FPX_SellerExId + ".key");
			FPXPayment_BE_RequestHandler payment_BE_RequestHandler = new FPXPayment_BE_RequestHandler(request, FpxCert);
			payment_BE_RequestHandler.ComputeCheckSum();
			var bankListFields = payment_BE_RequestHandler.Post(GlobalVariable.FPX_PaymentGatewayLive ? "https://www.mepsfpx.com.my/FPXMain/RetrieveBankList" : "https://uat.mepsfpx.com.my/FPXMain/RetrieveBankList");

			var bankListResponse = new FPX_BE_Response(bankListFields);
			byte[] FpxPublicKeyCer = GlobalVariable.GetFPXCert(this.Assets, "fpxuat.cer");
			// The response checksum is verified with the fpxuat.cer certificate asset; on failure
			// it is logged and BankList keeps its previous value.
			if (!bankListResponse.IsValidChecksum(GlobalVariable.FPX_SellerExId, 0, FpxPublicKeyCer))
			{
				Log.Error("MainActivity:GetBankList", "Bank list checksum verification failed");
				return;
			}
			// Passes the registered production or staging bank set, chosen by the same live flag,
			// to GetBankList and stores the result.
			GlobalVariable.BankList = bankListResponse.GetBankList(GlobalVariable.FPX_PaymentGatewayLive ? GlobalVariable.FPX_Registered_ProductionBanks : GlobalVariable.FPX_Registered_StagingBanks);

		}
	}
}
