/*
 * Lets the user apply system changes from one form, whose side menu switches between three panels.
 * The optimization panel writes registry values, stops services and deletes scheduled tasks. The
 * blocking panel backs up the hosts file and overwrites it with a downloaded copy. The packages
 * panel lists app packages through an in-process PowerShell runspace and removes the ones the user
 * checks. Every step reports progress by appending a coloured MyListBoxItem to the owner-drawn
 * console list, which opt_console_DrawItem paints, and the work runs synchronously inside the
 * click handlers. check_all_packages is shared state: it ticks every package row and also decides
 * whether listing and removal cover all user accounts.
 */
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Management.Automation;
using System.Net;
using System.Security.Principal;
using System.ServiceProcess;

using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace WinfixNEW
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// The form constructor. InitializeComponent creates the controls the handlers below read
        /// and write: console, the three panels, the side-menu buttons, packages_box,
        /// check_all_packages, version_label, date and the apply buttons. No handler can rely on
        /// them until it has returned.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /*__________________________________
         * BUTTON AND OBJECT ROUNDING START *
         ***********************************/

        public class RoundButton : Button
        {
            /// <summary>
            /// Reshapes the button on every paint by turning an ellipse inscribed in the current
            /// client rectangle into the control's Region, so drawing and mouse hits outside the
            /// ellipse no longer belong to the button. Rebuilding it on each paint keeps the shape
            /// in step with ClientSize after a resize. A 100x40 button gets an oval 100 wide and 40
            /// tall, and only a square button gets a circle.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                GraphicsPath grPath = new GraphicsPath();
                // The bounding box starts at the client origin and uses the full width and height,
                // so the ellipse touches all four client edges.
                grPath.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
                this.Region = new System.Drawing.Region(grPath);
                // The path is only needed to build the region, so it is disposed before the base
                // painting runs.
                grPath.Dispose();
                // Base painting comes last, so the standard button drawing happens inside the
                // region that was just set.
                base.OnPaint(e);
            }
        }


        /*________________________________
         * BUTTON AND OBJECT ROUNDING END *
         **********************************/


        /*_______________________________
         * MOUSE INTERACTION WITH FORM1 *
         **********************************/

        private void titlebar_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press starts this handling; any other button leaves the event
            // with no effect.
            if (e.Button == MouseButtons.Left)
            {
                // The press gave titlebar mouse capture, and that capture is released first so the
                // default handling of the message below can receive the following mouse input
                // instead of the control.
                titlebar.Capture = false;
                // The message is built for the form's own Handle rather than titlebar's, so the
                // default handling applies to the whole window. Its message number and the wParam
                // of 2 are fixed values, and lParam is zero.
                Message message = Message.Create(Handle, 0xa1, new IntPtr(2), IntPtr.Zero);
                // DefWndProc hands the message straight to the default window procedure without
                // going through this form's WndProc dispatch.
                DefWndProc(ref message);
            }
        }

        /*_______________________________
         * CORELLATE TO CLOSE BUTTON   *
         **********************************/

        private void close_button_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events and then disposes the form. No handler in
            // this class cancels the close.
            Close();
        }
        /*_______________________________
         * CORELLATE TO ECHO MESSAGES   *
         **********************************/

        public class MyListBoxItem
        {
            /// <summary>
            /// Pairs one console line with the colour opt_console_DrawItem paints it in. The
            /// handlers use PaleGreen for section headings and blank spacer rows, LightGray for
            /// progress, Red for failures and Khaki for scheduled tasks that were not found.
            /// </summary>
            public MyListBoxItem(Color c, string m)
            {
                this.ItemColor = c;
                this.Message = m;
            }
            public Color ItemColor { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Paints one row of the owner-drawn console. The item at e.Index is cast to MyListBoxItem,
        /// and its Message is drawn in its own ItemColor with the list's Font at the row's top-left
        /// corner. Only the text is drawn by this handler.
        /// </summary>
        private void opt_console_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is checked before indexing Items because the event can arrive with -1. The
            // 'as' cast turns any item that is not a MyListBoxItem into null, so such a row is
            // skipped instead of throwing.
            var item = e.Index < 0 ? null : console.Items[e.Index] as MyListBoxItem;
            if (item != null)
            {
                // A brush is created for each row from that row's colour and disposed right after
                // the text is drawn, because neighbouring rows can use different colours.
                using (var brush = new SolidBrush(item.ItemColor))
                {
                    // The text goes at e.Bounds.X and e.Bounds.Y, the top-left of the row being
                    // painted, in the list's own Font.
                    e.Graphics.DrawString(item.Message, console.Font, brush, e.Bounds.X, e.Bounds.Y);
                }
            }
        }

        /* CORELLATE TO EMPTY BUTTON   */

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /*______________________________
         * CORELLATE TO OPTIMIZATION   *
         * BUTTON (SIDE MENU)          *
         **********************************/



        private void optimization_button_Click(object sender, EventArgs e)
        {
            // The side menu uses one colour scheme: 40,40,40 for buttons that are not selected and
            // 70,70,70 for the one just clicked. The three other buttons that take part in the
            // scheme are dimmed first, then this one is raised.
            packages_button.BackColor = Color.FromArgb(40, 40, 40);
            tools_button.BackColor = Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = Color.FromArgb(40, 40, 40);

            optimization_button.BackColor = Color.FromArgb(70, 70, 70);

            // Exactly one of opt_panel, blocked_panel and packages_panel ends up visible: this one
            // is shown and the other two are hidden.
            opt_panel.Visible = true;

            blocked_panel.Visible = false;
            packages_panel.Visible = false;
        }
        /*______________________________
         * CORELLATE TO ADBLOCK        *
         * BUTTON (SIDE MENU)          *
         **********************************/

        private void adblock_button_Click(object sender, EventArgs e)
        {
            // Same scheme as the optimization handler: the other three buttons are dimmed and this
            // one is raised to 70,70,70.
            optimization_button.BackColor = Color.FromArgb(40, 40, 40);
            packages_button.BackColor = Color.FromArgb(40, 40, 40);
            tools_button.BackColor = Color.FromArgb(40, 40, 40);

            adblock_button.BackColor = Color.FromArgb(70, 70, 70);

            // blocked_panel replaces whichever panel was showing before, and the other two are
            // hidden.
            blocked_panel.Visible = true;

            opt_panel.Visible = false;
            packages_panel.Visible = false;
        }



        /*_______________________________
         * CORELLATE TO PACKAGES       *
         * BUTTON (SIDE MENU)          *
         **********************************/
        private void packages_button_Click(object sender, EventArgs e)
        {
            // Besides the highlight and the panel switch, this handler rebuilds the package list
            // every time it is clicked, so the rows reflect the packages present now and the
            // current state of check_all_packages.
            optimization_button.BackColor = Color.FromArgb(40, 40, 40);
            tools_button.BackColor = Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = Color.FromArgb(40, 40, 40);

            packages_button.BackColor = Color.FromArgb(70, 70, 70);

            // Clearing first keeps rows from being added twice on a repeated click. It also drops
            // every check mark, because check state belongs to the rows being removed.
            packages_box.Items.Clear();
            // PowerShell.Create gives an in-process runspace for the query. The using block
            // disposes it once the list is filled and filtered.
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                // check_all_packages chooses the query: when it is checked, -AllUsers lists
                // packages for every user account; otherwise only the current user's packages are
                // listed.
                if (check_all_packages.Checked)
                {
                    // Select Name followed by Out-String -Stream turns the package objects into
                    // formatted table text, one string per line. The output therefore contains
                    // blank lines, a 'Name' header and a dashed underline as well as the names,
                    // and the loop below strips those.
                    PowerShellInstance.AddScript("Get-AppxPackage -AllUsers | Select Name | Out-String -Stream");
                }
                else
                {
                    PowerShellInstance.AddScript("Get-AppxPackage | Select Name | Out-String -Stream");
                }

                // Holds the trimmed text of the current output line; it is reassigned for each
                // result.
                string appname = string.Empty;

                // Invoke runs the script synchronously and returns all of its output before the
                // loop starts; each PSObject wraps one line of the formatted table.
                foreach (PSObject result in PowerShellInstance.Invoke())
                {
                    // Trim removes the column padding Out-String adds, so the header compares
                    // equal to 'Name' and package names carry no trailing spaces.
                    appname = result.ToString().Trim();

                    if (!String.IsNullOrEmpty(appname))
                    {
                        // Lines containing '---' are the table underline and 'Name' is its header.
                        // For output lines '', 'Name', '----' and 'Example.App', only
                        // 'Example.App' is added.
                        if (appname.Contains("---") == false && appname != "Name")
                        {
                            packages_box.Items.Add(appname);
                        }
                    }

                }

                // Walks from the last row to the first, so RemoveAt(i) only shifts rows that have
                // already been visited. With rows [A, Microsoft.LockApp, C], i=2 keeps C, i=1
                // removes the LockApp row to leave [A, C], and i=0 keeps A. A forward walk would
                // move C into index 1 after the removal and never test it.
                for (int i = packages_box.Items.Count - 1; i >= 0; --i)
                {
                    // Each pattern is a substring matched with String.Contains, which is ordinal
                    // and case-sensitive. 'Microsoft.Windows.Start' therefore also hides a row
                    // such as 'Microsoft.Windows.StartMenuExperienceHost'. Matching rows are taken
                    // out of the list so they can never be checked for removal.
                    string Ignore1 = "Microsoft.Windows.ContentDeliveryManager";
                    // packages_apply_Click keeps its own copy of these patterns for its reload,
                    // and the two copies differ in their last entries. Editing the list here
                    // leaves the other copy as it is.
                    string Ignore2 = "1527c705-839a-4832-9118-54d4Bd6a0c89";
                    string Ignore3 = "c5e2524a-ea46-4f67-841f-6a9465d9d515";
                    string Ignore4 = "E2A4F912-2574-4A75-9BB0-0D023378592B";
                    string Ignore5 = "F46D4000-FD22-4DB4-AC8E-4E1DDDE828FE";
                    string Ignore6 = "InputApp";
                    string Ignore7 = "Microsoft.AAD.BrokerPlugin";

                    string Ignore8 = "Microsoft.AccountsControl";
                    string Ignore9 = "Microsoft.BioEnrollment";
                    string Ignore10 = "Microsoft.CredDialogHost";
                    string Ignore11 = "Microsoft.ECApp";
                    string Ignore12 = "Microsoft.LockApp";
                    string Ignore13 = "Microsoft.CredDialogHost";
                    string Ignore14 = "Microsoft.MicrosoftEdge";
                    string Ignore15 = "Microsoft.PPIProjection";
                    string Ignore16 = "Microsoft.Win32WebViewHost";
                    string Ignore17 = "Microsoft.Windows.Apprep.ChxApp";
                    string Ignore18 = "Microsoft.Windows.AssignedAccessLockApp";
                    string Ignore19 = "Microsoft.Windows.CapturePicker";
                    string Ignore20 = "Microsoft.Windows.CloudExperienceHost";
                    string Ignore21 = "Microsoft.Windows.OOBENetworkCaptivePortal";
                    string Ignore22 = "Microsoft.Windows.OOBENetworkConnectionFlow";
                    string Ignore23 = "Microsoft.Windows.Apprep.ChxApp";
                    string Ignore24 = "Microsoft.Windows.ParentalControls";
                    string Ignore25 = "Microsoft.Windows.PeopleExperienceHost";
                    string Ignore26 = "Microsoft.Windows.PinningConfirmationDialog";
                    string Ignore27 = "Microsoft.Windows.SecHealthUI";
                    string Ignore28 = "Microsoft.Windows.SecondaryTileExperience";
                    string Ignore29 = "Microsoft.Windows.SecureAssessmentBrowser";
                    string Ignore30 = "Microsoft.Windows.ShellExperienceHost";
                    string Ignore31 = "Microsoft.Windows.XGpuEjectDialog";
                    string Ignore32 = "Microsoft.XboxGameCallableUI";
                    string Ignore33 = "Windows.CBSPreview";
                    string Ignore34 = "windows.immersivecontrolpanel";
                    string Ignore35 = "Windows.PrintDialog";
                    string Ignore36 = "Microsoft.VCLibs.140.00";
                    string Ignore37 = "Microsoft.Services.Store.Engagement";
                    string Ignore38 = "Microsoft.UI.Xaml.2.0";
                    string Ignore39 = "Microsoft.UI.Xaml.2.1";
                    string Ignore40 = "Microsoft.UI.Xaml.2.2";
                    string Ignore41 = "Microsoft.Windows.Start";
                    string Ignore42 = "Microsoft.Advertising.Xaml";
                    string Ignore43 = "Microsoft.Windows.Cortana";

                    // The else-if chain stops at the first pattern that matches, so each row is
                    // removed at most once per iteration and index i is not used again after its
                    // row is gone.
                    if (packages_box.Items[i].ToString().Contains(Ignore1))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore2))
                    {
                        // The GUID-shaped patterns are matched as plain text too, so a row must
                        // contain the same characters in the same letter case to be hidden.
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore3))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore4))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore5))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore6))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore7))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore8))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore9))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore10))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore11))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore12))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore13))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore14))
                    {
                        // Contains matches anywhere in the row, so a pattern also hides any longer
                        // name that includes it, not only the exact name.
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore15))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore16))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore17))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore18))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore19))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore20))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore21))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore22))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore23))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore24))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore25))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore26))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore27))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore28))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore29))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore30))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore31))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore32))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore33))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore34))
                    {
                        // Ignore34 is written entirely in lower case, and under ordinal Contains
                        // it hides only rows that contain that exact lower-case text.
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore35))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore36))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore37))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore38))
                    {
                        // The numbered patterns cover only the versions listed.
                        // 'Microsoft.UI.Xaml.2.3' contains none of them and stays in the list.
                        // 'Microsoft.UI.Xaml.2.10' does contain 'Microsoft.UI.Xaml.2.1', so it is
                        // removed by the next test.
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore39))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore40))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore41))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore42))
                    {
                        packages_box.Items.RemoveAt(i);
                    }
                    else if (packages_box.Items[i].ToString().Contains(Ignore43))
                    {
                        // A row that passes every test is left in place, and the loop moves on to
                        // index i-1.
                        packages_box.Items.RemoveAt(i);
                    }

                }

            }

            // The panel is switched only after the list has been rebuilt. Because the query runs
            // on the UI thread, the form handles no other messages until the whole handler
            // returns.
            packages_panel.Visible = true;
            blocked_panel.Visible = false;
            opt_panel.Visible = false;
        }
        /*_______________________________
         * CORELLATE TO SYSTEM INFO    *
         * BUTTON (SIDE MENU)          *
         **********************************/

        private void systeminfo_button_Click(object sender, EventArgs e)
        {
            // All four other menu buttons go back to the inactive colour. No button is raised and
            // no panel visibility changes, so whichever panel was showing stays on screen.
            optimization_button.BackColor = Color.FromArgb(40, 40, 40);
            packages_button.BackColor = Color.FromArgb(40, 40, 40);
            tools_button.BackColor = Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = Color.FromArgb(40, 40, 40);



        }
        /*_______________________________
         * CORELLATE TO TOOLS          *
         * BUTTON (SIDE MENU)          *
         **********************************/

        private void tools_button_Click(object sender, EventArgs e)
        {
            // Raises tools_button and dims three of the others, but shows or hides no panel, so
            // the panel that was visible stays visible.
            packages_button.BackColor = Color.FromArgb(40, 40, 40);
            optimization_button.BackColor = Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = Color.FromArgb(40, 40, 40);

            tools_button.BackColor = Color.FromArgb(70, 70, 70);
        }
        /*_______________________________
         * CORELLATE TO APPLY          *
         * BUTTON (OPTIMIZATION MODULE)*
         **********************************/
        private void opt_apply_button_Click(object sender, EventArgs e)
        {
            // The button is disabled for the whole run and re-enabled at the end. The run has
            // three sections, registry values, service stops and scheduled-task deletions, each
            // introduced by a PaleGreen heading. Everything executes synchronously on the UI
            // thread, so the form takes no input until the handler returns.
            opt_apply_button.Enabled = false;
            opt_apply_button.Text = "Working";

            // Each console append is followed by selecting the newest index, which scrolls the
            // list box to keep the latest line in view. The same append-and-select pair follows
            // every step below.
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, " Registry keys:"));
            console.SelectedIndex = console.Items.Count - 1;
            // Empty PaleGreen entries serve as spacer rows; DrawItem draws an empty string for
            // them.
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, ""));
            console.SelectedIndex = console.Items.Count - 1;

            // CreateSubKey opens the key when it exists and otherwise creates every missing level
            // of the path. Either way it returns a writable handle that stays open until Close is
            // called.
            RegistryKey ContentDeliveryManager = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager");
            // Values are passed as strings but tagged RegistryValueKind.DWord, so SetValue
            // converts "0" to the number 0 before storing it. A string that could not be converted
            // would raise an exception instead of being written.
            ContentDeliveryManager.SetValue("ContentDeliveryAllowed", "0", RegistryValueKind.DWord);
            // The log line is appended only after SetValue returns, so a write that throws leaves
            // no 'Adding key' line behind. Exceptions from these registry calls are not caught
            // anywhere in this handler.
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager ContentDeliveryAllowed 0"));
            console.SelectedIndex = console.Items.Count - 1;

            // Four values go into the ContentDeliveryManager key through this one handle before it
            // is closed.
            ContentDeliveryManager.SetValue("RotatingLockScreenEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager RotatingLockScreenEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            ContentDeliveryManager.SetValue("RotatingLockScreenOverlayEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager RotatingLockScreenOverlayEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            ContentDeliveryManager.SetValue("SystemPaneSuggestionsEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SystemPaneSuggestionsEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            // Close releases the handle. Each key in this run is opened, written and closed in
            // turn rather than kept open across steps.
            ContentDeliveryManager.Close();

            RegistryKey StickyKeys = Registry.CurrentUser.CreateSubKey(@"Control Panel\Accessibility\StickyKeys");
            // The accessibility Flags values are written as RegistryValueKind.String, so they are
            // stored as the text "506", "122" and "58", unlike the DWord values around them. The
            // numbers are passed through exactly as given.
            StickyKeys.SetValue("Flags", "506", RegistryValueKind.String);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Control Panel\\Accessibility\\StickyKeys Flags 506"));
            console.SelectedIndex = console.Items.Count - 1;
            StickyKeys.Close();

            RegistryKey KeyboardResponse = Registry.CurrentUser.CreateSubKey(@"Control Panel\Accessibility\Keyboard Response");
            KeyboardResponse.SetValue("Flags", "122", RegistryValueKind.String);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Control Panel\\Accessibility\\Keyboard Response Flags 122"));
            console.SelectedIndex = console.Items.Count - 1;
            KeyboardResponse.Close();

            RegistryKey ToggleKeys = Registry.CurrentUser.CreateSubKey(@"Control Panel\Accessibility\ToggleKeys");
            ToggleKeys.SetValue("Flags", "58", RegistryValueKind.String);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Control Panel\\Accessibility\\ToggleKeys Flags 58"));
            console.SelectedIndex = console.Items.Count - 1;
            ToggleKeys.Close();

            // GameConfigStore is reached through Registry.CurrentUser, so this is a per-user path
            // under HKCU\System and not HKLM\SYSTEM.
            RegistryKey GameConfigStore = Registry.CurrentUser.CreateSubKey(@"System\GameConfigStore");
            GameConfigStore.SetValue("GameDVR_Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\System\\GameConfigStore GameDVR_Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            GameConfigStore.Close();

            RegistryKey GameDVR = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\GameDVR");
            GameDVR.SetValue("AppCaptureEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\GameDVR AppCaptureEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            GameDVR.Close();

            RegistryKey BackgroundAccess = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\BackgroundAccessApplications");
            BackgroundAccess.SetValue("GlobalUserDisabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\BackgroundAccessApplications GlobalUserDisabled 1"));
            console.SelectedIndex = console.Items.Count - 1;
            BackgroundAccess.Close();

            RegistryKey Wallpaper = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop");
            // JPEGImportQuality is tagged DWord, so "100" is stored as the number 100.
            Wallpaper.SetValue("JPEGImportQuality", "100", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\Control Panel\\Desktop JPEGImportQuality 100"));
            console.SelectedIndex = console.Items.Count - 1;
            Wallpaper.Close();

            // Start_TrackDocs here and Start_TrackProgs further down go into the same
            // Explorer\Advanced key through separate handles.
            RegistryKey Startdocs = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced");
            Startdocs.SetValue("Start_TrackDocs", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\OFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced Start_TrackDocs 0"));
            console.SelectedIndex = console.Items.Count - 1;
            Startdocs.Close();

            // A value with the same name, Disabled, is set again later under HKLM; the two hives
            // hold separate keys, so both values end up stored.
            RegistryKey reporting = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting");
            reporting.SetValue("Disabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\SOFTWARE\\Microsoft\\Windows\\Windows Error Reporting Disabled 1"));
            console.SelectedIndex = console.Items.Count - 1;
            reporting.Close();

            RegistryKey AcceptedPrivacyPolicy = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Personalization\Settings");
            AcceptedPrivacyPolicy.SetValue("AcceptedPrivacyPolicy", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\SOFTWARE\\Microsoft\\Personalization\\Settings AcceptedPrivacyPolicy 0"));
            console.SelectedIndex = console.Items.Count - 1;
            AcceptedPrivacyPolicy.Close();

            RegistryKey HarvestContacts = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\InputPersonalization\TrainedDataStore");
            HarvestContacts.SetValue("HarvestContacts", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\SOFTWARE\\Microsoft\\InputPersonalization\\TrainedDataStore HarvestContacts 0"));
            console.SelectedIndex = console.Items.Count - 1;
            HarvestContacts.Close();

            // Two InputPersonalization values share this handle; both strings are converted to
            // DWord numbers as they are written.
            RegistryKey InputPersonalization = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\InputPersonalization");
            InputPersonalization.SetValue("RestrictImplicitTextCollection", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\SOFTWARE\\Microsoft\\InputPersonalization RestrictImplicitTextCollection 0"));
            console.SelectedIndex = console.Items.Count - 1;

            InputPersonalization.SetValue("RestrictImplicitInkCollection", "66", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\SOFTWARE\\Microsoft\\InputPersonalization RestrictImplicitInkCollection 66"));
            console.SelectedIndex = console.Items.Count - 1;
            InputPersonalization.Close();

            // The full AppContainer path is passed to CreateSubKey; only the console text shortens
            // the middle of it.
            RegistryKey DoNotTrack = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppContainer\Storage\microsoft.microsoftedge_8wekyb3d8bbwe\MicrosoftEdge\Main");
            DoNotTrack.SetValue("DoNotTrack", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKCU\\SOFTWARE\\Classes\\Local Settings\\Software\\Microsoft\\Windows\\CurrentVersion\\AppContainer\\...\\MicrosoftEdge\\Main DoNotTrack 1"));
            console.SelectedIndex = console.Items.Count - 1;
            DoNotTrack.Close();

            // From here on most keys are under Registry.LocalMachine, which needs write access to
            // the machine hive. If CreateSubKey throws for lack of it, nothing after that point
            // runs: later keys, the service and task sections and the lines that re-enable the
            // button are all skipped.
            RegistryKey GamePriority = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Multimedia\SystemProfile\Tasks\Games");
            GamePriority.SetValue("Priority", "6", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\Windows NT\\CurrentVersion\\Multimedia\\SystemProfile\\Tasks\\Games Priority 6"));
            console.SelectedIndex = console.Items.Count - 1;

            // Value names can contain spaces, as 'GPU Priority' does; SetValue uses the name
            // exactly as given.
            GamePriority.SetValue("GPU Priority", "8", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\Windows NT\\CurrentVersion\\Multimedia\\SystemProfile\\Tasks\\Games GPU Priority 8"));
            console.SelectedIndex = console.Items.Count - 1;
            GamePriority.Close();

            // The update values go into the literal Wow6432Node path given here. Four values are
            // written through one handle before it is closed.
            RegistryKey AUOptions = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\Policies\Microsoft\Windows\WindowsUpdate\AU");
            AUOptions.SetValue("ScheduledInstallTime", "3", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU ScheduledInstallTime 3"));
            console.SelectedIndex = console.Items.Count - 1;

            AUOptions.SetValue("ScheduledInstallDay", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU ScheduledInstallDay 0"));
            console.SelectedIndex = console.Items.Count - 1;

            AUOptions.SetValue("AUOptions", "2", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU AUOptions 2"));
            console.SelectedIndex = console.Items.Count - 1;

            // NoAutoUpdate is the last of the four values written through this handle.
            AUOptions.SetValue("NoAutoUpdate", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU NoAutoUpdate"));
            console.SelectedIndex = console.Items.Count - 1;
            AUOptions.Close();

            // Each of the two WiFi policy keys holds a single value named 'value'.
            RegistryKey wifi = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\PolicyManager\default\WiFi\AllowAutoConnectToWiFiSenseHotspots");
            wifi.SetValue("value", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\PolicyManager\\default\\WiFi\\AllowAutoConnectToWiFiSenseHotspots value 0"));
            console.SelectedIndex = console.Items.Count - 1;
            wifi.Close();

            RegistryKey wifi1 = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\PolicyManager\default\WiFi\AllowWiFiHotSpotReporting");
            wifi1.SetValue("value", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\PolicyManager\\default\\WiFi\\AllowWiFiHotSpotReporting value 0"));
            console.SelectedIndex = console.Items.Count - 1;
            wifi1.Close();

            RegistryKey UxOption = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\WindowsUpdate\UX\Settings");
            UxOption.SetValue("UxOption", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Microsoft\\WindowsUpdate\\UX\\Settings UxOption 1"));
            console.SelectedIndex = console.Items.Count - 1;
            UxOption.Close();

            // This CloudContent key is opened twice more near the end, for DisableSoftLanding and
            // DisableWindowsSpotlightFeatures. Once the path exists, CreateSubKey just opens it
            // again.
            RegistryKey CloudContent = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\CloudContent");
            CloudContent.SetValue("DisableWindowsConsumerFeatures", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Microsoft\\WindowsUpdate\\UX\\Settings DisableWindowsConsumerFeatures 1"));
            console.SelectedIndex = console.Items.Count - 1;
            CloudContent.Close();

            // Two AdvertisingInfo values share one handle.
            RegistryKey AdvertisingInfo = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\AdvertisingInfo");
            AdvertisingInfo.SetValue("Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\AdvertisingInfo Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            AdvertisingInfo.SetValue("DisabledByGroupPolicy", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\AdvertisingInfov DisabledByGroupPolicy 1"));
            console.SelectedIndex = console.Items.Count - 1;
            AdvertisingInfo.Close();

            // The Windows Search policy key gets two values here and is opened once more below for
            // AllowSearchToUseLocation.
            RegistryKey searchweb = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\Windows Search");
            searchweb.SetValue("DisableWebSearch", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search DisableWebSearch 1"));
            console.SelectedIndex = console.Items.Count - 1;

            searchweb.SetValue("ConnectedSearchUseWeb", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search ConnectedSearchUseWeb 0"));
            console.SelectedIndex = console.Items.Count - 1;
            searchweb.Close();

            RegistryKey DontSendAdditionalData = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\Windows Error Reporting");
            DontSendAdditionalData.SetValue("DontSendAdditionalData", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Error Reporting DontSendAdditionalData 1"));
            console.SelectedIndex = console.Items.Count - 1;
            DontSendAdditionalData.Close();

            RegistryKey ESD = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\EnhancedStorageDevices");
            ESD.SetValue("TCGSecurityActivationDisabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\EnhancedStorageDevices TCGSecurityActivationDisabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            ESD.Close();

            RegistryKey Search = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\Windows Search");
            Search.SetValue("AllowSearchToUseLocation", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search AllowSearchToUseLocation 0"));
            console.SelectedIndex = console.Items.Count - 1;
            Search.Close();

            // The DataCollection key is opened again near the end of the registry section for
            // DoNotShowFeedbackNotifications.
            RegistryKey DC = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\DataCollection");
            DC.SetValue("AllowTelemetry", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\DataCollection AllowTelemetry 0"));
            console.SelectedIndex = console.Items.Count - 1;
            DC.Close();

            // The '/' inside this path belongs to a single key name, because only backslashes
            // separate levels in a registry path.
            RegistryKey AppCompatTelemetry = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Application-Experience/Program-Telemetry");
            AppCompatTelemetry.SetValue("Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-Application-Experience/Program-Telemetry Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            AppCompatTelemetry.Close();

            // The two AutoLogger subkeys each get Start set to 0 through their own handle.
            RegistryKey AutoLogger = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\WMI\AutoLogger\SQMLogger");
            AutoLogger.SetValue("Start", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Control\\WMI\\AutoLogger\\SQMLogger Start 0"));
            console.SelectedIndex = console.Items.Count - 1;
            AutoLogger.Close();

            RegistryKey AutoLogger1 = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\WMI\AutoLogger\AutoLogger-Diagtrack-Listener");
            AutoLogger1.SetValue("Start", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Control\\WMI\\AutoLogger\\AutoLogger-Diagtrack-Listener Start 0"));
            console.SelectedIndex = console.Items.Count - 1;
            AutoLogger1.Close();

            // Two AppCompat values share this handle. The same key is opened several more times
            // below, each time for one value.
            RegistryKey AppCompat = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\AppCompat");
            AppCompat.SetValue("DisableUAR", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat DisableUAR 1"));
            console.SelectedIndex = console.Items.Count - 1;

            AppCompat.SetValue("AITEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat AITEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;
            AppCompat.Close();

            RegistryKey CEIPEnable = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\SQMClient\Windows");
            CEIPEnable.SetValue("CEIPEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\SQMClient\\Windows CEIPEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;
            CEIPEnable.Close();

            RegistryKey MRT = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\MRT");
            MRT.SetValue("DontOfferThroughWUAU", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\MRT DontOfferThroughWUAU 1"));
            console.SelectedIndex = console.Items.Count - 1;
            MRT.Close();

            RegistryKey SettingSync = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\SettingSync");
            SettingSync.SetValue("DisableSettingSyncUserOverride", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\SettingSync DisableSettingSyncUserOverride 1"));
            console.SelectedIndex = console.Items.Count - 1;
            SettingSync.Close();

            // The path includes the key name 'Device Metadata' with its space, and CreateSubKey
            // takes it as is.
            RegistryKey Pnp = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Device Metadata");
            Pnp.SetValue("PreventDeviceMetadataFromNetwork", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\PreventDeviceMetadataFromNetwork 1"));
            console.SelectedIndex = console.Items.Count - 1;
            Pnp.Close();

            // Three activity values are written through one handle to
            // SOFTWARE\Policies\Microsoft\Windows\System.
            RegistryKey ActivityFeed = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\System");
            ActivityFeed.SetValue("UploadUserActivities", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\System UploadUserActivities 0"));
            console.SelectedIndex = console.Items.Count - 1;

            ActivityFeed.SetValue("PublishUserActivities", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\System PublishUserActivities 0"));
            console.SelectedIndex = console.Items.Count - 1;

            ActivityFeed.SetValue("EnableActivityFeed", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\System EnableActivityFeed 0"));
            console.SelectedIndex = console.Items.Count - 1;
            ActivityFeed.Close();

            RegistryKey WindowsErrorReporting = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting");
            WindowsErrorReporting.SetValue("Disabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows\\Windows Error Reporting Disabled 1"));
            console.SelectedIndex = console.Items.Count - 1;
            WindowsErrorReporting.Close();

            RegistryKey Spynet = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows Defender\Spynet");
            Spynet.SetValue("SubmitSamplesConsent", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows Defender\\Spynet SubmitSamplesConsent 0"));
            console.SelectedIndex = console.Items.Count - 1;
            Spynet.Close();

            // DeliveryOptimization\Config gets DODownloadMode here and DownloadMode twice further
            // down. Because the value names differ, DODownloadMode and DownloadMode exist side by
            // side in the key.
            RegistryKey DODM = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config");
            DODM.SetValue("DODownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\oftware\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config DODownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;
            DODM.Close();

            RegistryKey WindowsStore = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\WindowsStore");
            WindowsStore.SetValue("AutoDownload", "2", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Policies\\Microsoft\\WindowsStore 2"));
            console.SelectedIndex = console.Items.Count - 1;
            WindowsStore.Close();

            // AITEnable was already written to this key earlier in the run. SetValue on an
            // existing value overwrites it, so writing the same number again leaves the same
            // result.
            RegistryKey AITENABLE = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\AppCompat");
            AITENABLE.SetValue("AITEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\AppCompat AITEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;
            AITENABLE.Close();

            // CEIPEnable is written into the AppCompat key here and was written into
            // SQMClient\Windows earlier. These are different keys, so each ends up with its own
            // copy of the value.
            RegistryKey CEIPENABLE = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\AppCompat");
            CEIPENABLE.SetValue("CEIPEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\AppCompat CEIPEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;
            CEIPENABLE.Close();

            // DisableSettingSync goes into the same SettingSync key that received
            // DisableSettingSyncUserOverride earlier.
            RegistryKey DisableSettingSync = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\SettingSync");
            DisableSettingSync.SetValue("DisableSettingSync", "2", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\SettingSync DisableSettingSync 2"));
            console.SelectedIndex = console.Items.Count - 1;
            DisableSettingSync.Close();

            RegistryKey DownloadMode = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config");
            DownloadMode.SetValue("DownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config DownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;
            DownloadMode.Close();

            RegistryKey DownloadMode1 = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config");
            DownloadMode1.SetValue("DownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config DownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;
            DownloadMode1.Close();

            // Each service key below gets Start set to 4 directly under
            // CurrentControlSet\Services. CreateSubKey creates the key if that service is not
            // installed, leaving a key that holds only Start. A service that is running right now
            // is dealt with in the Services section.
            RegistryKey DiagTrack = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\DiagTrack");
            DiagTrack.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\DiagTrack Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            DiagTrack.Close();

            RegistryKey diagnosticshub = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\diagnosticshub.standardcollector.service");
            diagnosticshub.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\diagnosticshub.standardcollector.service Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            diagnosticshub.Close();

            RegistryKey dmwappushservice = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\dmwappushservice");
            dmwappushservice.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\dmwappushservice Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            dmwappushservice.Close();

            RegistryKey WMPNetworkSvc = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\WMPNetworkSvc");
            WMPNetworkSvc.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\WMPNetworkSvc Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            WMPNetworkSvc.Close();

            RegistryKey RemoteRegistry = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\RemoteRegistry");
            RemoteRegistry.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\RemoteRegistry Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            RemoteRegistry.Close();

            RegistryKey Sysmain = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\SysMain");
            Sysmain.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\SysMain Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            Sysmain.Close();

            RegistryKey MapsBroker = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\MapsBroker");
            MapsBroker.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\MapsBroker Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            MapsBroker.Close();

            RegistryKey RetailDemo = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\RetailDemo");
            RetailDemo.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\RetailDemo Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            RetailDemo.Close();

            RegistryKey lfsvc = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\lfsvc");
            lfsvc.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\lfsvc Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            lfsvc.Close();

            RegistryKey RpcLocator = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\RpcLocator");
            RpcLocator.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\RpcLocator Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            RpcLocator.Close();

            // SharedAccess and RemoteRegistry each appear twice in this list; the second write
            // stores the same value over the first.
            RegistryKey icsservice = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\SharedAccess");
            icsservice.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\SharedAccess Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            icsservice.Close();

            RegistryKey remote = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\RemoteRegistry");
            remote.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\RemoteRegistry Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            remote.Close();

            RegistryKey NetTcpPortSharing = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\NetTcpPortSharing");
            NetTcpPortSharing.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\NetTcpPortSharing Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            NetTcpPortSharing.Close();

            RegistryKey icsservice2 = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\SharedAccess");
            icsservice2.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\SharedAccess Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            icsservice2.Close();

            RegistryKey NvTelemetryContainer = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\NvTelemetryContainer");
            NvTelemetryContainer.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\NvTelemetryContainer Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            NvTelemetryContainer.Close();

            RegistryKey ndur = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\ndur");
            ndur.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\ndur Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            ndur.Close();

            // AppCompat is opened three times in a row, once for each of DisableUAR, DisablePCA
            // and DisableInventory.
            RegistryKey AppCompat1 = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\AppCompat");
            AppCompat1.SetValue("DisableUAR", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat DisableUAR 1"));
            console.SelectedIndex = console.Items.Count - 1;
            AppCompat1.Close();

            RegistryKey DisablePCA = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\AppCompat");
            DisablePCA.SetValue("DisablePCA", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat DisablePCA 1"));
            console.SelectedIndex = console.Items.Count - 1;
            DisablePCA.Close();

            RegistryKey AppCompat2 = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\AppCompat");
            AppCompat2.SetValue("DisableInventory", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat DisableInventory 1"));
            console.SelectedIndex = console.Items.Count - 1;
            AppCompat2.Close();

            RegistryKey SoftLanding = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\CloudContent");
            SoftLanding.SetValue("DisableSoftLanding", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\CloudContent DisableSoftLanding 1"));
            console.SelectedIndex = console.Items.Count - 1;
            SoftLanding.Close();

            RegistryKey WindowsSpotlight = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\CloudContent");
            WindowsSpotlight.SetValue("DisableWindowsSpotlightFeatures", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\CloudContent DisableWindowsSpotlightFeatures 1"));
            console.SelectedIndex = console.Items.Count - 1;
            WindowsSpotlight.Close();

            RegistryKey FeedbackNotifications = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DataCollection");
            FeedbackNotifications.SetValue("DoNotShowFeedbackNotifications", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\DataCollection DoNotShowFeedbackNotifications 1"));
            console.SelectedIndex = console.Items.Count - 1;
            FeedbackNotifications.Close();

            // EnableCdp goes directly on SOFTWARE\Policies\Microsoft\Windows, the parent of the
            // policy subkeys written earlier in this run.
            RegistryKey EnableCdp = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows");
            EnableCdp.SetValue("EnableCdp", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows EnableCdp 0"));
            console.SelectedIndex = console.Items.Count - 1;
            EnableCdp.Close();

            // The remaining registry writes go through Registry.CurrentUser.
            RegistryKey HttpAcceptLanguage = Registry.CurrentUser.CreateSubKey(@"Control Panel\International\User Profile");
            HttpAcceptLanguage.SetValue("HttpAcceptLanguageOptOut", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Control Panel\\International\\User Profile HttpAcceptLanguageOptOut 0"));
            console.SelectedIndex = console.Items.Count - 1;
            HttpAcceptLanguage.Close();

            RegistryKey Start_TrackProgs = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced");
            Start_TrackProgs.SetValue("Start_TrackProgs", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced Start_TrackProgs 0"));
            console.SelectedIndex = console.Items.Count - 1;
            Start_TrackProgs.Close();

            // Three SubscribedContent values share one handle. The digits inside their names are
            // part of the value names and are written exactly as given.
            RegistryKey SubscribedContent = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager");

            SubscribedContent.SetValue("SubscribedContent-338393Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-338393Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            SubscribedContent.SetValue("SubscribedContent-353694Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-353694Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            SubscribedContent.SetValue("SubscribedContent-353696Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-353696Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            SubscribedContent.Close();

            // PreInstalledAppsEnabled and PreInstalledAppsEverEnabled are written through separate
            // handles to the ContentDeliveryManager key used at the start of the run.
            RegistryKey PreInstalledAppsEnabled = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\ContentDeliveryManager");
            PreInstalledAppsEnabled.SetValue("PreInstalledAppsEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager PreInstalledAppsEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            PreInstalledAppsEnabled.Close();

            RegistryKey PreInstalledAppsEverEnabled = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\ContentDeliveryManager");
            PreInstalledAppsEverEnabled.SetValue("PreInstalledAppsEverEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager PreInstalledAppsEverEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            PreInstalledAppsEverEnabled.Close();

            // The headings mark the switch from registry writes to stopping services through the
            // service control manager. Writing a registry value does not by itself stop a service
            // that is running, which is what the blocks below do.
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, ""));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, " Services:"));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, ""));
            console.SelectedIndex = console.Items.Count - 1;

            // Each service gets its own try block, so a service that throws only skips its own
            // block and the run continues with the next name.
            try
            {
                // A ServiceController is built from the service name without contacting the
                // service manager. The first Status read does that, and an unknown name makes it
                // throw InvalidOperationException, which the catch below reports.
                ServiceController service1 = new ServiceController("DiagTrack");

                // Stop is requested only when the service is neither Stopped nor already
                // StopPending. Calling Stop on a stopped service throws InvalidOperationException,
                // and a stop that is already pending needs no second request.
                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                // WaitForStatus has no timeout, so the handler blocks here until the service
                // reports Stopped. A service that never reaches that state keeps the form
                // unresponsive; one that was already Stopped returns at once.
                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                // The success line is written only after the wait returns, so it means the Stopped
                // state was observed.
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: DiagTrack"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (InvalidOperationException)
            {

                // Any InvalidOperationException from the Status read, Stop or the wait ends here
                // and prints the red 'doesn't exist' line. A refused stop is reported the same way
                // as an unknown name. Other exception types are not caught and end the handler.
                console.Items.Add(new MyListBoxItem(Color.Red, "DiagTrack doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // The blocks below repeat the same check, stop and wait steps with their own
                // service names and log texts. The name service1 can be reused because each
                // declaration lives only inside its own try block.
                ServiceController service1 = new ServiceController("diagnosticshub.standardcollector.service");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: diagnosticshub.standardcollector.service"));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "diagnosticshub.standardcollector.service doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // dmwappushservice goes through the same steps. Its key was already written in the
                // registry section, and that write alone does not end a running instance.
                ServiceController service1 = new ServiceController("dmwappushservice");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: dmwappushservice"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (InvalidOperationException)
            {

                console.Items.Add(new MyListBoxItem(Color.Red, "dmwappushservice doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // If WMPNetworkSvc is already StopPending, Stop is skipped and the wait simply
                // follows the stop that is already under way.
                ServiceController service1 = new ServiceController("WMPNetworkSvc");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);

                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: WMPNetworkSvc"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (InvalidOperationException)
            {


                console.Items.Add(new MyListBoxItem(Color.Red, "WMPNetworkSvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            try
            {
                // A stop that the service manager refuses surfaces from Stop as
                // InvalidOperationException, so RemoteRegistry would then get the same red line as
                // a service that is not installed.
                ServiceController service1 = new ServiceController("RemoteRegistry");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: RemoteRegistry"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "RemoteRegistry doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // TrkWks is stopped here, but no Start value is written for it in the registry
                // section.
                ServiceController service1 = new ServiceController("TrkWks");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: TrkWks "));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "TrkWks doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // SysMain is looked up by its service name; the spelling of the log text has no
                // effect on the lookup.
                ServiceController service1 = new ServiceController("SysMain");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: Sysmain"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (InvalidOperationException)
            {

                console.Items.Add(new MyListBoxItem(Color.Red, "Sysmain doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // ServiceController.Stop also stops the services that depend on MapsBroker, before
                // stopping MapsBroker itself.
                ServiceController service1 = new ServiceController("MapsBroker");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: MapsBroker"));
                console.SelectedIndex = console.Items.Count - 1;



            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "MapsBroker doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // On a machine where RetailDemo is absent, the first Status read throws and only
                // the red line is logged.
                ServiceController service1 = new ServiceController("RetailDemo");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: RetailDemo"));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "RetailDemo doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // lfsvc follows the same steps: stop unless already stopped or stopping, then wait
                // without a timeout.
                ServiceController service1 = new ServiceController("lfsvc");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: lfsvc"));
                console.SelectedIndex = console.Items.Count - 1;



            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "lfsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // RpcLocator's block is independent of the others; a failure here does not keep
                // the later services from being processed.
                ServiceController service1 = new ServiceController("RpcLocator");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: RpcLocator"));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "RpcLocator doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // SharedAccess is handled here and again later in this section in the same way.
                ServiceController service1 = new ServiceController("SharedAccess");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: SharedAccess"));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "SharedAccess doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // RemoteRegistry is handled a second time here. If the earlier block stopped it,
                // Status now reads Stopped, Stop is skipped, the wait returns at once and the
                // success line is logged again.
                ServiceController service1 = new ServiceController("RemoteRegistry");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: RemoteRegistry"));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "RemoteRegistry doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // NetTcpPortSharing goes through the same steps as the others.
                ServiceController service1 = new ServiceController("NetTcpPortSharing");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: NetTcpPortSharing"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (InvalidOperationException)
            {

                console.Items.Add(new MyListBoxItem(Color.Red, "NetTcpPortSharing doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // A service that belongs to a separately installed program goes through the same
                // steps; where that program is absent, the red line is the expected result.
                ServiceController service1 = new ServiceController("GoogleChromeElevationService");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: GoogleChromeElevationService"));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "GoogleChromeElevationService doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // diagsvc goes through the same steps as the others.
                ServiceController service1 = new ServiceController("diagsvc");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: diagsvc"));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "diagsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }

            try
            {
                // shpamsvc is the last service in this section; after it the Scheduled tasks
                // heading is written.
                ServiceController service1 = new ServiceController("shpamsvc");

                if (!service1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!service1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        service1.Stop();
                    }
                }

                service1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Successfully stopped: shpamsvc"));
                console.SelectedIndex = console.Items.Count - 1;


            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "shpamsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            // These headings open the scheduled-task section, which logs deleted tasks in
            // LightGray and tasks that were not found in Khaki.
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, ""));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, " Scheduled tasks:"));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, ""));
            console.SelectedIndex = console.Items.Count - 1;



            // Each deletion opens its own TaskService connection to the local scheduler, and the
            // using statement covers only the single DeleteTask call. The connection is therefore
            // disposed before the log line below runs.
            try
            {
                // DeleteTask on RootFolder takes the task's full folder path relative to the root.
                // The true argument makes a task that cannot be found raise FileNotFoundException,
                // which the catch below turns into the Khaki line.
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Application Experience\Microsoft Compatibility Appraiser", true);
                // This line sits outside the using but inside the try, so it is reached only when
                // DeleteTask returned without throwing.
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Application Experience\Microsoft Compatibility Appraiser"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                // Khaki marks a task that was not found. It is not treated as an error, and the
                // run goes on to the next task. Exception types other than FileNotFoundException
                // are not caught in these blocks.
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Application Experience\Microsoft Compatibility Appraiser"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                // Each task has its own try block, so one failing deletion does not stop the ones
                // after it.
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\AppID\SmartScreenSpecific", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\AppID\SmartScreenSpecific"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\AppID\SmartScreenSpecific"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Application Experience\ProgramDataUpdater", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Application Experience\ProgramDataUpdater"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Application Experience\ProgramDataUpdater"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Application Experience\StartupAppTask", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Application Experience\StartupAppTask"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Application Experience\StartupAppTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\Consolidator", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            // The Consolidator task is requested a second time here. If the block above deleted
            // it, this attempt finds nothing and logs the Khaki line.
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\Consolidator", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\UsbCeip", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\UsbCeip"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\UsbCeip"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                // The path names folders, separated by backslashes, down to the task itself, here
                // Proxy inside Microsoft\Windows\Autochk.
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Autochk\Proxy", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Autochk\Proxy"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Autochk\Proxy"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\CloudExperienceHost\CreateObjectTask", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\CloudExperienceHost\CreateObjectTask"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\CloudExperienceHost\CreateObjectTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\DiskDiagnostic\Microsoft-Windows-DiskDiagnosticDataCollector", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\DiskDiagnostic\Microsoft-Windows-DiskDiagnosticDataCollector"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\DiskDiagnostic\Microsoft-Windows-DiskDiagnosticDataCollector"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\DiskFootprint\Diagnostics", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\DiskFootprint\Diagnostics"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\DiskFootprint\Diagnostics"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                // The parentheses and spaces belong to the task's name and are passed exactly as
                // written.
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\FileHistory\File History (maintenance mode)", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Maintenance\WinSAT", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Maintenance\WinSAT"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Maintenance\WinSAT"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\NetTrace\GatherNetworkInfo", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted:Microsoft\Windows\NetTrace\GatherNetworkInfo"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\NetTrace\GatherNetworkInfo"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\PI\Sqm-Tasks", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\PI\Sqm-Tasks"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\PI\Sqm-Tasks"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Windows Error Reporting\QueueReporting", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Windows Error Reporting\QueueReporting"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Windows Error Reporting\QueueReporting"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                // A task directly under the root folder is named without any folder prefix; the
                // braces are part of its name.
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                // AitAgent is deleted from the same Application Experience folder that held the
                // earlier tasks.
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Application Experience\AitAgent", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted:Microsoft\Windows\Application Experience\AitAgent"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Application Experience\AitAgent"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\FileHistory\File History (maintenance mode)", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\BthSQM", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\BthSQM"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\BthSQM"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            // This FileHistory path is requested for the third time in this section. After the
            // first deletion succeeds, the later attempts end in the FileNotFoundException branch.
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\FileHistory\File History (maintenance mode)", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\KernelCeipTask", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\KernelCeipTask"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\KernelCeipTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\Uploader", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\Uploader"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\Uploader"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            // The three FamilySafety tasks share the Microsoft\Windows\Shell folder and are
            // deleted one block at a time.
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Shell\FamilySafetyMonitor", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Shell\FamilySafetyMonitor"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Shell\FamilySafetyMonitor"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Shell\FamilySafetyRefresh", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Shell\FamilySafetyRefresh"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Shell\FamilySafetyRefresh"));
                console.SelectedIndex = console.Items.Count - 1;
            }



            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Shell\FamilySafetyUpload", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Shell\FamilySafetyUpload"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Shell\FamilySafetyUpload"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\WindowsUpdate\Automatic App Update", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\WindowsUpdate\Automatic App Update"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\WindowsUpdate\Automatic App Update"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\License Manager\TempSignedLicenseExchange", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\License Manager\TempSignedLicenseExchange"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\License Manager\TempSignedLicenseExchange"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\ApplicationData\DsSvcCleanup", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\ApplicationData\DsSvcCleanup"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\ApplicationData\DsSvcCleanup"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                // AnalyzeSystem was already requested earlier in this section; if it was deleted
                // then, this attempt logs the Khaki line.
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                // Tasks outside the Microsoft\Windows folder are addressed the same way, by their
                // path below the root folder.
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Office\OfficeTelemetryAgentLogOn", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Office\OfficeTelemetryAgentLogOn"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Office\OfficeTelemetryAgentLogOn"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            try
            {
                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(@"Microsoft\Office\OfficeTelemetryAgentFallBack", true);
                console.Items.Add(new MyListBoxItem(Color.LightGray, @"Task deleted: Microsoft\Office\OfficeTelemetryAgentFallBack"));
                console.SelectedIndex = console.Items.Count - 1;

            }
            catch (System.IO.FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Office\OfficeTelemetryAgentFallBack"));
                console.SelectedIndex = console.Items.Count - 1;
            }


            // The button is re-enabled only after every step above has completed without an
            // uncaught exception.
            opt_apply_button.Enabled = true;
            opt_apply_button.Text = "Apply";

        }

        /// <summary>
        /// When the pointer leaves the close button, focus is requested for version_label. The
        /// MouseLeave handlers further down make the same request for the other buttons.
        /// </summary>
        private void close_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        /// <summary>
        /// DragLeave on the close button makes the same focus request as MouseLeave.
        /// </summary>
        private void close_button_DragLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }



        /*_______________________________
         * CORELLATE TO APPLY          *
         * BUTTON (BLOCKED MODULE)     *
         **********************************/

        private void block_apply_button_Click(object sender, EventArgs e)
        {
            // Replaces the system hosts file in two steps that must stay in this order: a backup
            // copy is made first, then downloaded text overwrites the original. The button stays
            // disabled while both run synchronously.
            block_apply_button.Text = "Working";
            block_apply_button.Enabled = false;

            try
            {
                // The backup runs through cmd.exe in a hidden window because cmd expands %random%
                // in the target name. That gives names like hosts_old_12345, so repeated runs
                // usually write different backup files beside the original.
                System.Diagnostics.Process backup = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                startInfo.FileName = "cmd.exe";
                // '& exit' adds a second command on the same line; /C already makes cmd close once
                // the line has finished.
                startInfo.Arguments = "/C copy \"C:\\Windows\\System32\\drivers\\etc\\hosts\" \"C:\\Windows\\System32\\drivers\\etc\\hosts_old_%random%\" & exit ";
                backup.StartInfo = startInfo;
                backup.Start();
                // WaitForExit makes the copy finish before the download below writes over the
                // hosts file, so the backup holds the previous contents.
                backup.WaitForExit();

                // Only Start or WaitForExit throwing reaches the catch. The exit code of the
                // process is not read, so this line reports that cmd ran and exited; the outcome
                // of copy itself is not examined.
                console.Items.Add(new MyListBoxItem(Color.LightGray, "Copying done!"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "Copying Failed!"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            // The console shows the source address, and the same address is fetched in the step
            // below.
            console.Items.Add(new MyListBoxItem(Color.LightGray, "Downloading the new hosts file from https://raw.githubusercontent.com/StevenBlack/hosts/master/alternates/fakenews/hosts"));
            console.SelectedIndex = console.Items.Count - 1;

            try
            {
                // Setting Proxy to null makes WebClient connect directly and ignore any system
                // proxy setting. DownloadString blocks until the whole response is in memory and
                // returns it as one string.
                string host = new WebClient() { Proxy = null }.DownloadString("https://raw.githubusercontent.com/StevenBlack/hosts/master/alternates/fakenews/hosts");

                // The write happens only after the download has completed, so a failed download
                // leaves the existing hosts file unchanged. WriteAllText replaces the whole file
                // as UTF-8 text and needs write access to that system folder.
                System.IO.File.WriteAllText(@"C:\Windows\System32\drivers\etc\hosts", host);

                console.Items.Add(new MyListBoxItem(Color.LightGray, "Downloading is done!"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                // A failure of either the download or the write ends here, and both are reported
                // as 'Writing Failed!'. Any backup made in the first step stays in place either
                // way.
                console.Items.Add(new MyListBoxItem(Color.Red, "Writing Failed!"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            block_apply_button.Text = "Apply";
            block_apply_button.Enabled = true;

        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        /*_______________________________
         * CORELLATE TO CHECK ALL      *
         * BUTTON (PACKAGES MODULE)     *
         **********************************/

        private void check_all_packages_CheckedChanged(object sender, EventArgs e)
        {
            // The same checkbox does two jobs: this handler ticks or clears every row of
            // packages_box, and the list and removal handlers read it to decide whether -AllUsers
            // is used. Changing it does not reload the list, so the visible rows still come from
            // the setting that was in force at the last reload.
            if (check_all_packages.Checked)
            {
                // Rows are only re-checked and never removed, so a forward loop over the indexes
                // is fine here.
                for (int i = 0; i < packages_box.Items.Count; i++)
                {
                    packages_box.SetItemChecked(i, true);
                }
            }

            // This test is the negation of the first one, so exactly one of the two loops runs for
            // each change.
            if (!check_all_packages.Checked)
            {
                for (int i = 0; i < packages_box.Items.Count; i++)
                {
                    packages_box.SetItemChecked(i, false);
                }
            }
        }

        /*_______________________________
        * CORELLATE TO APPLY           *
        * BUTTON (PACKAGES MODULE)     *
        **********************************/

        private void packages_apply_Click(object sender, EventArgs e)
        {
            // Removes every checked package one at a time, then reloads and filters the list the
            // same way packages_button_Click does, using its own copy of the ignore patterns.
            string uninstall_list = string.Empty;

            // With nothing checked, the removal loop is skipped and only the reload below runs.
            if (packages_box.CheckedItems.Count > 0)
            {
                foreach (var uninstall in packages_box.CheckedItems)
                {
                    uninstall_list = uninstall_list + uninstall + System.Environment.NewLine;

                    // The 'Uninstalling:' line is logged before the removal is attempted, so it
                    // appears even when the removal then fails.
                    console.Items.Add(new MyListBoxItem(Color.LightGray, "Uninstalling: " + uninstall + ""));
                    console.SelectedIndex = console.Items.Count - 1;

                    // Each package gets a fresh PowerShell instance, so HadErrors below reflects
                    // only that package's pipeline and not errors left from an earlier one.
                    using (PowerShell PowerShellInstance = PowerShell.Create())
                    {

                        if (check_all_packages.Checked)
                        {
                            // AddCommand chains Get-AppxPackage into Remove-AppxPackage as a
                            // single pipeline, and the bare AddParameter("AllUsers") sets that
                            // switch. The row text is passed as -Name, so checking the row
                            // 'Example.App' removes whatever packages the query returns for that
                            // name.
                            PowerShellInstance.AddCommand("Get-AppxPackage").AddParameter("AllUsers").AddParameter("Name", uninstall.ToString()).AddCommand("Remove-AppxPackage");
                        }
                        else
                        {
                            PowerShellInstance.AddCommand("Get-AppxPackage").AddParameter("Name", uninstall.ToString()).AddCommand("Remove-AppxPackage");
                        }

                        // Invoke blocks until the pipeline finishes. Its output is discarded and
                        // only the error state is consulted.
                        PowerShellInstance.Invoke();
                        // A package whose removal succeeded gets only the 'Uninstalling:' line
                        // with no line after it; a red line appears only when the pipeline
                        // recorded errors.
                        if (PowerShellInstance.HadErrors)
                        {
                            console.Items.Add(new MyListBoxItem(Color.Red, "Uninstalling failed: " + uninstall));
                            console.SelectedIndex = console.Items.Count - 1;
                        }

                    }
                }
            }

            // The reload starts after every checked package has been attempted. Clearing also
            // drops the check marks, so nothing is left selected for the next Apply.
            packages_box.Items.Clear();

            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                // The query follows check_all_packages exactly as in packages_button_Click, and
                // the setting in force now decides the reloaded rows.
                if (check_all_packages.Checked)
                {
                    PowerShellInstance.AddScript("Get-AppxPackage -AllUsers | Select Name | Out-String -Stream");
                }
                else
                {
                    PowerShellInstance.AddScript("Get-AppxPackage | Select Name | Out-String -Stream");
                }

                string appname = string.Empty;

                foreach (PSObject result in PowerShellInstance.Invoke())
                {
                    appname = result.ToString().Trim();

                    if (!String.IsNullOrEmpty(appname))
                    {
                        // The header and underline lines are skipped here in the same way as in
                        // the tab's own listing.
                        if (appname.Contains("---") == false && appname != "Name")
                        {
                            packages_box.Items.Add(appname);
                        }
                    }

                }
            }

            {
                // Walks backwards for the same reason as in packages_button_Click: RemoveAt shifts
                // only rows that have already been visited.
                for (int i = packages_box.Items.Count - 1; i >= 0; --i)
                {


                    // This copy of the patterns has 44 entries. Ignore1 to Ignore42 match the copy
                    // in packages_button_Click, while Ignore43 and Ignore44 are different names,
                    // so the set of rows hidden after Apply is not the same as after opening the
                    // tab.
                    string Ignore1 = "Microsoft.Windows.ContentDeliveryManager";
                    string Ignore2 = "1527c705-839a-4832-9118-54d4Bd6a0c89";
                    string Ignore3 = "c5e2524a-ea46-4f67-841f-6a9465d9d515";
                    string Ignore4 = "E2A4F912-2574-4A75-9BB0-0D023378592B";
                    string Ignore5 = "F46D4000-FD22-4DB4-AC8E-4E1DDDE828FE";
                    string Ignore6 = "InputApp";
                    string Ignore7 = "Microsoft.AAD.BrokerPlugin";

                    string Ignore8 = "Microsoft.AccountsControl";
                    string Ignore9 = "Microsoft.BioEnrollment";
                    string Ignore10 = "Microsoft.CredDialogHost";
                    string Ignore11 = "Microsoft.ECApp";
                    string Ignore12 = "Microsoft.LockApp";
                    string Ignore13 = "Microsoft.CredDialogHost";
                    string Ignore14 = "Microsoft.MicrosoftEdge";
                    string Ignore15 = "Microsoft.PPIProjection";
                    string Ignore16 = "Microsoft.Win32WebViewHost";
                    string Ignore17 = "Microsoft.Windows.Apprep.ChxApp";
                    string Ignore18 = "Microsoft.Windows.AssignedAccessLockApp";
                    string Ignore19 = "Microsoft.Windows.CapturePicker";
                    string Ignore20 = "Microsoft.Windows.CloudExperienceHost";
                    string Ignore21 = "Microsoft.Windows.OOBENetworkCaptivePortal";
                    string Ignore22 = "Microsoft.Windows.OOBENetworkConnectionFlow";
                    string Ignore23 = "Microsoft.Windows.Apprep.ChxApp";
                    string Ignore24 = "Microsoft.Windows.ParentalControls";
                    string Ignore25 = "Microsoft.Windows.PeopleExperienceHost";
                    string Ignore26 = "Microsoft.Windows.PinningConfirmationDialog";
                    string Ignore27 = "Microsoft.Windows.SecHealthUI";
                    string Ignore28 = "Microsoft.Windows.SecondaryTileExperience";
                    string Ignore29 = "Microsoft.Windows.SecureAssessmentBrowser";
                    string Ignore30 = "Microsoft.Windows.ShellExperienceHost";
                    string Ignore31 = "Microsoft.Windows.XGpuEjectDialog";
                    string Ignore32 = "Microsoft.XboxGameCallableUI";
                    string Ignore33 = "Windows.CBSPreview";
                    string Ignore34 = "windows.immersivecontrolpanel";
                    string Ignore35 = "Windows.PrintDialog";
                    string Ignore36 = "Microsoft.VCLibs.140.00";
                    string Ignore37 = "Microsoft.Services.Store.Engagement";
                    string Ignore38 = "Microsoft.UI.Xaml.2.0";
                    string Ignore39 = "Microsoft.UI.Xaml.2.1";
                    string Ignore40 = "Microsoft.UI.Xaml.2.2";
                    string Ignore41 = "Microsoft.Windows.Start";
                    string Ignore42 = "Microsoft.Advertising.Xaml";
                    string Ignore43 = "Microsoft.YourPhone";
                    string Ignore44 = "Microsoft.EdgeDevtoolsPlugin";

                    // The first pattern that matches removes the row, as in the other filter, and
                    // no later test runs for that index.
                    if (packages_box.Items[i].ToString().Contains(Ignore1))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore2))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore3))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore4))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore5))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore6))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore7))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore8))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore9))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore10))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore11))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore12))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore13))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore14))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore15))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore16))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore17))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore18))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore19))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore20))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore21))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore22))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore23))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore24))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore25))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore26))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore27))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore28))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore29))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore30))
                    {
                        packages_box.Items.RemoveAt(i);
                    }
                    else if (packages_box.Items[i].ToString().Contains(Ignore31))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore32))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore33))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore34))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore35))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore36))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore37))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore38))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore39))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore40))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore41))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(Ignore42))
                    {
                        packages_box.Items.RemoveAt(i);
                    }
                    else if (packages_box.Items[i].ToString().Contains(Ignore43))
                    {
                        // The last two patterns appear only in this copy of the filter.
                        packages_box.Items.RemoveAt(i);
                    }
                    else if (packages_box.Items[i].ToString().Contains(Ignore44))
                    {
                        packages_box.Items.RemoveAt(i);
                    }
                }
            }

        }

        /// <summary>
        /// MouseHover fires once the pointer has rested on the title for the system hover time, so
        /// date appears after a short pause and stays until MouseLeave hides it.
        /// </summary>
        private void title_MouseHover(object sender, EventArgs e)
        {
            date.Visible = true;
        }

        private void title_MouseLeave(object sender, EventArgs e)
        {

            date.Visible = false;
        }

        private void adblock_button_MouseLeave(object sender, EventArgs e)
        {
            // Makes the same focus request as close_button_MouseLeave, this time when the pointer
            // leaves the adblock menu button.
            version_label.Focus();
        }

        private void optimization_button_MouseLeave(object sender, EventArgs e)
        {
            // Makes the same focus request when the pointer leaves the optimization menu button.
            version_label.Focus();
        }

        private void packages_button_MouseLeave(object sender, EventArgs e)
        {
            // Makes the same focus request when the pointer leaves the packages menu button.
            version_label.Focus();
        }

        private void systeminfo_button_MouseLeave(object sender, EventArgs e)
        {
            // Makes the same focus request when the pointer leaves the system info menu button.
            version_label.Focus();
        }

        private void tools_button_MouseLeave(object sender, EventArgs e)
        {
            // Makes the same focus request when the pointer leaves the tools menu button.
            version_label.Focus();
        }

        private void packages_apply_MouseLeave(object sender, EventArgs e)
        {
            // Makes the same focus request when the pointer leaves the packages apply button.
            version_label.Focus();
        }

        private void opt_apply_button_MouseLeave(object sender, EventArgs e)
        {
            // Makes the same focus request when the pointer leaves the optimization apply button.
            version_label.Focus();
        }

        private void block_apply_button_MouseLeave(object sender, EventArgs e)
        {
            // Makes the same focus request when the pointer leaves the blocking apply button.
            version_label.Focus();

        }

    }
}
