using System;
using System.Collections.Generic;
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
            Assert.Contains("Step 1 of 7", Do("click fab_addVec"));
        }

        /// <summary>Step 1 for a private saloon in Selangor; extra commands (spinners) run before Next.</summary>
        string Vehicle(string regNo, string chassis, params string[] more)
        {
            foreach (var c in new[] { "type etRegNo " + regNo, "type etChassisNo " + chassis, "type etEngineNo E" + chassis, "type etModel Vios",
                "type etEngineCapacity 1500", "type etSeat 5", "type etOwnerName Ali Bin Abu", "type etOwnerIC 900101105566", "type etOwnerPhone 012-3456789",
                "type etAddress1 12 Jalan Mawar", "type etPostCode 40100", "type etCity Shah Alam", "select spOwnerState 3" })
                Do(c);
            foreach (var c in more) Do(c);
            return Do("click fabNext");
        }

        /// <summary>Ticks the inspection (and its first reason when asked) and passes step 2, keeping the first branch.</summary>
        string Inspection(int row)
        {
            if (Do("item lvInspectionType " + row).Contains("lvReason")) Do("item lvReason 0");
            return Do("click fabNext");
        }

        /// <summary>The n-th day from three days ahead that the calendar lets the user pick.</summary>
        DateTime Day(int n)
        {
            for (var day = DateTime.Today.AddDays(3); ; day = day.AddDays(1))
            {
                try { Do("date cvDate " + day.ToString("yyyy-MM-dd")); }
                catch (DeviceException) { continue; }
                if (n-- == 0) return day;
            }
        }

        /// <summary>Steps 1 to 7 for one vehicle: the inspection row, the n-th open day, the slot row; the owner attends.</summary>
        string Book(string regNo, string chassis, int inspection, int day, int slot)
        {
            Assert.Contains("Step 2 of 7", Vehicle(regNo, chassis));
            Assert.Contains("Step 4 of 7", Do(Inspection(inspection).Contains("Step 3 of 7") ? "click fabNext" : "back"));
            Day(day);
            Do("click fabNext");
            Do("item lvTimeSlot " + slot);
            Do("click fabNext");
            Do("check radio1");
            Do("click fabNext");
            return Do("click btnConfirmation");
        }

        /// <summary>
        /// Places held by another booking of the user, made through the app's web client: ownership transfer
        /// (RM 30, lane 1) of a light saloon at Shah Alam (light vehicles); private or commercial (taxi).
        /// </summary>
        void Hold(DateTime at, int count, bool priv = false)
        {
            for (int i = 0; i < count; i++)
            {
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
                Assert.True(new LocalWeb(GlobalVariable.Token.AccessToken).InsertTeservation(tx.toTxReservation_New()).Result.IsSuccess);
            }
        }

        [Fact]
        public void TwoVehiclesInOneCartOneDeletedTotalsFollowToPayment()
        {
            OpenCart();
            var cart = Book("WXY 1234", "CH1234567", 0, 0, 0);
            Assert.Contains("textViewReserveTotal TextView \"RM 35.51\"", cart);

            Do("click fabAdd");
            Assert.Contains("This vehicle is already in the booking", Vehicle("wxy 1234", "CH7654321"));
            cart = Book("BKT 77", "MH4455667", 5, 0, 1);
            Assert.Contains("SwipeMenuRecyclerView 2 items", cart);
            Assert.Contains("textViewReserveSubTotal TextView \"RM 75.00\"", cart);
            Assert.Contains("textViewReserveProcessingFees TextView \"RM 7.00\"", cart);
            Assert.Contains("textViewReserveGst TextView \"RM 4.92\"", cart);
            Assert.Contains("textViewReserveTotal TextView \"RM 86.92\"", cart);

            Assert.Contains("WXY 1234", Do("click btnView#1"));
            Do("back");
            Do("click btnBookingDelete#1");
            cart = Do("dialog Confirm");
            Assert.Contains("-- toast \"WXY 1234 deleted.\"", cart);
            Assert.Contains("SwipeMenuRecyclerView 1 items", cart);
            Assert.DoesNotContain("tvVehicleRegisrationNo TextView \"WXY 1234\"", cart);
            Assert.Contains("textViewReserveSubTotal TextView \"RM 45.00\"", cart);
            Assert.Contains("textViewReserveProcessingFees TextView \"RM 3.50\"", cart);
            Assert.Contains("textViewReserveGst TextView \"RM 2.91\"", cart);
            Assert.Contains("textViewReserveTotal TextView \"RM 51.41\"", cart);

            Assert.Contains("Terms and Conditions", Do("click fabPayment"));
            var pay = Do("dialog Agree");
            Assert.Contains("== CreditCardPayment", pay);
            Assert.Contains("tvTotalAmount TextView \"RM 51.41\"", pay);
        }
    }
}
