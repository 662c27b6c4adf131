/*
 * Runs one set of package-list and console tests against the Form1 windows of the assemblies
 * aliased WinfixNEW203 and WinfixNEW200, through one empty subclass each. Every test starts from a
 * freshly emptied packages folder of the current user that holds four package folders. The
 * window's list is expected to show, in name order, only the two that its filter does not hide.
 */
extern alias WinfixNEW203;
extern alias WinfixNEW200;

using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WinfixNEW.Tests
{
    /// <summary>
    /// The earlier versions of the main window (WinfixNEW-2.0.3, WinfixNEW-2.0.0): their package
    /// list and their console.
    /// </summary>
    public abstract class EarlierWindowTests<TWindow> : WindowTest<TWindow> where TWindow : Form, new()
    {
        private static readonly string Mine = Profile + "/AppData/Local/Packages/";

        // Two of the filter's names hide Microsoft.CredDialogHost; Windows.PrintDialog, hidden
        // too, is last in name order.
        protected EarlierWindowTests()
        {
            // Fresh deletes and recreates the folder, so packages left or removed by an earlier
            // test don't change the list.
            Fresh(Mine);
            foreach (string package in new[] { "Microsoft.BingNews", "Microsoft.CredDialogHost", "Microsoft.ZuneMusic", "Windows.PrintDialog" })
            {
                Directory.CreateDirectory(Mine + package);
            }
        }

        private CheckedListBox List
        {
            get { return Find<CheckedListBox>("packages_box"); }
        }

        [Fact]
        public void PackagesListsEachPackageThatIsNotHiddenOnce()
        {
            // Clicking twice checks that a second listing replaces the items instead of adding to
            // them.
            Click("packages_button", "packages_button");

            Assert.Equal(new[] { "Microsoft.BingNews", "Microsoft.ZuneMusic" }, List.Items.Cast<string>());
        }

        [Fact]
        public void ApplyRemovesTheTickedPackageAndListsTheRestThatAreNotHidden()
        {
            Click("packages_button");
            // Index 1 is the second of the two shown names, whose folder is expected to be
            // deleted.
            List.SetItemChecked(1, true);

            Click("packages_apply");

            Assert.False(Directory.Exists(Mine + "Microsoft.ZuneMusic"));
            Assert.Equal(new[] { "Microsoft.BingNews" }, List.Items.Cast<string>());
        }

        [Fact]
        public void ConsoleDrawsNoRowWhileEmpty()
        {
            // Passes only if drawing row -1 of the empty console throws nothing.
            DrawConsoleRow(-1);
        }
    }

    public class Window203Tests : EarlierWindowTests<WinfixNEW203::WinfixNEW.Form1>
    {
    }

    public class Window200Tests : EarlierWindowTests<WinfixNEW200::WinfixNEW.Form1>
    {
    }
}
