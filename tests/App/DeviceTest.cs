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

        public void Dispose()
        {
            Device.Dispose();
            Server.Dispose();
            CardGateway.ApproveNext = false;
            Stubs.Server.FpxGateway.ApproveNext = false;
        }
    }
}
