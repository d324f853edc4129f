/*
 * Shows one reservation passed in as JSON through the starting intent: its fields go into a
 * tappable list, and a QR code is built from it on a background thread. OnCreate deserializes the
 * reservation, fills the list, sizes its container and queues DisplayBarcode. DisplayBarcode
 * encrypts the barcode text with Encrypt, renders it, and hands the bitmap to the image view on
 * the UI thread. The shared bitmap field stays null until rendering finishes, so a tap on the code
 * before then does nothing; after that, the tap opens it in a dialog.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using System.Collections.Generic;
using BRADEBEX.Droid.Adapter;
using BRADEBEX.Droid.Model;
using Newtonsoft.Json;
using System.Linq;
using Android.Content;
using Android.Graphics;
using ZXing.Mobile;
using ZXing.Common;
using BRADEBEX.Droid.Helpers.Conveter;
using BRADEBEX.Droid.Fragments;
using Android.Net;
using System.Globalization;
using Android.Util;
using Android.Content.PM;
using Android.Views;
using System.IO;
using System.Text;
using System.Threading;
using System.Security.Cryptography;

namespace BRADEBEX.Droid.Activities
{
    [Activity(Label = "@string/Activity_ReservationDetail",
    ScreenOrientation = ScreenOrientation.Portrait)]
    public class ReservationDetailActivity : BaseActivity
    {
        ListView InspectionListView;
        LinearLayout llInspection;
        ImageView ivBarcode;
        /// <summary>
        /// Written by the thread-pool worker in DisplayBarcode and read on the UI thread by
        /// IvBarcode_Click, hence volatile.
        /// </summary>
        volatile Bitmap bitmap;
        string LogTag = "ReservationDetailActivity";
        cTxReservationList reservationDetail;
        cBarCodeText Barcodetext;
        /// <summary>
        /// Read once, when the activity object is constructed.
        /// </summary>
        string key = Helpers.Settings.BarcodeKey;
        protected override int LayoutResource => Resource.Layout.activity_reservation_detail;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Any exception below is only logged, so the activity stays open with whatever views
            // had been set up before the failure.
            reservationDetail = new cTxReservationList();
            try
            {
                string json = this.Intent.GetStringExtra("ReservationInfo");
                reservationDetail = JsonConvert.DeserializeObject<cTxReservationList>(json);
                Barcodetext = new cBarCodeText(reservationDetail);
                string Barcode = Barcodetext.toJson();
                var adapter = new ListDetailsAdapter(this, reservationDetail.toDisplayList());
                adapter.click += ClickOnTap;

                ivBarcode = FindViewById<ImageView>(Resource.Id.iv_barcode);
                InspectionListView = FindViewById<ListView>(Resource.Id.searchResultLvReservation);
                llInspection = FindViewById<LinearLayout>(Resource.Id.detail_LnLayout);
                // One extra row of height is added to the row count, e.g. 5 display rows give
                // getLayout(6).
                llInspection.LayoutParameters = getLayout(reservationDetail.toDisplayList().Count()+1);
                InspectionListView.Adapter = adapter;
                // ivBarcode is looked up before this is queued because the worker later sets its
                // image through RunOnUiThread.
                ThreadPool.QueueUserWorkItem(o => DisplayBarcode(Barcode));
                ivBarcode.Click += IvBarcode_Click;
            }
            catch (Exception ex)
            {

                Log.Error(LogTag, ex.Message);
            }
        }


        public void ClickOnTap(object sender, string e)
        {
            // Only the "a" tag is handled; any other tag from the adapter is ignored.
            if (e == "a")
            {
                string latitude = reservationDetail.BranchLatitude, longitude = reservationDetail.BranchLongtitude;
                var geoUri = Android.Net.Uri.Parse(string.Format(CultureInfo.InvariantCulture, "http://maps.google.com/maps?daddr={0},{1}", latitude, longitude));
                var mapIntent = new Intent(Intent.ActionView, geoUri);
                StartActivity(mapIntent);
            }
        }

        private void IvBarcode_Click(object sender, EventArgs e)
        {
            if (bitmap == null)
                return;

            FragmentTransaction ft = FragmentManager.BeginTransaction();
            // Removing an earlier dialog with the same tag keeps at most one image dialog shown.
            var prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
            {
                ft.Remove(prev);
            }
            // Putting the transaction on the back stack lets the back button reverse it.
            ft.AddToBackStack(null);
            ImageDialogFregment imageDialog = new ImageDialogFregment(bitmap,this);
            imageDialog.Show(ft, "dialog");
        }

        public Android.Widget.LinearLayout.LayoutParams getLayout(int count)
        {
            // The height is the pixel size of 64dp times count, rounded before multiplying, e.g.
            // at density 2.0 and count 6: 128 * 6 = 768 px.
            Android.Widget.LinearLayout.LayoutParams ll = new LinearLayout.LayoutParams(
     ViewGroup.LayoutParams.FillParent, DpToPx(64)*count);
            return ll;
        }

        private void DisplayBarcode(string barcode)
        {
           
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Width = DpToPx(256),
                    Height = DpToPx(256),
                    Margin = DpToPx(2),
                    PureBarcode = true
                }
            };
            string BarcodeValue = Encrypt(barcode);
            writer.Renderer = new ZXing.Mobile.BitmapRenderer();
            // The encrypted text is cut to at most 619 characters before encoding.
            bitmap = writer.Write(BarcodeValue.Substring(0, Math.Min(BarcodeValue.Length, 619)));
            MemoryStream stream = new MemoryStream();

            bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            stream.Position = 0;

            RunOnUiThread(() => ivBarcode.SetImageBitmap(bitmap));
        }

        public int DpToPx(int dp)
        {
            // ApplyDimension scales by the display density and the cast truncates, e.g. 256dp at
            // density 1.5 gives 384 px.
            int pixel = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, Android.App.Application.Context.Resources.DisplayMetrics);
            return pixel;
        }

        public string Encrypt(string toEncrypt)
        {
            ASCIIEncoding ascEncoding = new ASCIIEncoding();
            string _key = key;
            string _iv = "";
            // Leading and trailing slashes are stripped first; ASCIIEncoding turns any non-ASCII
            // character into '?'.
            byte[] clearBytes = ascEncoding.GetBytes(toEncrypt.Trim('/'));
            // Shorter keys are padded with NUL characters up to 24 bytes, the Triple DES key size.
            byte[] rgbKey = ascEncoding.GetBytes(_key.PadRight(24, '\0'));
            byte[] rgbIV = ascEncoding.GetBytes(_iv.PadLeft(8, '\0'));

            TripleDESCryptoServiceProvider cryptoProvider = new TripleDESCryptoServiceProvider();
            cryptoProvider.Key = rgbKey;
            cryptoProvider.IV = rgbIV;
            cryptoProvider.Mode = CipherMode.CBC;
            cryptoProvider.Padding = PaddingMode.PKCS7;
            ICryptoTransform transform = cryptoProvider.CreateEncryptor();
            // PKCS7 pads to the next 8-byte block, so a 20-byte input gives 24 bytes of cipher
            // text and a 32-character Base64 string.
            byte[] enc = transform.TransformFinalBlock(clearBytes, 0, clearBytes.Length);
            cryptoProvider.Clear();
            return Convert.ToBase64String(enc);
        }

    }
}
