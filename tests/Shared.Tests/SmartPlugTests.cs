using System;
using Shared;
using Xunit;

namespace Shared.Tests
{
    public class SmartPlugTests
    {
        /// <summary>
        /// This empty subclass adds nothing, so it differs from WiimuSmartlink only in being a
        /// managed subclass of the bound type.
        /// </summary>
        class ManagedSmartlink : WiimuSmartlink
        {
        }

        [Fact]
        public void ProvisionsAPlugThroughTheSdk()
        {
            WiimuSmartlink link = WiimuSmartlink.SharedInstance;
            string started = null;
            string stopped = null;
            link.StartProvision("Home", "password1", result => started = result);
            link.StopProvision(result => stopped = result);

            Assert.Contains("Home", started);
            Assert.Contains("Home", stopped);
            Assert.Same(link, WiimuSmartlink.SharedInstance);
            Assert.Same(GlobalInfo.SharedInstance, GlobalInfo.SharedInstance);
            Assert.Throws<ArgumentNullException>(() => link.StartProvision(null, "password1", result => { }));
        }

        [Fact]
        public void ASubclassSendsToItsNativeSuperclass()
        {
            string started = null;
            new ManagedSmartlink().StartProvision("Office", "password1", result => started = result);
            Assert.Contains("Office", started);
        }
    }
}
