/*
 * Drives the booking wizard on a device by sending text commands through Do and asserting on the
 * screen dump each command returns. OpenCart logs in and reaches step 1, Inspection passes step 2,
 * and Book chains them through all seven steps for one vehicle and returns the cart screen. Day
 * and Hold bypass the wizard and call the server through the app's web client with the logged-in
 * token and user id, to learn open days and fill slots before the wizard reaches them, so each
 * test calls OpenCart first. Two tests move GlobalVariable.TimeToEnd to drive the cart's
 * countdown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Host;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;
using Xunit;

namespace BRADEBEX.Tests.App
{
    public class BookingTests : DeviceTest
    {
        /// <summary>Logs in and opens the wizard from the main screen's add button.</summary>
        void OpenCart()
        {
            LogIn();
            // Do returns the screen as text, so checking for the step caption proves the wizard
            // opened.
            Assert.Contains("Step 1 of 7", Do("click fab_addVec"));
        }

        /// <summary>Ticks the inspection (and its first reason when asked) and passes step 2, keeping the first branch.</summary>
        string Inspection(int row)
        {
            // The reason list appears only for some inspection types, so the screen after ticking
            // the row is searched for lvReason; without a reason, step 2 refuses to advance, as
            // StepsOneAndTwoStopOnWrongInput shows.
            if (Do("item lvInspectionType " + row).Contains("lvReason")) Do("item lvReason 0");
            return Do("click fabNext");
        }

        /// <summary>The n-th open day from three days ahead, as the server offers days to the app.</summary>
        DateTime Day(int n) => new LocalWeb(GlobalVariable.Token.AccessToken).FetchReservationDate(new cReservationDateInput
        {
            VehicleCategoryId = 102, VehicleTypeId = 111, BodyTypeId = 121, UsageClassId = 136, BranchId = 4, InspectionTypeId = 162,
            DateFrom = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd")
        }).Result[n].ReservationDate;

        /// <summary>Steps 1 to 7 for one vehicle: the inspection row, the n-th open day, the slot row; the owner attends.</summary>
        string Book(string regNo, string chassis, int inspection, int day, int slot)
        {
            Assert.Contains("Step 2 of 7", Vehicle(regNo, chassis));
            Assert.Contains("Step 3 of 7", Inspection(inspection));
            // Passes step 3 with whatever branch is preselected.
            Do("click fabNext");
            // The date is taken from the server's own list of open days, so the calendar accepts
            // it; a disabled date makes Do throw, as AFullDayCannotBePickedAndAFullSlotIsRefused
            // shows.
            Do("date cvDate " + Day(day).ToString("yyyy-MM-dd"));
            Do("click fabNext");
            Do("item lvTimeSlot " + slot);
            Do("click fabNext");
            Do("check radio1");
            Do("click fabNext");
            // The confirmation returns the cart, which the tests read for totals.
            return Do("click btnConfirmation");
        }

        /// <summary>
        /// Places held by another booking of the user, made through the app's web client: ownership transfer
        /// (RM 30, lane 1) of a light saloon at Shah Alam (light vehicles); private or commercial (taxi).
        /// </summary>
        void Hold(DateTime at, int count, bool priv = false)
        {
            // One reservation per iteration, so count is the number of places taken in the slot at
            // that time.
            for (int i = 0; i < count; i++)
            {
                // Within one call the chassis joins the slot time and the loop index, e.g. 08:30
                // on 5 March with i = 2 gives "H030508302".
                var tx = new cTxReservationInput
                {
                    TxType = 'B', UserId = GlobalVariable.UserID, InspectionAmount = 30, ProcessingFee = 3.5m, GstPercent = 6,
                    TxReservationDetail = new Api_TxReservationDetail
                    {
                        ChassisNo = $"H{at:MMddHHmm}{i}", VehicleCategoryId = priv ? 101 : 102, VehicleTypeId = 111, BodyTypeId = 121, UsageClassId = priv ? 131 : 136,
                        BranchId = 4, LaneCategoryId = 1, ReservationSlot = at.ToString("yyyy-MM-dd HH:mm:ss"),
                        ReservationInspections = new List<cInspection> { new cInspection { InspectionTypeId = 162, InspectionPrice = 30 } }
                    }
                };
                // Result blocks on the call, and the assertion fails the test if the server
                // refuses the hold.
                Assert.True(new LocalWeb(GlobalVariable.Token.AccessToken).InsertTeservation(tx.toTxReservation_New()).Result.IsSuccess);
            }
        }

        /// <summary>The screen once it shows the text, or after five seconds.</summary>
        string WaitFor(string text)
        {
            var screen = "";
            // Polls every 200 ms; if the text never appears, the last screen is returned anyway,
            // so callers must still assert on it.
            for (var end = DateTime.Now.AddSeconds(5); DateTime.Now < end && !screen.Contains(text); Thread.Sleep(200))
                screen = Do("wait");
            return screen;
        }

        [Fact]
        public void ThreeVehiclesInOneCartTheMiddleOneDeletedTotalsFollowToPayment()
        {
            OpenCart();
            // One vehicle at RM 30 plus the RM 3.50 fee is RM 33.50, and 6% GST brings it to RM
            // 35.51.
            var cart = Book("WXY 1234", "CH1234567", 0, 0, 0);
            Assert.Contains("textViewReserveTotal TextView \"RM 35.51\"", cart);

            Do("click fabAdd");
            // The registration check ignores case: "wxy 1234" is refused as a duplicate although
            // its chassis differs.
            Assert.Contains("This vehicle is already in the booking", Vehicle("wxy 1234", "CH7654321"));
            cart = Book("BKT 77", "MH4455667", 5, 0, 1);
            Assert.Contains("SwipeMenuRecyclerView 2 items", cart);
            // Two vehicles: RM 30 + RM 45 = RM 75.00, plus two fees of RM 3.50 = RM 82.00, and 6%
            // GST of RM 4.92 gives RM 86.92.
            Assert.Contains("textViewReserveSubTotal TextView \"RM 75.00\"", cart);
            Assert.Contains("textViewReserveProcessingFees TextView \"RM 7.00\"", cart);
            Assert.Contains("textViewReserveGst TextView \"RM 4.92\"", cart);
            Assert.Contains("textViewReserveTotal TextView \"RM 86.92\"", cart);
            Do("click fabAdd");
            // A third vehicle at RM 65 gives RM 140 + RM 10.50 = RM 150.50, and with 6% GST RM
            // 159.53.
            Assert.Contains("textViewReserveTotal TextView \"RM 159.53\"", Book("AAA 3", "C3", 6, 0, 2));

            // Rows are zero-based with the newest first, so row 2 is the first vehicle booked and
            // row 1 is BKT 77.
            Assert.Contains("WXY 1234", Do("click btnView#2"));
            Do("back");
            Do("click btnBookingDelete#1");
            cart = Do("dialog Confirm");
            Assert.Contains("-- toast \"BKT 77 deleted.\"", cart);
            Assert.Contains("SwipeMenuRecyclerView 2 items", cart);
            Assert.DoesNotContain("tvVehicleRegisrationNo TextView \"BKT 77\"", cart);
            Assert.Contains("tvVehicleRegisrationNo TextView \"AAA 3\"", cart);
            Assert.Contains("tvVehicleRegisrationNo TextView \"WXY 1234\"", cart);
            // After removing the RM 45 vehicle: RM 95 + RM 7 = RM 102, and 6% GST of RM 6.12 gives
            // RM 108.12.
            Assert.Contains("textViewReserveSubTotal TextView \"RM 95.00\"", cart);
            Assert.Contains("textViewReserveProcessingFees TextView \"RM 7.00\"", cart);
            Assert.Contains("textViewReserveGst TextView \"RM 6.12\"", cart);
            Assert.Contains("textViewReserveTotal TextView \"RM 108.12\"", cart);

            // Payment waits for the terms to be agreed, and the card screen must carry the cart's
            // total.
            Assert.Contains("Terms and Conditions", Do("click fabPayment"));
            var pay = Do("dialog Agree");
            Assert.Contains("== CreditCardPayment", pay);
            Assert.Contains("tvTotalAmount TextView \"RM 108.12\"", pay);

            // Going back from the card screen keeps the cart, and adding another vehicle still
            // opens the wizard.
            Assert.Contains("== ReserveAction", Do("back"));
            Do("click fabAdd");
            Assert.Contains("Step 2 of 7", Vehicle("AAA 4", "C4"));
        }

        [Fact]
        public void StepsOneAndTwoStopOnWrongInput()
        {
            OpenCart();
            var step = Do("click fabNext");
            Assert.Contains("etRegNo MaterialEditText \"\" hint \"Registration no.\" error \"Please enter a valid value\"", step);
            // Vehicle runs the extra command before moving on, so a four-digit postcode holds the
            // wizard at step 1.
            step = Vehicle("WXY 1234", "CH1234567", "type etPostCode 4010");
            Assert.Contains("Step 1 of 7", step);
            Assert.Contains("etPostCode MaterialEditText \"4010\" error \"Please enter a valid value\"", step);

            Do("type etPostCode 40100");
            Assert.Contains("Step 2 of 7", Do("click fabNext"));
            Assert.Contains("-- toast \"Please choose an inspection type\"", Do("click fabNext"));
            Do("item lvInspectionType 0");
            Assert.Contains("-- toast \"Please choose a reason\"", Do("click fabNext"));
            Do("item lvReason 0");
            Assert.Contains("Step 3 of 7", Do("click fabNext"));

            // Three private bookings held at 08:30 on the first open day make the same vehicle
            // fail at step 1 with the daily limit.
            Hold(Day(0).AddHours(8.5), 3, priv: true);
            Do("back");
            step = Do("back");
            Assert.Contains("Step 1 of 7", step);
            step = Do("click fabNext");
            Assert.Contains("Step 1 of 7", step);
            Assert.Contains("-- toast \"No more than 3 private vehicles can be booked a day by one user.\"", step);
            // With another category and usage the vehicle no longer counts against the private
            // limit, so step 1 passes.
            Do("select spCategory 1");
            Do("select spUsage 5");
            Assert.Contains("Step 2 of 7", Do("click fabNext"));
        }

        [Fact]
        public void BranchesFollowTheVehicleTypeAndTheInspection()
        {
            OpenCart();
            Vehicle("WXY 1234", "CH1234567");
            Assert.Contains("(0 of 3: Shah Alam (light vehicles)|Banting|Subang 2)", Inspection(0));
            Do("back");
            Do("back");
            // Another category, type, body and usage change the branch list after step 2.
            Vehicle("BLK 9", "CH99", "select spCategory 1", "select spVehicleType 1", "select spBodyType 3", "select spUsage 1");
            Assert.Contains("(0 of 2: Shah Alam (heavy vehicles)|Subang 2)", Inspection(0));
            Do("back");
            // Back on step 2, row 0 is tapped again before Inspection picks row 2, and the list
            // grows to three branches.
            Do("item lvInspectionType 0");
            Assert.Contains("(0 of 3: Shah Alam (heavy vehicles)|Banting|Subang 2)", Inspection(2));
        }

        [Fact]
        public void AFullDayCannotBePickedAndAFullSlotIsRefused()
        {
            OpenCart();
            DateTime full = Day(0), day = Day(1);
            // Holds across the first open day's slots from 08:30 to 17:00 fill it, so the calendar
            // disables it.
            foreach (var hour in new[] { 8.5, 9.5, 10.5, 11.5, 14, 15, 16 }) Hold(full.AddHours(hour), 3);
            Hold(full.AddHours(17), 2);
            Hold(day.AddHours(8.5), 3);
            // On the second day 08:30 is full and 09:30 keeps one place, which the user takes
            // below.
            Hold(day.AddHours(9.5), 2);
            Vehicle("WXY 1234", "CH1234567");
            Inspection(0);
            Do("click fabNext");
            // Picking a disabled date makes Do throw a DeviceException instead of returning a
            // screen.
            Assert.Contains("is disabled", Assert.Throws<DeviceException>(() => Do("date cvDate " + full.ToString("yyyy-MM-dd"))).Message);

            Do("date cvDate " + day.ToString("yyyy-MM-dd"));
            Assert.Matches(@"\[0\]\s+trItem TableRow\s+tvTime TextView ""[^""]+""\s+tvStatus TextView ""Full""", Do("click fabNext"));
            Do("item lvTimeSlot 0");
            Assert.Contains("Please choose a time slot.", Do("click fabNext"));
            Do("dialog OK");
            Do("item lvTimeSlot 1");
            Do("click fabNext");
            Do("check radio1");
            Do("click fabNext");
            // Another booking takes the last 09:30 place between step 7 and the confirmation, so
            // the server refuses it and the wizard stays on step 7.
            Hold(day.AddHours(9.5), 1);
            var screen = Do("click btnConfirmation");
            Assert.Contains("-- toast \"The selected time slot is full. Please choose another time.\"", screen);
            Assert.Contains("Step 7 of 7", screen);
        }

        [Fact]
        public void TheCartWarnsIsExtendedAndTimesOut()
        {
            OpenCart();
            Book("WXY 1234", "CH1234567", 0, 0, 0);
            // Moving the cart's end 30 seconds ahead brings up the warning while the countdown
            // reads under a minute.
            GlobalVariable.TimeToEnd = DateTime.Now.AddSeconds(30);
            var screen = WaitFor("Tap Close to extend it.");
            Assert.Contains("tvCountDown TextView \"00:", screen);
            Do("dialog Close");
            // Close extends the cart, and the countdown goes back to a reading of 14 minutes.
            Assert.Contains("tvCountDown TextView \"14:", WaitFor("tvCountDown TextView \"14:"));

            Assert.Contains("Terms and Conditions", Do("click fabPayment"));
            Do("dialog Disagree");
            // After the terms are refused, the cart's end is set to now, and the expired cart
            // returns the app to the main screen.
            GlobalVariable.TimeToEnd = DateTime.Now;
            Assert.Contains("== MainActivity", WaitFor("== MainActivity"));
        }
    }
}
