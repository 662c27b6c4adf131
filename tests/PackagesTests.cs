/*
 * Tests the packages panel with two users' package folders: six for the current user and three for
 * a user named other, with one name shared by both. The hidden names are expected to stay out of
 * the list. Apply is expected to remove ticked packages from the current user only, unless
 * check-all is ticked, in which case it reaches every user.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WinfixNEW.Tests
{
    public class PackagesTests : WindowTest
    {
        private static readonly string Mine = Profile + "/AppData/Local/Packages/";
        private const string Other = "C:/Users/other/AppData/Local/Packages/";

        // Hidden ones among them, Windows.PrintDialog last in name order.
        public PackagesTests()
        {
            Fresh(Mine);
            Fresh(Other);
            foreach (string package in new[] { "Microsoft.BingNews", "Microsoft.WindowsCalculator", "Microsoft.ZuneMusic", "Microsoft.Windows.ShellExperienceHost", "Microsoft.UI.Xaml.2.1", "Windows.PrintDialog" })
            {
                Directory.CreateDirectory(Mine + package);
            }
            foreach (string package in new[] { "Microsoft.BingWeather", "Microsoft.WindowsCalculator", "Windows.PrintDialog" })
            {
                Directory.CreateDirectory(Other + package);
            }
        }

        private CheckedListBox List
        {
            get { return Find<CheckedListBox>("packages_box"); }
        }

        /// <summary>
        /// Sorting the names makes the comparison independent of the order in which the folders are
        /// enumerated.
        /// </summary>
        private static string[] Installed(string packages)
        {
            return Directory.GetDirectories(packages).Select(Path.GetFileName).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void PackagesListsTheCurrentUsersPackagesThatAreNotHidden()
        {
            Click("packages_button");

            Assert.Equal(new[] { "Microsoft.BingNews", "Microsoft.WindowsCalculator", "Microsoft.ZuneMusic" }, List.Items.Cast<string>());
        }

        [Fact]
        public void CheckAllTicksAndUnticksEveryItem()
        {
            Click("packages_button");
            CheckBox checkAll = Find<CheckBox>("check_all_packages");

            checkAll.Checked = true;
            Assert.Equal(List.Items.Count, List.CheckedItems.Count);
            checkAll.Checked = false;
            Assert.Empty(List.CheckedItems);
        }

        [Fact]
        public void ApplyRemovesExactlyTheTickedPackages()
        {
            Click("packages_button");
            string[] before = Installed(Mine);

            // With nothing ticked, apply must leave every folder in place.
            Click("packages_apply_button");
            Assert.Equal(before, Installed(Mine));

            // Indexes 1 and 2 are the second and third shown names, and both are expected to be
            // removed.
            List.SetItemChecked(1, true);
            List.SetItemChecked(2, true);
            Click("packages_apply_button");

            Assert.Equal(before.Except(new[] { "Microsoft.WindowsCalculator", "Microsoft.ZuneMusic" }), Installed(Mine));
            // The other user's three folders stay, since without check-all only the current user's
            // packages are removed.
            Assert.Equal(3, Installed(Other).Length);
            Assert.Equal(new[] { "Microsoft.BingNews" }, List.Items.Cast<string>());
        }

        [Fact]
        public void ApplyWithCheckAllRemovesTheTickedPackagesForEveryUser()
        {
            Click("packages_button");
            Find<CheckBox>("check_all_packages").Checked = true;
            // Item 0 is unticked after check-all, so the first name must survive.
            List.SetItemChecked(0, false);

            Click("packages_apply_button");

            Assert.DoesNotContain("Microsoft.WindowsCalculator", Installed(Mine).Concat(Installed(Other)));
            Assert.DoesNotContain("Microsoft.ZuneMusic", Installed(Mine));
            // After an all-users apply, the list holds the remaining packages of both users, each
            // name once.
            Assert.Equal(new[] { "Microsoft.BingNews", "Microsoft.BingWeather" }, List.Items.Cast<string>());
        }
    }
}
