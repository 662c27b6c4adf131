/*
 * Tests the ad-block panel's apply button against a hosts file under
 * C:/Windows/System32/drivers/etc of the current folder. Each test writes a known hosts file and
 * deletes served_hosts. The list that apply should write over the hosts file therefore exists only
 * in the test that creates it.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace WinfixNEW.Tests
{
    public class HostsTests : WindowTest
    {
        private const string Etc = "C:/Windows/System32/drivers/etc/";
        private const string Served = "served_hosts";
        private const string OldHosts = "127.0.0.1 localhost\n";

        public HostsTests()
        {
            Fresh(Etc);
            File.WriteAllText(Etc + "hosts", OldHosts);
            // File.Delete does nothing when the file is missing, so this also holds on the first
            // run.
            File.Delete(Served);
        }

        // The copy is done before the click returns, and before the download writes.
        private static void AssertBackedUp()
        {
            Assert.Equal(OldHosts, File.ReadAllText(Directory.GetFiles(Etc, "hosts_old_*").Single()));
        }

        [Fact]
        public void ApplyBacksUpTheHostsFileAndWritesTheServedList()
        {
            string list = "0.0.0.0 ads.example.com\n0.0.0.0 tracker.example.net\n";
            File.WriteAllText(Served, list);

            Click("adblock_button", "block_apply_button");

            AssertBackedUp();
            // The backup's name is hosts_old_ followed only by digits.
            Assert.Matches(@"hosts_old_\d+$", Directory.GetFiles(Etc, "hosts_old_*").Single());
            Assert.Equal(list, File.ReadAllText(Etc + "hosts"));
            Assert.Contains("Downloading is done!", ConsoleLines);
        }

        [Fact]
        public void ApplyLeavesTheHostsFileWhenTheListIsNotThere()
        {
            Click("adblock_button", "block_apply_button");

            AssertBackedUp();
            Assert.Equal(OldHosts, File.ReadAllText(Etc + "hosts"));
            Assert.Contains("Writing Failed!", ConsoleLines);
        }
    }
}
