/*
 * Shows the user's transaction history in a RecyclerView, ten rows at a time. InitializeList runs
 * on a pool thread, fetches the first page and the total count, sorts the rows by TxDate and
 * builds the adapter on the UI thread. Scrolling then raises LoadMoreEvent, which queues AddList
 * to fetch the next ten rows while TotalRow exceeds the loaded count. The synchronized AddList and
 * the isGettingData flag keep page requests from overlapping. Rows are added to mhistory on the UI
 * thread because the adapter reads the same list. Tapping a row opens TransactionHistoryDetail.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BRADEBEX.Droid.Model;
using Android.Support.V7.Widget;
using System.Collections.Generic;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Class;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_TransactionHistory", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TransactionHistoryActivity : BaseActivity
    {
        RecyclerView                                    lvTransactionHistory;
        ProgressDialog                                  _progressDialog;
        LinearLayoutManager                             layoutManager;
        /// <summary>
        /// Set true before a page request and reset through RunOnUiThread after that page's UI
        /// updates have been posted.
        /// </summary>
        bool                                            isGettingData;
        /// <summary>
        /// Total row count from the server. AddList stops requesting pages once mhistory.Count
        /// reaches it.
        /// </summary>
        int                                             TotalRow;
        LocalWeb                                        wb;
        List<TransactionHistoryResult>                  mhistory;
        TransactionList                                 HistoryAdapter;
        private bool                                    NeedLoadMore = true;


        protected override int LayoutResource => Resource.Layout.TransactionHistory;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            wb                  = new LocalWeb(GlobalVariable.Token.AccessToken);

            lvTransactionHistory  = FindViewById<RecyclerView>(Resource.Id.rvTransactionHistory);
            layoutManager       = new LinearLayoutManager(this);

            XamarinRecyclerViewOnScrollListener onscrollListener = new XamarinRecyclerViewOnScrollListener(layoutManager);
            onscrollListener.LoadMoreEvent += (object sender, EventArgs e) =>
            {
                Loadmore();
            };

            lvTransactionHistory.AddOnScrollListener(onscrollListener);
            _progressDialog = new ProgressDialog(this)
            {
                Indeterminate = true
            };
            _progressDialog.SetMessage(Resources.GetString(Resource.String.Word_Pleasewait));
            _progressDialog.SetCancelable(false);

            isGettingData    = false;

            // The fetches block on their results, so list setup runs on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback((o) => { InitializeList(); }));
        }

        private void Loadmore()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object o)
            {
                AddList();
            }));
        }

        public void InitializeList()
        {
            RunOnUiThread(() => _progressDialog.Show());

            // The first page requests rows 1 to 10 for the current user.
            TransactionHistoryInput historyInput = new TransactionHistoryInput { UserId = GlobalVariable.UserID, StartIndex = 1, EndIndex = 10 };
            TransactionCountInput countInput     = new TransactionCountInput { UserId = GlobalVariable.UserID };

            var historyTask = wb.FetchTransactionHistory(historyInput);
            var countTask = wb.FetchTransactionCount(countInput);
            if (historyTask.Exception != null || countTask.Exception != null)
            {
                RunOnUiThread(() => Toast.MakeText(this, Resource.String.URLNOACCESS, ToastLength.Long).Show());
                // When either fetch has faulted, an error toast is posted and the screen closes.
                Finish();
            }
            else
            {
                // Reading Result blocks until the count arrives.
                TotalRow     = countTask.Result;
                if (historyTask.IsCompleted)
                {
                    mhistory     = new List<TransactionHistoryResult>(historyTask.Result);
                    // Sorted ascending by TxDate, so the oldest transactions come first.
                    mhistory.Sort((x, y) => x.TxDate.CompareTo(y.TxDate));
                    RunOnUiThread(() => setupData());
                }
                else
                {
                    RunOnUiThread(() => Toast.MakeText(this, Resource.String.URLNOACCESS, ToastLength.Long).Show());
                }

                RunOnUiThread(() => _progressDialog.Hide());
            }
        }

        /// <summary>
        /// Synchronized makes AddList calls from several pool threads run one at a time on this
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddList()
        {
            // Once every row is loaded, further scroll events only set NeedLoadMore to false.
            if (TotalRow > mhistory.Count)
            {
                if (!isGettingData)
                {
                    RunOnUiThread(() => FindViewById<RelativeLayout>(Resource.Id.rlProgress).Visibility = ViewStates.Visible);

                    isGettingData = true;

                    // The next page continues after the loaded rows. With 10 rows loaded, it
                    // requests rows 11 to 20.
                    TransactionHistoryInput historyInput = new TransactionHistoryInput { UserId = GlobalVariable.UserID, StartIndex = mhistory.Count + 1, EndIndex = mhistory.Count + 10 };
                    var historyTask = wb.FetchTransactionHistory(historyInput);
                    // Only a completed, non-faulted task adds rows. In every case the footer is
                    // still hidden and the flag reset below.
                    if (historyTask.IsCompleted && historyTask.Exception == null)
                    {
                        if (historyTask != null)
                        {
                            // Adding and re-sorting happen on the UI thread because mhistory backs
                            // the adapter. They are posted before NotifyDataSetChanged, so the
                            // adapter sees the new rows.
                            RunOnUiThread(() =>
                            {
                                foreach (TransactionHistoryResult item in historyTask.Result)
                                {
                                    mhistory.Add(item);
                                }

                                mhistory.Sort((x, y) => x.TxDate.CompareTo(y.TxDate));
                            });
                        }
                    }

                    RunOnUiThread(() => HistoryAdapter.NotifyDataSetChanged());
                    RunOnUiThread(() => FindViewById<RelativeLayout>(Resource.Id.rlProgress).Visibility = ViewStates.Gone);

                    // Cleared only after the UI updates are queued, which lets the next load-more
                    // request begin.
                    RunOnUiThread(() => isGettingData = false);
                }
            }
            else
            {
                NeedLoadMore = false;
            }
        }


        private void onselected(object sender, string e)
        {
            Intent intent = new Intent(this, typeof(TransactionHistoryDetail));
            // e is the string the adapter supplies for the clicked row, passed on as "txInfo".
            intent.PutExtra("txInfo", e);
            StartActivity(intent);
        }

        private void setupData()
        {
            // The adapter receives mhistory itself, so rows that AddList appends appear after
            // NotifyDataSetChanged.
            HistoryAdapter                          = new TransactionList(mhistory, lvTransactionHistory);
            HistoryAdapter.ItemClick                += onselected;
            lvTransactionHistory.HasFixedSize       = true;
            lvTransactionHistory.SetAdapter(HistoryAdapter);
            lvTransactionHistory.SetLayoutManager(layoutManager);
            HistoryAdapter.NotifyDataSetChanged();
        }
    }
}
