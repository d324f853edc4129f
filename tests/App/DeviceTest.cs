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

        /// <summary>
        /// From the main screen, books one private car (WXY1234, chassis PM2L252S002107) for the given inspection through the
        /// seven steps, the owner attending, and agrees to the terms: the payment screen.
        /// </summary>
        protected string BookToPayment(int inspection = 0)
        {
            Do("click fab_addVec");
            foreach (var (id, text) in new[] { ("etRegNo", "WXY1234"), ("etChassisNo", "PM2L252S002107"), ("etEngineNo", "2NZ7731245"), ("etModel", "Vios"),
                         ("etEngineCapacity", "1500"), ("etSeat", "5"), ("etOwnerName", "Ali Bin Abu"), ("etOwnerIC", "900101105566"), ("etOwnerPhone", "0123456789"),
                         ("etAddress1", "12 Jalan Mawar"), ("etPostCode", "40100"), ("etCity", "Shah Alam") })
                Do($"type {id} {text}");
            Do("click fabNext");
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
