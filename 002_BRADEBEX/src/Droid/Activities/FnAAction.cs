/*
 * Shows a help screen of question-and-answer sections and lets the user download the same material
 * as a PDF. OnCreate builds a header list through one of two lazily filled properties. It passes
 * that list, the ViewDetail callback and DownloadFaq to a title fragment placed in the
 * listView_FnA container. Choosing a header makes ViewDetail swap in a detail fragment on the back
 * stack and set the window title, and BackToMain restores it. DownloadFaq checks storage
 * permission before queueing the file with the system download manager.
 */
using Android.App;
using Android.Content.PM;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Fragments;
using BRADEBEX.Droid.Interface;
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.OS;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Api;
using Android.Support.V4.App;
using Java.Lang;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Helpers;
using Android.Support.V4.Content;
using static Android.Support.V4.Content.ContextCompat;
using Android;
using Android.Content;
using Android.Net;
using Android.Runtime;
using System.Linq;
using Android.Webkit;

namespace BRADEBEX.Droid.Activities
{
    /// <summary>
    /// Orientation is locked to portrait here; the label string is the same resource BackToMain
    /// puts back as the window title.
    /// </summary>
    [Activity(Label = "@string/Activity_QnA", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FnAAction : BaseActivity
    {
        /// <summary>
        /// Title fragment created in OnCreate; it receives the header list plus the callbacks that
        /// drive detail navigation and the download.
        /// </summary>
        private FaQTitleFrag faq;
        /// <summary>
        /// Cache shared by the QaA and QaAEN getters: whichever getter runs first stores its list
        /// here, and from then on both getters return that same list.
        /// </summary>
        private List<cFandQHeader> _QaA;
        private List<cFandQHeader> _QaA_EN;

        protected override int LayoutResource => Resource.Layout.actFnAQT;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // One transaction adds the title fragment and is committed once, after the fragment
            // has been constructed.
            var fragmentTx = this.SupportFragmentManager.BeginTransaction();
            // Each getter read below fills the shared _QaA cache on its first evaluation, so the
            // list built by the first getter called here is the one any later read returns.
            if (Settings.Language == "en")
            {
                faq = new FaQTitleFrag(this, ViewDetail, QaAEN, DownloadFaq);
            }
            else
            {
                faq = new FaQTitleFrag(this, ViewDetail, QaA, DownloadFaq);
            }
            faq = new FaQTitleFrag(this, ViewDetail, QaA, DownloadFaq);

            // Add rather than Replace, because the container holds no fragment yet; later
            // navigation in ViewDetail replaces this one.
            fragmentTx.Add(Resource.Id.listView_FnA, faq);
            fragmentTx.Commit();
        }

        /// <summary>
        /// Called by the title fragment with the detail items of the chosen header; the items carry
        /// their section title, which becomes the window title.
        /// </summary>
        private void ViewDetail(object sender, List<cFandQDetail> e)
        {
            var fDetail = new FaQDetail(this, e, BackToMain);
            var fragmentTx = this.SupportFragmentManager.BeginTransaction();

            // The first item's title stands for the whole section, since QaA and QaAEN give every
            // item in a section list the same Title.
            Title = e.FirstOrDefault().Title;

            fragmentTx.Replace(Resource.Id.listView_FnA, fDetail);
            // Putting the swap on the back stack lets Back pop the detail and show the title list
            // again; BackToMain, handed to the detail fragment, is what resets the window title.
            fragmentTx.AddToBackStack(null);
            fragmentTx.Commit();
        }

        /// <summary>
        /// Undoes the section title set in ViewDetail by reloading the activity label string.
        /// </summary>
        private void BackToMain(object sender, EventArgs e)
        {
            Title = Resources.GetString(Resource.String.Activity_QnA);
        }

        /// <summary>
        /// Builds the URL from LocalWeb.ip plus the print/DownloadFAQ path and queues it as
        /// ChineseFQA.pdf in the public Downloads folder. Without storage permission it only
        /// triggers the permission request and queues nothing, so a later call after the grant
        /// performs the download.
        /// </summary>
        public void DownloadFaq() 
        {
            // a. Define link location
            var linkLocation = $"{LocalWeb.ip}print/DownloadFAQ";
            Android.Net.Uri link = Android.Net.Uri.Parse(linkLocation);

            // b. Save file as - File's name 
            string fileName = "ChineseFQA.pdf";

            // SetDestinationInExternalPublicDir writes outside the app's own storage, so write
            // access to external storage is checked before the request is built.
            if (haveStoragePermission())
            {
                // DownloadManager 
                // a. Create request for android download manager
                Android.App.DownloadManager.Request rq = new Android.App.DownloadManager.Request(link);

                // b. To notify that media files are scanneb by media scanner 
                rq.AllowScanningByMediaScanner();

                // c. To set the notification - Title
                rq.SetTitle("MyBELRORO");

                // d. Show notification only when the download completes
                rq.SetNotificationVisibility(Android.App.DownloadVisibility.VisibleNotifyOnlyCompletion);

                //Environment Directory 
                string dirPath = Android.OS.Environment.DirectoryDownloads;

                // Set location for download 
                rq.SetDestinationInExternalPublicDir(dirPath, fileName);

                // Enqueue returns at once; the system service performs the transfer in the
                // background and shows the completion-only notification configured above.
                var manager = (Android.App.DownloadManager)GetSystemService(Android.Content.Context.DownloadService);
                manager.Enqueue(rq);

            }

        }

        /// <summary>
        /// Reports whether external storage can be written now. From Android 6.0 (API 23) onward it
        /// checks the runtime grant and, if absent, starts the request and returns false at once
        /// without waiting for the user.
        /// </summary>
        public bool haveStoragePermission()
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M)
            {

                if (CheckSelfPermission(Manifest.Permission.WriteExternalStorage) == Permission.Granted)
                {
                    return true;
                }
                else
                {
                    // The request is asynchronous, with request code 1; the user's answer arrives
                    // later through the activity's permission callback, so false here means not
                    // yet granted, not denied.
                    ActivityCompat.RequestPermissions(this, new System.String[] { Manifest.Permission.WriteExternalStorage }, 1);
                    return false;
                }
            }
            else
            {
                // Below API 23, permissions declared in the manifest are granted at install time,
                // so no runtime check is needed.
                return true;
            }
        }

        /// <summary>
        /// Builds the Malay header list on first read and caches it in _QaA. Each of the eight
        /// sections is filled the same way: enumerate the keys of the matching qacontent
        /// collection, use each key as the question and the value indexed by it as the answer, and
        /// tag every item with the section title.
        /// </summary>
        public List<cFandQHeader> QaA
        {
            get
            {
                // Any list already cached returns here, including one built by QaAEN.
                if (_QaA != null)
                    return _QaA;

                // 1.Pendaftaran Sebagai Pengguna
                var P_P_U = new List<cFandQDetail>();
                // Uses the one-argument constructor with GlobalVariable.Careline; QaAEN uses a
                // two-argument overload, the only difference in how the two getters create their
                // content source.
                var qacontent = new BRADEBEX.Droid.Class.qacontent(GlobalVariable.Careline);
                // Items follow the collection's enumeration order, which becomes the order of
                // questions under the header.
                foreach (string key in qacontent.PendaftaranSebagaiPengguna)
                {
                    P_P_U.Add(new cFandQDetail { Title = "Pendaftaran Sebagai Pengguna", Question = key, Answer = qacontent.PendaftaranSebagaiPengguna[key] });
                }


                // 2.Membuat Temujanji Baru
                var M_T_B = new List<cFandQDetail>();
                foreach (string key in qacontent.MembuatTemujanjiBaru)
                {
                    M_T_B.Add(new cFandQDetail { Title = "Membuat Temujanji Baru", Question = key, Answer = qacontent.MembuatTemujanjiBaru[key] });
                }

                // 3.Pembayaran
                var Pm = new List<cFandQDetail>();
                foreach (string key in qacontent.Pembayaran)
                {
                    Pm.Add(new cFandQDetail { Title = "Pembayaran", Question = key, Answer = qacontent.Pembayaran[key] });
                }

                // 4.Semakan Status Temujanji
                var S_S_T = new List<cFandQDetail>();
                foreach (string key in qacontent.SemakanStatusTemujanji)
                {
                    S_S_T.Add(new cFandQDetail { Title = "Semakan Status Temujanji", Question = key, Answer = qacontent.SemakanStatusTemujanji[key] });
                }

                // 5.Pembatalan Dan Pemulangan Bayaran Temujanji
                var P_D_P_B_T = new List<cFandQDetail>();
                foreach (string key in qacontent.PembatalanDanPemulanganBayaranTemujanji)
                {
                    P_D_P_B_T.Add(new cFandQDetail { Title = "Pembatalan Dan Pemulangan Bayaran Temujanji", Question = key, Answer = qacontent.PembatalanDanPemulanganBayaranTemujanji[key] });
                }

                // 6.Penjadualan Semula Temujanji
                var P_S_T = new List<cFandQDetail>();
                foreach (string key in qacontent.PenjadualanSemulaTemujanji)
                {
                    P_S_T.Add(new cFandQDetail { Title = "Penjadualan Semula Temujanji", Question = key, Answer = qacontent.PenjadualanSemulaTemujanji[key] });
                }

                // 7.Pindaan Maklumat Temujanji
                var P_M_T = new List<cFandQDetail>();
                foreach (string key in qacontent.PindaanMaklumatTemujanji)
                {
                    P_M_T.Add(new cFandQDetail { Title = "Pindaan Maklumat Temujanji", Question = key, Answer = qacontent.PindaanMaklumatTemujanji[key] });
                }

                // 8.Maklumat Am
                var M_A = new List<cFandQDetail>();
                foreach (string key in qacontent.MaklumatAm)
                {
                    M_A.Add(new cFandQDetail { Title = "Maklumat Am", Question = key, Answer = qacontent.MaklumatAm[key] });
                }


                // Mount to QAA List

                return _QaA = new List<cFandQHeader>()
                {
                    new cFandQHeader()
                    {
                        // Header titles here are literals matching the Title given to each
                        // section's items, so ViewDetail shows the same text as the tapped header.
                        Title = "Pendaftaran Sebagai Pengguna",
                        Item = P_P_U
                    },
                    new cFandQHeader()
                    {
                        Title = "Membuat Temujanji Baru",
                        Item = M_T_B
                    },
                    new cFandQHeader()
                    {
                        Title = "Pembayaran",
                        Item = Pm
                    },
                    new cFandQHeader()
                    {
                        Title = "Semakan Status Temujanji",
                        Item = S_S_T
                    },
                    new cFandQHeader()
                    {
                        Title = "Pembatalan Dan Pemulangan Bayaran Temujanji",
                        Item = P_D_P_B_T
                    },
                    new cFandQHeader()
                    {
                        Title = "Penjadualan Semula Temujanji",
                        Item = P_S_T
                    },
                    new cFandQHeader()
                    {
                        Title = "Pindaan Maklumat Temujanji",
                        Item = P_M_T
                    },
                    new cFandQHeader()
                    {
                        Title = "Maklumat Am",
                        Item = M_A
                    },
                };

            }
        }


        /// <summary>
        /// English counterpart of QaA: the same eight qacontent members, with English section
        /// titles, and the same _QaA cache, so it returns whatever list is already stored there
        /// even if QaA built it.
        /// </summary>
        public List<cFandQHeader> QaAEN
        {
            get
            {
                if (_QaA != null)
                    return _QaA;

                // 1.Pendaftaran Sebagai Pengguna
                var P_P_U = new List<cFandQDetail>();
                // Two-argument overload of the qacontent constructor, in place of the one-argument
                // form used by QaA.
                var qacontent = new BRADEBEX.Droid.Class.qacontent(GlobalVariable.Careline, "");
                foreach (string key in qacontent.PendaftaranSebagaiPengguna)
                {
                    P_P_U.Add(new cFandQDetail { Title = "Register As User", Question = key, Answer = qacontent.PendaftaranSebagaiPengguna[key] });
                }

                // 2.Membuat Temujanji Baru
                var M_T_B = new List<cFandQDetail>();
                foreach (string key in qacontent.MembuatTemujanjiBaru)
                {
                    M_T_B.Add(new cFandQDetail { Title = "Make New Appointment", Question = key, Answer = qacontent.MembuatTemujanjiBaru[key] });
                }

                // 3.Pembayaran
                var Pm = new List<cFandQDetail>();
                foreach (string key in qacontent.Pembayaran)
                {
                    Pm.Add(new cFandQDetail { Title = "Payment", Question = key, Answer = qacontent.Pembayaran[key] });
                }

                // 4.Semakan Status Temujanji
                var S_S_T = new List<cFandQDetail>();
                foreach (string key in qacontent.SemakanStatusTemujanji)
                {
                    S_S_T.Add(new cFandQDetail { Title = "Check Appointment Status", Question = key, Answer = qacontent.SemakanStatusTemujanji[key] });
                }

                // 5.Pembatalan Dan Pemulangan Bayaran Temujanji
                var P_D_P_B_T = new List<cFandQDetail>();
                foreach (string key in qacontent.PembatalanDanPemulanganBayaranTemujanji)
                {
                    P_D_P_B_T.Add(new cFandQDetail { Title = "Cancellation of Appointment and Refund", Question = key, Answer = qacontent.PembatalanDanPemulanganBayaranTemujanji[key] });
                }

                // 6.Penjadualan Semula Temujanji
                var P_S_T = new List<cFandQDetail>();
                foreach (string key in qacontent.PenjadualanSemulaTemujanji)
                {
                    P_S_T.Add(new cFandQDetail { Title = "Reschedule of Appointment", Question = key, Answer = qacontent.PenjadualanSemulaTemujanji[key] });
                }

                // 7.Pindaan Maklumat Temujanji
                var P_M_T = new List<cFandQDetail>();
                foreach (string key in qacontent.PindaanMaklumatTemujanji)
                {
                    P_M_T.Add(new cFandQDetail { Title = "Change of Appointment Details", Question = key, Answer = qacontent.PindaanMaklumatTemujanji[key] });
                }

                // 8.Maklumat Am
                var M_A = new List<cFandQDetail>();
                foreach (string key in qacontent.MaklumatAm)
                {
                    M_A.Add(new cFandQDetail { Title = "General Information", Question = key, Answer = qacontent.MaklumatAm[key] });
                }


                // Mount to QAA List

                return _QaA = new List<cFandQHeader>()
                {
                    new cFandQHeader()
                    {
                        // Titles come from each list's first item, so every section except the
                        // last must yield at least one entry or indexing [0] throws
                        // ArgumentOutOfRangeException; the last header uses a literal instead.
                        Title = P_P_U[0].Title,
                        Item = P_P_U
                    },
                    new cFandQHeader()
                    {
                        Title = M_T_B[0].Title,
                        Item = M_T_B
                    },
                    new cFandQHeader()
                    {
                        Title = Pm[0].Title,
                        Item = Pm
                    },
                    new cFandQHeader()
                    {
                        Title = S_S_T[0].Title,
                        Item = S_S_T
                    },
                    new cFandQHeader()
                    {
                        Title = P_D_P_B_T[0].Title,
                        Item = P_D_P_B_T
                    },
                    new cFandQHeader()
                    {
                        Title = P_S_T[0].Title,
                        Item = P_S_T
                    },
                    new cFandQHeader()
                    {
                        Title = P_M_T[0].Title,
                        Item = P_M_T
                    },
                    new cFandQHeader()
                    {
                        Title = "General Information",
                        Item = M_A
                    },
                };

            }
        }
    }
}
