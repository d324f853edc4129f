/*
 * Seeds the server with paid reservations for the test account, logs in, and checks several
 * screens: the history list with its paging and its recovery after a network drop, the transaction
 * detail with its tax-invoice download, the encrypted QR code of an upcoming inspection, and the
 * FAQ screens in two languages. PaidReservation dates each record n days back, so the tests
 * control list order through n. Code pulls the encoded text behind a bitmap widget out of a screen
 * dump, which lets tests compare or decrypt the QR payload.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;
using BRADEBEX.Stubs.Server;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRADEBEX.Tests.App
{
    public class HistoryAndFaqTests : DeviceTest
    {
        /// <summary>A paid reservation of one private car, made n days ago for an inspection three days later.</summary>
        int PaidReservation(int n)
        {
            // The booking time is 09:00 on the day n days ago, which is why the history rows
            // expect "09:00am".
            var made = DateTime.Today.AddDays(-n).AddHours(9);
            // The registration, chassis and engine numbers carry n, so n = 2 gives BKL 4102. The
            // slot is three days after the booking time plus 1.5 hours, which is 10:30. State 3044
            // is the id that the log-in test finds as Selangor.
            var detail = new Api_TxReservationDetail
            {
                RegistrationNo = "BKL " + (4100 + n), ChassisNo = "MHF88" + n, EngineNo = "E55" + n, VehicleCategoryId = 101, VehicleTypeId = 111, BodyTypeId = 121,
                UsageClassId = 131, LaneCategoryId = 1, SeatNo = 5, OwnerName = "Siti Rahman", OwnerICNo = "850505145522", OwnerContactNo = "0129876543", MakerId = 212,
                Model = "City", EngineCapacity = 1497, FuelTypeId = 201, YearMade = 2015, OwnerAddress1 = "3 Jalan Kenanga", OwnerCity = "Klang", OwnerPostcode = "41200",
                OwnerStateId = 3044, BranchId = 4, ReservationSlot = made.AddDays(3).AddHours(1.5).ToString("yyyy-MM-dd HH:mm:ss"), IsOwner = true,
                ReservationInspections = new[] { new cInspection { InspectionTypeId = 162, InspectionPrice = 30m } }.ToList()
            };
            // Returns the transaction id the server assigns. The detail test uses it for the
            // invoice file name and for the checksum in the download link.
            return Server.AddPaidReservation(Email, JObject.FromObject(detail), made);
        }

        /// <summary>
        /// Matches a row of the id, a one-word type, "bitmap", the size and a quoted code, and
        /// returns the code. Regex group values are empty strings when nothing matches, so a
        /// missing image gives "".
        /// </summary>
        static string Code(string screen, string id) => Regex.Match(screen, id + @" \w+ bitmap \d+x\d+ code ""([^""]*)""").Groups[1].Value;

        [Fact]
        public void HistoryListsPaidReservationsNewestFirstTenAtATimeAndLoadsMoreAtTheEnd()
        {
            // Eleven reservations made 3, 6, …, 33 days ago: the newest is 3 days old and the
            // oldest 33.
            for (int n = 1; n <= 11; n++) PaidReservation(n * 3);
            LogIn();
            var screen = Do("nav nav_main_history");
            // The first page holds ten rows, so the 33-day-old reservation is not on screen yet.
            Assert.Contains("rvTransactionHistory RecyclerView 10 items", screen);
            Assert.Matches($@"\[0\]\s+rl RelativeLayout\s+tvDate TextView ""{DateTime.Today.AddDays(-3):dd MMM yyyy} 09:00am""", screen);
            Assert.DoesNotContain(DateTime.Today.AddDays(-33).ToString("dd MMM yyyy"), screen);

            // Scrolling to the end loads the next page, which holds only the eleventh row. A
            // further scroll finds nothing more, and the count stays at 11.
            screen = Do("scroll rvTransactionHistory");
            Assert.Contains("rvTransactionHistory RecyclerView 11 items", screen);
            Assert.Matches($@"\[10\]\s+rl RelativeLayout\s+tvDate TextView ""{DateTime.Today.AddDays(-33):dd MMM yyyy} 09:00am""", screen);
            Assert.Contains("rvTransactionHistory RecyclerView 11 items", Do("scroll rvTransactionHistory"));
        }

        [Fact]
        public void HistoryOutlivesANetworkDropWhileLoadingMoreOrCounting()
        {
            for (int n = 1; n <= 11; n++) PaidReservation(n * 3);
            LogIn();
            Do("nav nav_main_history");
            string ip = LocalWeb.ip;
            // Points the app at a local address other than the server, so the load-more request
            // fails and the list must keep its ten rows.
            LocalWeb.ip = "http://127.0.0.1:9/";
            Assert.Contains("rvTransactionHistory RecyclerView 10 items", Do("scroll rvTransactionHistory"));
            // With the address restored, the same scroll loads the eleventh row, which shows the
            // failed page was not counted as loaded.
            LocalWeb.ip = ip;
            Assert.Contains("rvTransactionHistory RecyclerView 11 items", Do("scroll rvTransactionHistory"));

            Do("back");
            // The summary route answers with an empty list and at the same time breaks the
            // address, so the requests after it fail. The app must stay on the main screen and
            // show a toast.
            Server.Host.Map("api/RALLEVIA/GetReservationHistorySummary", r => { LocalWeb.ip = "http://127.0.0.1:9/"; return HttpReply.Json(new object[0]); });
            var screen = Do("nav nav_main_history");
            Assert.Contains("== MainActivity", screen);
            Assert.Contains("-- toast \"Cannot reach the server\"", screen);
        }

        [Fact]
        public void TransactionDetailShowsTotalsAndDownloadsTheTaxInvoiceByItsChecksumLink()
        {
            // With n = 2 the reservation is BKL 4102 with one 30.00 inspection.
            int txId = PaidReservation(2);
            LogIn();
            Do("nav nav_main_history");
            var screen = Do("item rvTransactionHistory 0");
            // The totals add up: subtotal 30.00 + tax 2.01 + gateway fee 3.50 = 35.51.
            foreach (var row in new[] { "tvSubTotalValLay TextView \"RM 30.00\"", "tvGstValLay TextView \"RM 2.01\"", "tvPaymentGatewayFeeValLay TextView \"RM 3.50\"",
                                        "tvTotalValLay TextView \"RM 35.51\"", "tvVecRegNo TextView \"BKL 4102\"" })
                Assert.Contains(row, screen);
            Assert.Contains("http://www.vehicleinspection.example/en/index.html", Do("menu menu_share"));

            // The first press asks for the storage permission. After Allow, the second press
            // starts the download, so exactly one download exists.
            Do("menu menuTHDDownload");
            Do("dialog Allow");
            Do("menu menuTHDDownload");
            var download = Device.Downloads.Single();
            Assert.Equal("successful", download.Status);
            var pdf = File.ReadAllText(Path.Combine(Device.DownloadsDir, $"TaxInvoice-{txId}.pdf"));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("(Total   RM 35.51)", pdf);

            // The URL ends with the reservation number and then the checksum.
            var parts = download.Url.Split('/');
            string reservationNo = parts[parts.Length - 2];
            Assert.Contains("Reservation no: " + reservationNo, pdf);
            // The checksum is the decimal CRC16 of "reservationNo$txId#0".
            Assert.Equal(new CRC16Generator().ComputeChecksum($"{reservationNo}${txId}#0").ToString(), parts.Last());
            // A fixed input with a known result pins the CRC16 variant, rather than only checking
            // that the generator agrees with itself.
            Assert.Equal(32470, new CRC16Generator().ComputeChecksum("SH1E3A04$20005#0"));

            // View opens the reservation detail, whose barcode image must carry a non-empty code.
            screen = Do("click btnView");
            Assert.Contains("== ReservationDetailActivity", screen);
            Assert.Contains("txtDetail TextView \"BKL 4102\"", screen);
            Assert.NotEmpty(Code(screen, "iv_barcode"));
        }

        [Fact]
        public async Task AnUpcomingInspectionOpensItsDetailWithAQrCodeThatDecryptsBackToTheReservation()
        {
            LogIn();
            // Paying by card with the gateway set to approve puts the booked car on the main
            // screen's upcoming list.
            BookToPayment();
            foreach (var command in new[] { "type etNameOnCard AMINAH ALI", "type etCardNumber 4111111111111111", "select spnMM 12", "select spnYY 3", "type etCVV 123" })
                Do(command);
            CardGateway.ApproveNext = true;
            Assert.Contains("== DisplayReceiptActivity", Do("click btnPayment"));
            Do("back");

            var screen = Do("item rvList 0");
            Assert.Contains("== ReservationDetailActivity", screen);
            Assert.Contains("txtDetail TextView \"PM2L252S002107\"", screen);
            string code = Code(screen, "iv_barcode");
            // The app's stored key equals the server's system value, so a successful decryption
            // with it shows the code was made with that key.
            Assert.Equal(Server.SystemValue("BarcodeKey"), Settings.BarcodeKey);
            // Triple DES in CBC mode with PKCS7 padding and an IV of eight zero bytes. The key
            // text is padded with zero bytes to the 24-byte key length.
            var des = new TripleDESCryptoServiceProvider { Key = Encoding.ASCII.GetBytes(Settings.BarcodeKey.PadRight(24, '\0')), IV = new byte[8], Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 };
            var cipher = Convert.FromBase64String(code);
            var qr = JObject.Parse(Encoding.ASCII.GetString(des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length)));
            // Passing the decrypted JSON to the app's own client shows that the payload alone is
            // enough to look the reservation up again.
            var booked = await new LocalWeb(GlobalVariable.Token.AccessToken).GetUpcommingDetails(qr.ToObject<UpcommingInspectionInput>());
            Assert.Equal(("WXY1234", "PM2L252S002107"), ((string)qr["RegistrationNo"], (string)qr["ChassisNo"]));
            Assert.Equal((booked.RegistrationNo, booked.ChassisNo), ("WXY1234", "PM2L252S002107"));

            // Tapping the barcode shows it enlarged with the same code, and tapping the enlarged
            // image must not open a dialog.
            screen = Do("click iv_barcode");
            Assert.Equal(code, Code(screen, "ivImageDisplay"));
            Assert.DoesNotContain("-- dialog", Do("click ivImageDisplay"));
        }

        [Fact]
        public void FaqShowsTheAnswersInTheChosenLanguageAndDownloadsTheFaqDocument()
        {
            LogIn();
            var screen = Do("nav nav_main_faqs");
            Assert.Contains("tvTitle TextView \"Payment\"", screen);
            // Item 2 opens the Payment topic, whose title is also shown on the detail screen.
            screen = Do("item rvFaqTitle 2");
            Assert.Contains("== FnAAction \"Payment\"", screen);
            Assert.Contains("tvDetail TextView \"MyDORLAVO requires all the payments to be made online.\"", screen);
            Assert.Contains("rvFaqTitle RecyclerView 8 items", Do("back"));
            // As with the invoice, the first press asks for permission and the second one saves
            // the file.
            Do("click btnDownloadFaq");
            Do("dialog Allow");
            Do("click btnDownloadFaq");
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(Device.DownloadsDir, "ChineseFQA.pdf")));

            Do("back");
            Do("nav nav_main_setting");
            // Settings item 1 is the language choice.
            Do("item lvSetting 1");
            Do("dialog Bahasa Melayu");
            Do("back");
            Do("nav nav_main_faqs");
            screen = Do("item rvFaqTitle 2");
            // After the switch to Bahasa Melayu, the same topic shows its Malay title and answer.
            Assert.Contains("== FnAAction \"Pembayaran\"", screen);
            Assert.Contains("tvDetail TextView \"Ya. Pelanggan perlu membuat bayaran pemeriksaan bagi mengesahkan temujanji.\"", screen);
        }
    }
}
