using System;
using System.IO;
using System.Reflection;
using Android.Host;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Class;
using BRADEBEX.Stubs.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRADEBEX.Tests.App
{
    /// <summary>
    /// Each test gets a fresh server stand-in and a fresh device running the app from its launcher, as the start does.
    /// </summary>
    public abstract class DeviceTest : IDisposable
    {
        protected const string Email = "tester@example.com", Password = "Tester123";
        protected readonly BookingServer Server = new BookingServer();
        protected readonly Device Device;

        protected DeviceTest()
        {
            LocalWeb.ip = Server.Start();
            Network.Clear();
            Server.MapGatewayHosts(Network.Map);
            typeof(GlobalVariable).GetField("_Db", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            GlobalVariable.BankList = null;
            var app = typeof(BaseActivity).Assembly;
            Device = Device.Start(Path.GetDirectoryName(new Uri(app.CodeBase).LocalPath), app);
        }

        protected string Do(string command) => Device.Do(command);

        protected string LogIn(string email = Email, string password = Password)
        {
            Do("type etEmail " + email);
            Do("type etPassword " + password);
            return Do("click btnLogIn");
        }

        /// <summary>Step 1 for a private saloon in Selangor; extra commands (spinners) run before Next.</summary>
        protected string Vehicle(string regNo, string chassis, params string[] more)
        {
            foreach (var c in new[] { "type etRegNo " + regNo, "type etChassisNo " + chassis, "type etEngineNo E" + chassis, "type etModel Vios",
                "type etEngineCapacity 1500", "type etSeat 5", "type etOwnerName Ali Bin Abu", "type etOwnerIC 900101105566", "type etOwnerPhone 012-3456789",
                "type etAddress1 12 Jalan Mawar", "type etPostCode 40100", "type etCity Shah Alam", "select spOwnerState 3" })
                Do(c);
            foreach (var c in more) Do(c);
            return Do("click fabNext");
        }

        /// <summary>
        /// From the main screen, books one private car (WXY1234, chassis PM2L252S002107) for the given inspection through the
        /// seven steps, the owner attending, and agrees to the terms: the payment screen.
        /// </summary>
        protected string BookToPayment(int inspection = 0)
        {
            Do("click fab_addVec");
            Vehicle("WXY1234", "PM2L252S002107");
            if (Do("item lvInspectionType " + inspection).Contains("lvReason")) Do("item lvReason 0");
            Do("click fabNext");
            Do("click fabNext");
            if (Do("click fabNext").Contains("[Proceed]")) Do("dialog Proceed");
            foreach (var command in new[] { "item lvTimeSlot 0", "click fabNext", "check radio1", "click fabNext", "click btnConfirmation", "click fabPayment" })
                Do(command);
            return Do("dialog Agree");
        }

        public void Dispose()
        {
            Device.Dispose();
            Server.Dispose();
            CardGateway.ApproveNext = false;
            Stubs.Server.FpxGateway.ApproveNext = false;
        }
    }
}
