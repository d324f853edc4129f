/*
 * Tests for the Fabric SDK binding check three things. The first initialises Fabric with a kit and
 * finds that same kit again by its Java class. The second checks that the shared logger filters
 * messages by level when writing to standard error. The third checks that IdManager keeps one
 * device UUID across instances on a started device. The logger test sets LogLevel on the static
 * Fabric.Logger, so that setting stays in place for any later code that uses the same logger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Host;
using Bindings.FabricSdk;
using Bindings.FabricSdk.Services.Common;
using Xunit;

namespace BRADEBEX.Tests.Fabric
{
    [Collection("Device")]
    public class FabricTests
    {
        /// <summary>
        /// Has no members and exists only as a distinct type that GetKit can look up by class.
        /// </summary>
        class TestKit : Kit { }

        [Fact]
        public void FabricWithAKitIsInitialisedAndFindsTheKit()
        {
            var kit = new TestKit();

            Bindings.FabricSdk.Fabric.With(new Bindings.FabricSdk.Fabric.Builder(new Application()).AppIdentifier("com.example.fabric").Kits(kit).Build());

            Assert.True(Bindings.FabricSdk.Fabric.IsInitialized);
            // Assert.Same requires the registered instance itself to come back, not an equal copy.
            Assert.Same(kit, Bindings.FabricSdk.Fabric.GetKit(Java.Lang.Class.FromType(typeof(TestKit))));
        }

        [Fact]
        public void TheLoggerWritesOnlyMessagesAtItsLevelOrAbove()
        {
            var logger = Bindings.FabricSdk.Fabric.Logger;
            // At this level the asserts below expect D output to be dropped and W output to be
            // written.
            logger.LogLevel = 5;
            var log = new StringWriter();
            var stderr = Console.Error;
            // Console.Error is process-wide, so the finally block restores it even if a logging
            // call throws.
            Console.SetError(log);
            try {
                logger.D("FabricTests", "below the level");
                logger.W("FabricTests", "at the level");
            } finally {
                Console.SetError(stderr);
            }

            Assert.DoesNotContain("below the level", log.ToString());
            Assert.Contains("W/FabricTests: at the level", log.ToString());
        }

        [Fact]
        public void TheIdManagerKeepsTheDeviceUuidAndAnswersWhatTheDeviceHas()
        {
            // A uniquely named temp directory gives each run its own storage root for the device.
            var device = Device.Start(Path.Combine(Path.GetTempPath(), "fabric-" + Guid.NewGuid().ToString("N")), typeof(Activity));
            try {
                var context = device.CurrentActivity;
                // Two separate IdManager instances are compared, so the UUID must be kept between
                // them and not regenerated per instance.
                var first = new IdManager(context, "com.example.fabric", null, new List<Kit>()).DeviceUUID;
                var ids = new IdManager(context, "com.example.fabric", null, new List<Kit>());

                Assert.False(string.IsNullOrEmpty(first));
                Assert.Equal(first, ids.DeviceUUID);
                Assert.Null(ids.AdvertisingId);
                Assert.Null(ids.IsLimitAdTrackingEnabled());
                Assert.Null(ids.InstallerPackageName);
                Assert.True(ids.CanCollectUserIds());
            } finally {
                device.Dispose();
            }
        }
    }
}
