/*
 * Checks one click of the optimization apply button against registry values, service and task
 * files, two folders and a network log, all under the current folder. Services are files holding a
 * status word, which ServiceController reads and Stop overwrites with Stopped. Tasks are files
 * that TaskFolder.DeleteTask removes. The network commands may reach the log after the click
 * returns, so the test polls for them; the other results are checked at once.
 */
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace WinfixNEW.Tests
{
    public class OptimizationTests : WindowTest
    {
        private const string Services = "C:/Windows/System32/services/";
        private const string Tasks = "C:/Windows/System32/Tasks/";
        private const string NetworkLog = "C:/Windows/Logs/network.log";

        [Fact]
        public void ApplyRunsEveryStepToItsEnd()
        {
            Fresh(Services);
            foreach (string service in new[] { "DiagTrack", "SysMain", "RemoteRegistry" })
            {
                File.WriteAllText(Services + service, "Running");
            }
            // Task names hold folder parts, so each parent folder is created before its file is
            // written.
            Fresh(Tasks);
            string[] tasks = { "Microsoft/Windows/AppID/SmartScreenSpecific", "Microsoft/Windows/Autochk/Proxy", "NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}" };
            foreach (string task in tasks)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Tasks + task));
                File.WriteAllText(Tasks + task, "<Task/>");
            }
            // The temp folder itself and the cache folder are expected to stay, with a file and a
            // nested folder inside them to be removed.
            string temp = Path.GetTempPath();
            string discordCache = Profile + "/AppData/Roaming/discord/Cache";
            Directory.CreateDirectory(discordCache);
            File.WriteAllText(Path.Combine(temp, "left.tmp"), "x");
            Directory.CreateDirectory(Path.Combine(temp, "setup"));
            File.WriteAllText(Path.Combine(temp, "setup/part.tmp"), "x");
            File.WriteAllText(discordCache + "/data_0", "x");
            // Deleting the log first means the wait below counts only the lines written during
            // this click.
            File.Delete(NetworkLog);

            Click("optimization_button", "opt_apply_button");

            using (RegistryKey stickyKeys = Registry.CurrentUser.OpenSubKey(@"Control Panel\Accessibility\StickyKeys"))
            using (RegistryKey delivery = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager"))
            using (RegistryKey games = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Multimedia\SystemProfile\Tasks\Games"))
            using (RegistryKey diagTrack = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\DiagTrack"))
            {
                // Flags is expected as the string "506" and the other three as integers, so the
                // kind of each value is checked too.
                Assert.Equal("506", stickyKeys.GetValue("Flags"));
                Assert.Equal(0, delivery.GetValue("ContentDeliveryAllowed"));
                Assert.Equal(8, games.GetValue("GPU Priority"));
                Assert.Equal(4, diagTrack.GetValue("Start"));
            }
            Assert.All(new[] { "DiagTrack", "SysMain", "RemoteRegistry" }, service => Assert.Equal("Stopped", File.ReadAllText(Services + service)));
            Assert.All(tasks, task => Assert.False(File.Exists(Tasks + task)));
            // Emptied, not removed.
            Assert.Empty(Directory.GetFileSystemEntries(temp));
            Assert.Empty(Directory.GetFileSystemEntries(discordCache));
            Assert.Contains("Folder successfully cleared: " + temp, ConsoleLines);
            // Six netsh lines are the two DNS commands for each of the three adapters; WaitFor
            // polls every 100 ms for up to about ten seconds.
            WaitFor(() => File.Exists(NetworkLog) && File.ReadAllLines(NetworkLog).Count(line => line.StartsWith("netsh")) == 6);
            string[] network = File.ReadAllLines(NetworkLog);
            foreach (string adapter in new[] { "Ethernet", "Wi-Fi", "Ethernet 2" })
            {
                Assert.Contains("netsh interface ipv4 set dns name=" + adapter + " static 8.8.8.8", network);
                Assert.Contains("netsh interface ipv4 ADD dns " + adapter + " 8.8.4.4 Index=2", network);
            }
            Assert.Contains("ipconfig /flushdns", network);
            // No file exists for this service or for this task, so these lines show that missing
            // ones are reported and apply still goes on to its end.
            Assert.Contains("RetailDemo doesn't exist", ConsoleLines);
            Assert.Contains("Task doesn't exist: Microsoft\\Windows\\Maintenance\\WinSAT", ConsoleLines);
            Assert.Contains("Successfully stopped: DiagTrack", ConsoleLines);
            Assert.Equal("Apply", Find<System.Windows.Forms.Button>("opt_apply_button").Text);
            Assert.True(Find<System.Windows.Forms.Button>("opt_apply_button").Enabled);
        }
    }
}
