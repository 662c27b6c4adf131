/*
 * Applies a fixed set of Windows changes from a borderless form and logs each step as a colored
 * row in an owner-drawn list named console. Three tab buttons swap which of three overlapping
 * panels is visible, and each panel has its own apply button. The optimization apply writes
 * registry values in HKCU and HKLM, stops services, deletes scheduled tasks, empties temp folders
 * and resets DNS and adapters. The adblock apply backs up the hosts file and overwrites it with a
 * downloaded list. The packages tab lists Appx packages through in-process PowerShell, hides names
 * matching built-in patterns and removes the ticked ones. All of this runs synchronously on the UI
 * thread, and most steps need an elevated process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using File = System.IO.File;

namespace WinfixNEW
{
    public partial class Winfix : Form
    {
        /// <summary>
        /// Native resolver-cache flush from dnsapi.dll. The apply handler flushes through ipconfig
        /// instead.
        /// </summary>
        [DllImport("dnsapi.dll")]
        static extern uint DnsFlushResolverCache();

        /// <summary>
        /// The form draws its own title bar, so dragging comes from titlebar_MouseDown and closing
        /// from close_button_Click. InitializeComponent must run first, because every handler below
        /// reads controls it creates, such as console, packages_box, the three panels and the tab
        /// buttons. Only after it returns are those fields set and the event handlers attached to
        /// them.
        /// </summary>
        public Winfix()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a left press on the title panel starts a move. Right and middle presses fall
        /// through with no effect, so the panel shows no context menu or other behavior for them.
        /// </summary>
        private void titlebar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)

            {
                // Capture is released first so the system's move loop can take over the mouse.
                // Without this, the panel would keep the mouse and the drag would not start.
                titlebar.Capture = false;
                // 0xA1 is WM_NCLBUTTONDOWN and 2 is HTCAPTION. Passing a left press on the panel
                // to the default window procedure as a title-bar press lets the borderless form be
                // dragged by the system.
                Message m = Message.Create(this.Handle, 0xA1, new IntPtr(2), IntPtr.Zero);
                // DefWndProc sends the message straight to the default window procedure and skips
                // this form's own WndProc override. For a caption press the default procedure runs
                // the system move loop right here, and this call returns only when the mouse
                // button is released.
                this.DefWndProc(ref m);
            }
        }

        /// <summary>
        /// Close raises the usual FormClosing and FormClosed events before the window goes away.
        /// When this form is the application's main form, closing it also ends the message loop and
        /// so the program.
        /// </summary>
        private void close_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// One line of the owner-drawn console: its text and the color it is drawn in. Every entry
        /// added to console is expected to be of this type.
        /// </summary>
        public class wfconsole
        {
            /// <summary>
            /// Color and text are taken once here. The properties stay settable, but the paint
            /// handler reads them only when a row is redrawn, so a change made later shows up only
            /// at the next repaint of that row.
            /// </summary>
            public wfconsole(Color c, string m)
            {
                this.ItemColor = c;
                this.Message = m;
            }

            public Color ItemColor { get; set; }
            /// <summary>
            /// Message may be empty. The apply handlers add empty entries as spacer rows, which
            /// paint nothing but still take one fixed-height row in the list.
            /// </summary>
            public string Message { get; set; }
        }

        /// <summary>
        /// Paints one console row, because the list uses OwnerDrawFixed and draws nothing itself.
        /// Items that are not wfconsole give null from the "as" cast and are left blank, and so
        /// does index -1, which an empty list is drawn with. Only the text is drawn, so no
        /// background or selection highlight is painted.
        /// </summary>
        private void opt_console_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Get the Item object to determine the color stored within
            wfconsole item = e.Index < 0 ? null : console.Items[e.Index] as wfconsole;
            if (item != null)
            {
                // A new brush is made for each painted row and released by the using block when
                // the paint call ends. DrawString is given only a point, not e.Bounds, so the text
                // is neither wrapped nor fitted to the row. A long log line runs on to the right
                // and is cut off only where the control itself clips it.
                using (SolidBrush brush = new SolidBrush(item.ItemColor))
                {
                    // Draw the text
                    e.Graphics.DrawString(item.Message,    // get the text to draw from the Item object
                        console.Font,        // assign the font
                        brush,    // assign the color
                        e.Bounds.X, e.Bounds.Y
                    );
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selecting this tab only swaps the look and the visible panel. Nothing is read from or
        /// written to the system until opt_apply_button is pressed, unlike the packages tab, which
        /// queries on every click.
        /// </summary>
        private void optimization_button_Click(object sender, EventArgs e)
        {
            // Tab look: the active tab is (70,70,70) and the others go back to the (40,40,40) they
            // have in the designer. Each tab handler resets all four buttons so only one looks
            // active.
            packages_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            tools_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            optimization_button.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            // Only one of the three panels, which share a location, is shown at a time.
            opt_panel.Visible = true;
            blocked_panel.Visible = false;
            packages_panel.Visible = false;

        }

        /// <summary>
        /// Same pattern for the adblock tab. The other three tab buttons go back to (40,40,40) and
        /// only blocked_panel stays visible. The hosts file is not touched until the apply button
        /// on that panel is pressed.
        /// </summary>
        private void adblock_button_Click(object sender, EventArgs e)
        {
            optimization_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            packages_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            tools_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            blocked_panel.Visible = true;
            opt_panel.Visible = false;
            packages_panel.Visible = false;
        }

        /// <summary>
        /// Unlike the other tab handlers, this one does real work before it shows its panel. It
        /// runs a PowerShell listing, trims and filters each line, then drops names that match the
        /// protected patterns. Each click therefore costs a full package query on the UI thread.
        /// </summary>
        private void packages_button_Click(object sender, EventArgs e)
        {
            optimization_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            tools_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            packages_button.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);

            // The list is rebuilt from scratch on each visit, so check marks from earlier visits
            // are lost.
            packages_box.Items.Clear();
            // PowerShell.Create gives an in-process runspace, and the using block disposes it.
            // Invoke below runs the pipeline synchronously and returns only the output objects.
            // Non-terminating errors go to ps.Streams.Error and are not read here, so a failed
            // listing shows up only as a short or empty list.
            using (PowerShell ps = PowerShell.Create())
            {
                // The "Check all" box also switches between all users' packages and the current
                // user's. -AllUsers usually needs the process to run elevated.
                if (check_all_packages.Checked)
                {
                    // Out-String -Stream turns the table into plain text lines. The column header
                    // "Name", the dashed underline and blank lines then arrive as results and are
                    // filtered out below.
                    ps.AddScript("Get-AppxPackage -AllUsers | Select Name | Out-String -Stream");
                }
                else
                {
                    // Without -AllUsers, Get-AppxPackage returns only the packages registered for
                    // the user this process runs as. The same script text is used again when the
                    // list is reloaded after applying.
                    ps.AddScript("Get-AppxPackage | Select Name | Out-String -Stream");
                }
                
                // parsed holds the trimmed line used for the filter test. The entry actually added
                // is trimmed again from the result rather than taken from parsed, but both give
                // the same text.
                string parsed = string.Empty;
                // Each PSObject wraps one line of the formatted table, so ToString returns that
                // line. Worked example: output lines "", "Name", "----", "Sample.App" and "" give
                // a list holding only "Sample.App", because the empty lines, the header and the
                // dashes are all rejected by the test below.
                foreach (PSObject result in ps.Invoke())
                {
                    // Trim removes the padding spaces the table formatter puts around each name.
                    // Without it, names would carry trailing blanks, and the equality test against
                    // "Name" would fail for the padded header.
                    parsed = result.ToString().Trim();
                    // Keeps only real package names. Any line containing "---" or equal to "Name"
                    // is treated as table framing.
                    if (!string.IsNullOrEmpty(parsed) && (!parsed.Contains("---")) && (parsed != "Name")) { packages_box.Items.Add(result.ToString().Trim()); }

                }


                // Walks from the end so that RemoveAt does not shift the items not yet visited.
                for (int i = packages_box.Items.Count - 1; i >= 0; i--)
                {
                    // Substring patterns for packages kept out of the list so they cannot be
                    // picked for removal. Contains matches anywhere in the name and is
                    // case-sensitive. For example, "Microsoft.UI.Xaml.2.1" also hides
                    // "Microsoft.UI.Xaml.2.10".
                    string P0 = "Microsoft.Windows.ContentDeliveryManager";
                    // Each pattern is an interned string literal, so declaring the set inside the
                    // loop costs only local assignments on each pass. Adding a name here only
                    // hides it from the list. It does not stop Remove-AppxPackage from acting on
                    // that package if the name reaches the apply step another way.
                    string P1 = "1527c705-839a-4832-9118-54d4Bd6a0c89";
                    string P2 = "c5e2524a-ea46-4f67-841f-6a9465d9d515";
                    string P3 = "E2A4F912-2574-4A75-9BB0-0D023378592B";
                    string P4 = "F46D4000-FD22-4DB4-AC8E-4E1DDDE828FE";
                    // A short pattern such as InputApp hides every listed name that contains this
                    // text anywhere, not only a package called exactly that.
                    string P5 = "InputApp";
                    string P6 = "Microsoft.AAD.BrokerPlugin";
                    string P7 = "Microsoft.AccountsControl";
                    string P8 = "Microsoft.BioEnrollment";
                    string P9 = "Microsoft.CredDialogHost";
                    string P10 = "Microsoft.ECApp";
                    string P11 = "Microsoft.LockApp";
                    string P12 = "Microsoft.CredDialogHost";
                    // This pattern is also a prefix of longer Edge-related package names, so
                    // Contains hides all of them along with the exact name.
                    string P13 = "Microsoft.MicrosoftEdge";
                    string P14 = "Microsoft.PPIProjection";
                    string P15 = "Microsoft.Win32WebViewHost";
                    string P16 = "Microsoft.Windows.Apprep.ChxApp";
                    string P17 = "Microsoft.Windows.AssignedAccessLockApp";
                    string P18 = "Microsoft.Windows.CapturePicker";
                    string P19 = "Microsoft.Windows.CloudExperienceHost";
                    string P20 = "Microsoft.Windows.OOBENetworkCaptivePortal";
                    string P21 = "Microsoft.Windows.OOBENetworkConnectionFlow";
                    string P22 = "Microsoft.Windows.Apprep.ChxApp";
                    string P23 = "Microsoft.Windows.ParentalControls";
                    string P24 = "Microsoft.Windows.PeopleExperienceHost";
                    string P25 = "Microsoft.Windows.PinningConfirmationDialog";
                    string P26 = "Microsoft.Windows.SecHealthUI";
                    string P27 = "Microsoft.Windows.SecondaryTileExperience";
                    string P28 = "Microsoft.Windows.SecureAssessmentBrowser";
                    string P29 = "Microsoft.Windows.ShellExperienceHost";
                    string P30 = "Microsoft.Windows.XGpuEjectDialog";
                    string P31 = "Microsoft.XboxGameCallableUI";
                    string P32 = "Windows.CBSPreview";
                    // This pattern is all lower case, and Contains compares with case. A listed
                    // name written as Windows.ImmersiveControlPanel would therefore pass this test
                    // and could only be caught by another pattern.
                    string P33 = "windows.immersivecontrolpanel";
                    string P34 = "Windows.PrintDialog";
                    string P35 = "Microsoft.VCLibs.140.00";
                    string P36 = "Microsoft.Services.Store.Engagement";
                    string P37 = "Microsoft.UI.Xaml.2.0";
                    string P38 = "Microsoft.UI.Xaml.2.1";
                    string P39 = "Microsoft.UI.Xaml.2.2";
                    string P40 = "Microsoft.Windows.Start";
                    string P41 = "Microsoft.Advertising.Xaml";
                    string P42 = "Microsoft.Windows.Cortana";
                    // Each pass tests the item at i against the patterns in order and removes it
                    // on the first match, so at most one RemoveAt happens per index. Worked
                    // example: items Microsoft.LockApp at 0, Sample.Tool at 1 and
                    // Microsoft.Windows.Cortana at 2. At i=2, P42 matches and the item is removed.
                    // At i=1 nothing matches and it stays. At i=0, P11 matches and it is removed,
                    // leaving only Sample.Tool.
                    if (packages_box.Items[i].ToString().Contains(P0))
                    {
                        // Only the list entry is dropped here. The package itself stays installed,
                        // because removal happens only in packages_apply_Click.
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P1))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P2))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P3))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P4))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P5))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P6))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P7))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P8))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P9))
                    {
                        packages_box.Items.RemoveAt(i);
                    }
                    else if (packages_box.Items[i].ToString().Contains(P10))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P11))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P12))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P13))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P14))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P15))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P16))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P17))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P18))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P19))
                    {
                        packages_box.Items.RemoveAt(i);
                    }
                    else if (packages_box.Items[i].ToString().Contains(P20))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P21))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P22))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P23))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P24))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P25))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P26))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P27))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P28))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P29))
                    {
                        packages_box.Items.RemoveAt(i);
                    }
                    else if (packages_box.Items[i].ToString().Contains(P30))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P31))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P32))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P33))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P34))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P35))
                    {
                        packages_box.Items.RemoveAt(i);
                    }
                    else if (packages_box.Items[i].ToString().Contains(P36))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P37))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P38))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P39))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P40))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P41))
                    {
                        packages_box.Items.RemoveAt(i);
                    }

                    else if (packages_box.Items[i].ToString().Contains(P42))
                    {
                        // This is the last pattern in this chain. A name that reaches the end with
                        // no match stays in the box and can be ticked and passed to
                        // Remove-AppxPackage.
                        packages_box.Items.RemoveAt(i);
                    }
                }
            }
            // The panel is shown only after the list is built, so the PowerShell query blocks the
            // UI first.
            packages_panel.Visible = true;
            blocked_panel.Visible = false;
            opt_panel.Visible = false;

        }

        /// <summary>
        /// Only resets the tab colors. No panel is tied to this tab.
        /// </summary>
        private void systeminfo_button_Click(object sender, EventArgs e)
        {
            optimization_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            packages_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            tools_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);

        }

        /// <summary>
        /// Only marks the tab; it shows no panel. The designer creates this button disabled.
        /// </summary>
        private void tools_button_Click(object sender, EventArgs e)
        {
            packages_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            optimization_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            adblock_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            tools_button.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
        }

        /// <summary>
        /// Runs every step on the UI thread. The window does not repaint until the handler returns,
        /// so console lines appear together at the end. The button is disabled meanwhile to stop a
        /// second click from starting a run over it.
        /// </summary>
        private void opt_apply_button_Click(object sender, EventArgs e)
        {
            // The label and enabled state are set back at the very end of this handler. That reset
            // runs only if no exception escapes the steps in between, such as an
            // UnauthorizedAccessException from a registry write that is not caught.
            opt_apply_button.Text = "Working";
            opt_apply_button.Enabled = false;

            // Colors follow one scheme in this handler. Section headers are Turquoise, completed
            // steps PaleGreen, steps about to start LightGray, absent tasks Khaki, and missing
            // services or failed steps Red. The paint handler draws each row in the color stored
            // with it.
            console.Items.Add(new wfconsole(Color.Turquoise, " Registry Changes:"));
            // Selecting the last item scrolls the console to the newest line. Every
            // console.Items.Add below is followed by this for the same reason.
            console.SelectedIndex = console.Items.Count - 1;
            // An entry with an empty message becomes a blank spacer row under the header. The same
            // blank, title, blank trio opens each later section.
            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            // CreateSubKey opens the key if it exists and creates it if not, writable in both
            // cases. Each key is closed before the next one is opened.
            RegistryKey CDM = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager");
            // The value is given as a string but stored as DWord. SetValue converts "0" to the
            // number 0. A non-numeric string here would throw ArgumentException.
            CDM.SetValue("ContentDeliveryAllowed", "0", RegistryValueKind.DWord);
            // A log line is added only after its SetValue returns, so a green registry line means
            // that write went through. The text is a fixed literal and is not built from the key
            // that was opened.
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager ContentDeliveryAllowed 0"));
            console.SelectedIndex = console.Items.Count - 1;
            // Later values reuse the same open key. A value that already exists is overwritten, so
            // running apply a second time leaves the same registry state as the first run.
            CDM.SetValue("RotatingLockScreenEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager RotatingLockScreenEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            CDM.SetValue("RotatingLockScreenOverlayEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager RotatingLockScreenOverlayEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            CDM.SetValue("SystemPaneSuggestionsEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SystemPaneSuggestionsEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            CDM.Close();
            // CreateSubKey with a relative path builds every missing level. On a profile that
            // lacks Accessibility\StickyKeys, the whole chain is created before Flags is written.
            RegistryKey StickyKeys = Registry.CurrentUser.CreateSubKey(@"Control Panel\Accessibility\StickyKeys");
            // The accessibility Flags values are written as REG_SZ strings, not DWords, matching
            // the listing in opt_list.
            StickyKeys.SetValue("Flags", "506", RegistryValueKind.String);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Control Panel\\Accessibility\\StickyKeys Flags 506"));
            console.SelectedIndex = console.Items.Count - 1;

            StickyKeys.Close();
            // With RegistryValueKind.String, SetValue stores the text exactly as given and does no
            // number parsing. These three Flags values therefore keep their digits as characters.
            RegistryKey KeyboardReponse = Registry.CurrentUser.CreateSubKey(@"Control Panel\Accessibility\Keyboard Response");
            KeyboardReponse.SetValue("Flags", "122", RegistryValueKind.String);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Control Panel\\Accessibility\\Keyboard Response Flags 122"));
            console.SelectedIndex = console.Items.Count - 1;

            KeyboardReponse.Close();
            RegistryKey ToggleKeys = Registry.CurrentUser.CreateSubKey(@"Control Panel\Accessibility\ToggleKeys");
            ToggleKeys.SetValue("Flags", "58", RegistryValueKind.String);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Control Panel\\Accessibility\\ToggleKeys Flags 58"));
            console.SelectedIndex = console.Items.Count - 1;

            ToggleKeys.Close();
            RegistryKey GameDVR = Registry.CurrentUser.CreateSubKey(@"System\GameConfigStore");
            GameDVR.SetValue("GameDVR_Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\System\\GameConfigStore GameDVR_Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            GameDVR.Close();
            RegistryKey DVR = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\GameDVR");
            DVR.SetValue("AppCaptureEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\GameDVR AppCaptureEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            DVR.Close();
            RegistryKey BackgroundAccess = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\BackgroundAccessApplications");
            BackgroundAccess.SetValue("GlobalUserDisabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\BackgroundAccessApplications GlobalUserDisabled 1"));
            console.SelectedIndex = console.Items.Count - 1;

            BackgroundAccess.Close();
            // Control Panel\Desktop already holds many string values of the desktop settings. This
            // write adds JPEGImportQuality to it as a DWord, so the value's kind is set by this
            // call and not by the string passed in.
            RegistryKey Wallpaper = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop");
            Wallpaper.SetValue("JPEGImportQuality", "100", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\Control Panel\\Desktop JPEGImportQuality 100"));
            console.SelectedIndex = console.Items.Count - 1;

            Wallpaper.Close();
            // The path differs only in case from the HKCU\Software keys above. Registry paths are
            // case-insensitive, so this is the same hive area.
            RegistryKey StartTrackDocs = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced");
            StartTrackDocs.SetValue("Start_TrackDocs", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\OFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced Start_TrackDocs 0"));
            console.SelectedIndex = console.Items.Count - 1;

            StartTrackDocs.Close();
            // The same Disabled value is written again later under HKLM. The two hives are
            // separate stores, so each write changes only its own copy.
            RegistryKey UserErrorReport = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting");
            UserErrorReport.SetValue("Disabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\SOFTWARE\\Microsoft\\Windows\\Windows Error Reporting Disabled 1"));
            console.SelectedIndex = console.Items.Count - 1;

            UserErrorReport.Close();
            RegistryKey AcceptedPrivacyPolicy = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Personalization\Settings");
            AcceptedPrivacyPolicy.SetValue("AcceptedPrivacyPolicy", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\SOFTWARE\\Microsoft\\Personalization\\Settings AcceptedPrivacyPolicy 0"));
            console.SelectedIndex = console.Items.Count - 1;

            AcceptedPrivacyPolicy.Close();
            // Creating TrainedDataStore also creates its parent InputPersonalization if needed.
            // The parent is then opened on its own in the next block to hold the two Restrict
            // values.
            RegistryKey HarvestContacts = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\InputPersonalization\TrainedDataStore");
            HarvestContacts.SetValue("HarvestContacts", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\SOFTWARE\\Microsoft\\InputPersonalization\\TrainedDataStore HarvestContacts 0"));
            console.SelectedIndex = console.Items.Count - 1;

            HarvestContacts.Close();
            RegistryKey RestrictImpText = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\InputPersonalization");
            RestrictImpText.SetValue("RestrictImplicitTextCollection", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\SOFTWARE\\Microsoft\\InputPersonalization RestrictImplicitTextCollection 0"));
            console.SelectedIndex = console.Items.Count - 1;

            // 66 is stored as a DWord of value 66, not a flag string.
            RestrictImpText.SetValue("RestrictImplicitInkCollection", "66", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\SOFTWARE\\Microsoft\\InputPersonalization RestrictImplicitInkCollection 66"));
            console.SelectedIndex = console.Items.Count - 1;

            RestrictImpText.Close();
            // CreateSubKey builds the whole AppContainer storage chain if any part is absent. The
            // DoNotTrack value is therefore written even on a system where this key never existed
            // before.
            RegistryKey DoNTrackEdge = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppContainer\Storage\microsoft.microsoftedge_8wekyb3d8bbwe\MicrosoftEdge\Main");
            DoNTrackEdge.SetValue("DoNotTrack", "1", RegistryValueKind.DWord);
            // The console line shortens the middle of the path with an ellipsis to keep the row
            // readable. The write itself went to the full path opened above.
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKCU\\SOFTWARE\\Classes\\Local Settings\\Software\\Microsoft\\Windows\\CurrentVersion\\AppContainer\\...\\MicrosoftEdge\\Main DoNotTrack 1"));
            console.SelectedIndex = console.Items.Count - 1;

            DoNTrackEdge.Close();
            // From here on the writes go to HKLM. These need an elevated process. An
            // UnauthorizedAccessException is not caught here and would end the handler before the
            // service and task steps.
            RegistryKey Games = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Multimedia\SystemProfile\Tasks\Games");
            // Two values are set on this one key. A value name with a space, such as "GPU
            // Priority", is valid in the registry and is written as is.
            Games.SetValue("Priority", "6", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\Windows NT\\CurrentVersion\\Multimedia\\SystemProfile\\Tasks\\Games Priority 6"));
            console.SelectedIndex = console.Items.Count - 1;

            Games.SetValue("GPU Priority", "8", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\Windows NT\\CurrentVersion\\Multimedia\\SystemProfile\\Tasks\\Games GPU Priority 8"));
            console.SelectedIndex = console.Items.Count - 1;

            Games.Close();
            // Wow6432Node is the 32-bit registry view path under HKLM. It is written explicitly
            // here as a literal path.
            RegistryKey AutoUpdates = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\Policies\Microsoft\Windows\WindowsUpdate\AU");
            // If this process runs as 32-bit on 64-bit Windows, HKLM\SOFTWARE paths opened through
            // Registry.LocalMachine are redirected by the registry view. That affects this literal
            // Wow6432Node path as well as the other HKLM\SOFTWARE writes.
            AutoUpdates.SetValue("ScheduledInstallTime", "3", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU ScheduledInstallTime 3"));
            console.SelectedIndex = console.Items.Count - 1;

            AutoUpdates.SetValue("ScheduledInstallDay", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU ScheduledInstallDay 0"));
            console.SelectedIndex = console.Items.Count - 1;
            AutoUpdates.SetValue("AUOptions", "2", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU AUOptions 2"));
            console.SelectedIndex = console.Items.Count - 1;

            AutoUpdates.SetValue("NoAutoUpdate", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU NoAutoUpdate"));
            console.SelectedIndex = console.Items.Count - 1;

            AutoUpdates.Close();
            // The PolicyManager keys hold their setting under a value called value. Registry value
            // names are case-insensitive, so this write also replaces an existing entry spelled
            // Value.
            RegistryKey WIFISenseHotspots = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\PolicyManager\default\WiFi\AllowAutoConnectToWiFiSenseHotspots");
            WIFISenseHotspots.SetValue("value", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\PolicyManager\\default\\WiFi\\AllowAutoConnectToWiFiSenseHotspots value 0"));
            console.SelectedIndex = console.Items.Count - 1;

            WIFISenseHotspots.Close();
            RegistryKey WIFIReporting = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\PolicyManager\default\WiFi\AllowWiFiHotSpotReporting");
            WIFIReporting.SetValue("value", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\PolicyManager\\default\\WiFi\\AllowWiFiHotSpotReporting value 0"));
            console.SelectedIndex = console.Items.Count - 1;

            WIFIReporting.Close();
            RegistryKey UpdateOptions = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\WindowsUpdate\UX\Settings");
            UpdateOptions.SetValue("UxOption", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Microsoft\\WindowsUpdate\\UX\\Settings UxOption 1"));
            console.SelectedIndex = console.Items.Count - 1;

            UpdateOptions.Close();
            // The same CloudContent key is opened again further down for DisableSoftLanding and
            // DisableWindowsSpotlightFeatures. Separate opens of one key add values side by side,
            // and no write in this handler deletes another.
            RegistryKey Features = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\CloudContent");
            Features.SetValue("DisableWindowsConsumerFeatures", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Microsoft\\WindowsUpdate\\UX\\Settings DisableWindowsConsumerFeatures 1"));
            console.SelectedIndex = console.Items.Count - 1;

            Features.Close();
            RegistryKey AdvertisingInfo = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\AdvertisingInfo");
            AdvertisingInfo.SetValue("Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\AdvertisingInfo Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            AdvertisingInfo.SetValue("DisabledByGroupPolicy", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\AdvertisingInfov DisabledByGroupPolicy 1"));
            console.SelectedIndex = console.Items.Count - 1;

            AdvertisingInfo.Close();
            // This Windows Search policy key is opened once more below to add
            // AllowSearchToUseLocation. After both opens the key holds three values.
            RegistryKey WebSearch = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\Windows Search");
            WebSearch.SetValue("DisableWebSearch", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search DisableWebSearch 1"));
            console.SelectedIndex = console.Items.Count - 1;

            WebSearch.SetValue("ConnectedSearchUseWeb", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search ConnectedSearchUseWeb 0"));
            console.SelectedIndex = console.Items.Count - 1;
            WebSearch.Close();
            RegistryKey ErrorReport = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\Windows Error Reporting");
            ErrorReport.SetValue("DontSendAdditionalData", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Error Reporting DontSendAdditionalData 1"));
            console.SelectedIndex = console.Items.Count - 1;

            ErrorReport.Close();
            RegistryKey GovEncryption = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\EnhancedStorageDevices");
            GovEncryption.SetValue("TCGSecurityActivationDisabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\EnhancedStorageDevices TCGSecurityActivationDisabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            GovEncryption.Close();
            RegistryKey GeoLocation = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\Windows Search");
            GeoLocation.SetValue("AllowSearchToUseLocation", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search AllowSearchToUseLocation 0"));
            console.SelectedIndex = console.Items.Count - 1;

            GeoLocation.Close();
            RegistryKey AppTelemetry = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\DataCollection");
            AppTelemetry.SetValue("AllowTelemetry", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\DataCollection AllowTelemetry 0"));
            console.SelectedIndex = console.Items.Count - 1;

            AppTelemetry.Close();
            // The last path segment contains a forward slash. The registry treats that as an
            // ordinary character in a key name, so this is one key named with the slash and not
            // two nested levels.
            RegistryKey ExperienceTelemetry = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Application-Experience/Program-Telemetry");
            ExperienceTelemetry.SetValue("Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-Application-Experience/Program-Telemetry Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            ExperienceTelemetry.Close();
            // This changes only the stored Start setting of the AutoLogger entry. A logging
            // session that is already running is not stopped by the write.
            RegistryKey SQMLogger = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\WMI\AutoLogger\SQMLogger");
            SQMLogger.SetValue("Start", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Control\\WMI\\AutoLogger\\SQMLogger Start 0"));
            console.SelectedIndex = console.Items.Count - 1;

            SQMLogger.Close();
            RegistryKey DiagTrackLogger = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\WMI\AutoLogger\AutoLogger-Diagtrack-Listener");
            DiagTrackLogger.SetValue("Start", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Control\\WMI\\AutoLogger\\AutoLogger-Diagtrack-Listener Start 0"));
            console.SelectedIndex = console.Items.Count - 1;

            DiagTrackLogger.Close();
            // The AppCompat policy key is opened six times in this handler under differing
            // capitalization of SOFTWARE. Paths are case-insensitive, so every open reaches the
            // same key. AITEnable is set to 0 here and again a few blocks down.
            RegistryKey AssessmentRecord = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\AppCompat");
            AssessmentRecord.SetValue("DisableUAR", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat DisableUAR 1"));
            console.SelectedIndex = console.Items.Count - 1;

            AssessmentRecord.SetValue("AITEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat AITEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;

            AssessmentRecord.Close();
            RegistryKey SQMWindows = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\SQMClient\Windows");
            SQMWindows.SetValue("CEIPEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\SQMClient\\Windows CEIPEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;

            SQMWindows.Close();
            RegistryKey RemovalTool = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\MRT");
            RemovalTool.SetValue("DontOfferThroughWUAU", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\MRT DontOfferThroughWUAU 1"));
            console.SelectedIndex = console.Items.Count - 1;

            RemovalTool.Close();
            RegistryKey MetadataNetwork = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Device Metadata");
            MetadataNetwork.SetValue("PreventDeviceMetadataFromNetwork", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\PreventDeviceMetadataFromNetwork 1"));
            console.SelectedIndex = console.Items.Count - 1;

            MetadataNetwork.Close();
            // Three values go onto one open key. Each log line follows its own SetValue, so a
            // failure partway would show exactly which values were written.
            RegistryKey ActivityFeed = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\System");
            ActivityFeed.SetValue("UploadUserActivities", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\System UploadUserActivities 0"));
            console.SelectedIndex = console.Items.Count - 1;

            ActivityFeed.SetValue("PublishUserActivities", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\System PublishUserActivities 0"));
            console.SelectedIndex = console.Items.Count - 1;

            ActivityFeed.SetValue("EnableActivityFeed", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\System EnableActivityFeed 0"));
            console.SelectedIndex = console.Items.Count - 1;

            ActivityFeed.Close();
            // This is the HKLM counterpart of the HKCU Disabled value written earlier, with the
            // same name and value 1.
            RegistryKey ErrorReport2 = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting");
            ErrorReport2.SetValue("Disabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows\\Windows Error Reporting Disabled 1"));
            console.SelectedIndex = console.Items.Count - 1;

            ErrorReport2.Close();
            RegistryKey DefenderSamples = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows Defender\Spynet");
            DefenderSamples.SetValue("SubmitSamplesConsent", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows Defender\\Spynet SubmitSamplesConsent 0"));
            console.SelectedIndex = console.Items.Count - 1;

            DefenderSamples.Close();
            // DODownloadMode here and DownloadMode in two later blocks are different value names
            // on this same Config key. After all three writes the key holds two values, each 0.
            RegistryKey DeliveryMode = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config");
            DeliveryMode.SetValue("DODownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\oftware\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config DODownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;

            DeliveryMode.Close();
            // This key uses the same value name as the DeliveryOptimization write above, but it is
            // a different key with 2 instead of 0. The two writes do not overwrite each other.
            RegistryKey StoreDownloadMode = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\WindowsStore");
            StoreDownloadMode.SetValue("DODownloadMode", "2", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Policies\\Microsoft\\WindowsStore 2"));
            console.SelectedIndex = console.Items.Count - 1;

            StoreDownloadMode.Close();
            RegistryKey Compatibility = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\AppCompat");
            Compatibility.SetValue("AITEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\AppCompat AITEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;

            Compatibility.Close();
            // CEIPEnable was also written under SQMClient\Windows above. This is a separate key,
            // and each keeps its own copy of the value.
            RegistryKey AppTelemetry2 = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\AppCompat");
            AppTelemetry2.SetValue("CEIPEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\AppCompat CEIPEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;

            AppTelemetry2.Close();
            RegistryKey SyncSettings = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Microsoft\Windows\SettingSync");
            SyncSettings.SetValue("DisableSettingSync", "2", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Policies\\Microsoft\\Windows\\SettingSync DisableSettingSync 2"));
            console.SelectedIndex = console.Items.Count - 1;

            SyncSettings.Close();
            RegistryKey Mode = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config");
            Mode.SetValue("DownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config DownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;

            Mode.Close();
            // Writes the same value as the block just above. The result is unchanged by the
            // repeat.
            RegistryKey DownloadMode = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config");
            DownloadMode.SetValue("DownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config DownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;

            DownloadMode.Close();
            // Start = 4 is the Disabled start type for a service. The service stays off across
            // reboots, while the stop calls further down end the running instance now.
            RegistryKey DiagTrack = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\DiagTrack");
            DiagTrack.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\DiagTrack Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            DiagTrack.Close();
            // Each Services block writes only the Start value. If the named service is not
            // installed, CreateSubKey still creates a bare key for it holding just that value.
            RegistryKey StdCollector = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\diagnosticshub.standardcollector.service");
            StdCollector.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\diagnosticshub.standardcollector.service Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            StdCollector.Close();
            RegistryKey DmPush = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\dmwappushservice");
            DmPush.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\dmwappushservice Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            DmPush.Close();
            RegistryKey MediaSync = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\WMPNetworkSvc");
            MediaSync.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\WMPNetworkSvc Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            MediaSync.Close();
            RegistryKey RemoteRegistry = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\RemoteRegistry");
            RemoteRegistry.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\RemoteRegistry Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            RemoteRegistry.Close();
            RegistryKey SysMain = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\SysMain");
            SysMain.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\SysMain Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            SysMain.Close();
            RegistryKey DownloadMaps = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\MapsBroker");
            DownloadMaps.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\MapsBroker Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            DownloadMaps.Close();
            RegistryKey RetailDemo = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\RetailDemo");
            RetailDemo.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\RetailDemo Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            RetailDemo.Close();
            RegistryKey GeoLocationSvc = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\lfsvc");
            GeoLocationSvc.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\lfsvc Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            GeoLocationSvc.Close();
            RegistryKey RemoteProcedure = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\RpcLocator");
            RemoteProcedure.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\RpcLocator Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            RemoteProcedure.Close();
            RegistryKey ICSDNS = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\SharedAccess");
            ICSDNS.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\SharedAccess Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            ICSDNS.Close();
            // RemoteRegistry and SharedAccess are written a second time further down with the same
            // value 4. This has no further effect.
            RegistryKey RemoteReg = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\RemoteRegistry");
            RemoteReg.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\RemoteRegistry Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            RemoteReg.Close();
            RegistryKey TCPSharingPort = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\NetTcpPortSharing");
            TCPSharingPort.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\NetTcpPortSharing Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            TCPSharingPort.Close();
            RegistryKey SharingAccess = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\SharedAccess");
            SharingAccess.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\SharedAccess Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            SharingAccess.Close();
            // This key and ndur below get Start set to 4 but have no matching stop step in the
            // service section. An instance that is running keeps running until the next boot.
            RegistryKey NvContainer = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\NvTelemetryContainer");
            NvContainer.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\NvTelemetryContainer Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            NvContainer.Close();
            RegistryKey NetworkDataUsage = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\ndur");
            NetworkDataUsage.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SYSTEM\\CurrentControlSet\\Services\\ndur Start 4"));
            console.SelectedIndex = console.Items.Count - 1;

            NetworkDataUsage.Close();
            RegistryKey DisableUAR = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\AppCompat");
            DisableUAR.SetValue("DisableUAR", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat DisableUAR 1"));
            console.SelectedIndex = console.Items.Count - 1;

            DisableUAR.Close();
            RegistryKey DisablePCA = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\AppCompat");
            DisablePCA.SetValue("DisablePCA", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat DisablePCA 1"));
            console.SelectedIndex = console.Items.Count - 1;

            DisablePCA.Close();
            RegistryKey Inventory = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\AppCompat");
            Inventory.SetValue("DisableInventory", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat DisableInventory 1"));
            console.SelectedIndex = console.Items.Count - 1;

            Inventory.Close();
            RegistryKey Consumer = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\CloudContent");
            Consumer.SetValue("DisableSoftLanding", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\CloudContent DisableSoftLanding 1"));
            console.SelectedIndex = console.Items.Count - 1;

            Consumer.Close();
            RegistryKey WindowsSpotlight = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\CloudContent");
            WindowsSpotlight.SetValue("DisableWindowsSpotlightFeatures", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\CloudContent DisableWindowsSpotlightFeatures 1"));
            console.SelectedIndex = console.Items.Count - 1;

            WindowsSpotlight.Close();
            RegistryKey FeedbackWindows = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DataCollection");
            FeedbackWindows.SetValue("DoNotShowFeedbackNotifications", "1", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\DataCollection DoNotShowFeedbackNotifications 1"));
            console.SelectedIndex = console.Items.Count - 1;

            FeedbackWindows.Close();
            // This write goes to the Windows policy key itself, one level above the subkeys used
            // so far, and adds EnableCdp there directly.
            RegistryKey OnePC = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows");
            OnePC.SetValue("EnableCdp", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows EnableCdp 0"));
            console.SelectedIndex = console.Items.Count - 1;

            OnePC.Close();
            // From here the writes go back to HKCU and need no elevation. They are reached only if
            // every HKLM write above succeeded, because none of those is inside a try.
            RegistryKey HTTPLang = Registry.CurrentUser.CreateSubKey(@"Control Panel\International\User Profile");
            HTTPLang.SetValue("HttpAcceptLanguageOptOut", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Control Panel\\International\\User Profile HttpAcceptLanguageOptOut 0"));
            console.SelectedIndex = console.Items.Count - 1;

            HTTPLang.Close();
            RegistryKey TrackProgramms = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced");
            TrackProgramms.SetValue("Start_TrackProgs", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced Start_TrackProgs 0"));
            console.SelectedIndex = console.Items.Count - 1;

            TrackProgramms.Close();
            // This is the same ContentDeliveryManager key as the first block of the handler. The
            // opens differ only in Software versus SOFTWARE. The numbered value names are written
            // exactly as spelled.
            RegistryKey SubscrContent = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager");
            SubscrContent.SetValue("SubscribedContent-338393Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-338393Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            SubscrContent.SetValue("SubscribedContent-353694Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-353694Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            SubscrContent.SetValue("SubscribedContent-353696Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-353696Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            SubscrContent.Close();
            RegistryKey PreInstalled = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\ContentDeliveryManager");
            PreInstalled.SetValue("PreInstalledAppsEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager PreInstalledAppsEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            PreInstalled.Close();
            RegistryKey PreInstallAppsEverEnabled = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\ContentDeliveryManager");
            PreInstallAppsEverEnabled.SetValue("PreInstalledAppsEverEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new wfconsole(Color.PaleGreen, "Adding key: HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager PreInstalledAppsEverEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            PreInstallAppsEverEnabled.Close();
            //Service disabling crap
            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            // Services are stopped only after every Start value has been written. A stopped
            // service that was also set to 4 above stays off across reboots.
            console.Items.Add(new wfconsole(Color.Turquoise, " Service Disables:"));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;

            //1
            try
            {
                // Stop is called only when the service is neither Stopped nor StopPending, because
                // Stop on a stopped service throws. WaitForStatus has no timeout and blocks until
                // the service reports Stopped.
                ServiceController sc1 = new ServiceController("DiagTrack");
                // The first read of Status asks the service control manager. For a name that is
                // not installed it throws InvalidOperationException, which the catch below reports
                // as not existing. Stop also reports failures such as lacking rights with that
                // exception type, so those land in the same red line.
                if (!sc1.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc1.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc1.Stop();
                    }
                }
                // When Stop was skipped because the service was already StopPending, this still
                // waits for it to finish stopping before the success line is logged.
                sc1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: DiagTrack"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                // A missing service is logged in Red and the handler carries on with the next
                // block. Each service has its own try, so one failure does not skip the rest.
                console.Items.Add(new wfconsole(Color.Red, "DiagTrack doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //2
            try
            {
                ServiceController sc2 = new ServiceController("diagnosticshub.standardcollector.service");
                if (!sc2.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc2.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc2.Stop();
                    }
                }
                sc2.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: diagnosticshub.standardcollector.service"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "diagnosticshub.standardcollector.service doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //3
            try
            {
                ServiceController sc3 = new ServiceController("dmwappushservice");
                if (!sc3.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc3.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc3.Stop();
                    }
                }
                sc3.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: dmwappushservice"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "dmwappushservice doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //4
            try
            {
                ServiceController sc4 = new ServiceController("WMPNetworkSvc");
                if (!sc4.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc4.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc4.Stop();
                    }
                }
                sc4.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: WMPNetworkSvc"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "WMPNetworkSvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //5
            try
            {
                ServiceController sc5 = new ServiceController("RemoteRegistry");
                if (!sc5.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc5.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc5.Stop();
                    }
                }
                sc5.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: RemoteRegistry"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "RemoteRegistry doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //6
            try
            {
                // TrkWks here, and the services in steps 15 to 17, are stopped only. No Start
                // value is written for them above, so they can start again on the next boot.
                ServiceController sc6 = new ServiceController("TrkWks");
                if (!sc6.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc6.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc6.Stop();
                    }
                }
                sc6.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: TrkWks "));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "TrkWks doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //7
            try
            {
                ServiceController sc7 = new ServiceController("SysMain");
                if (!sc7.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc7.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc7.Stop();
                    }
                }
                sc7.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: Sysmain"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "Sysmain doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //8
            try
            {
                ServiceController sc8 = new ServiceController("MapsBroker");
                if (!sc8.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc8.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc8.Stop();
                    }
                }
                sc8.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: MapsBroker"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "MapsBroker doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //9
            try
            {
                ServiceController sc9 = new ServiceController("RetailDemo");
                if (!sc9.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc9.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc9.Stop();
                    }
                }
                sc9.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: RetailDemo"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "RetailDemo doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //10
            try
            {
                ServiceController sc10 = new ServiceController("lfsvc");
                if (!sc10.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc10.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc10.Stop();
                    }
                }
                sc10.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: lfsvc"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "lfsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //11
            try
            {
                ServiceController sc11 = new ServiceController("RpcLocator");
                if (!sc11.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc11.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc11.Stop();
                    }
                }
                sc11.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: RpcLocator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "RpcLocator doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //12
            try
            {
                ServiceController sc12 = new ServiceController("SharedAccess");
                if (!sc12.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc12.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc12.Stop();
                    }
                }
                sc12.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: SharedAccess"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "SharedAccess doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //13
            try
            {
                // RemoteRegistry was already stopped in step 5. This pass finds it Stopped and
                // only waits.
                ServiceController sc13 = new ServiceController("RemoteRegistry");
                if (!sc13.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc13.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc13.Stop();
                    }
                }
                sc13.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: RemoteRegistry"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "RemoteRegistry doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //14
            try
            {
                ServiceController sc14 = new ServiceController("NetTcpPortSharing");
                if (!sc14.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc14.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc14.Stop();
                    }
                }
                sc14.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: NetTcpPortSharing"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "NetTcpPortSharing doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //15
            try
            {
                // A service that is not installed throws on the Status read and ends in the red
                // "doesn't exist" line. The next two steps behave the same way.
                ServiceController sc15 = new ServiceController("GoogleChromeElevationService");
                if (!sc15.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc15.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc15.Stop();
                    }
                }
                sc15.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: GoogleChromeElevationService"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "GoogleChromeElevationService doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //16
            try
            {
                // diagsvc and shpamsvc follow the same stop-only pattern as TrkWks.
                ServiceController sc16 = new ServiceController("diagsvc");
                if (!sc16.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc16.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc16.Stop();
                    }
                }
                sc16.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: diagsvc"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "diagsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //17
            try
            {
                ServiceController sc17 = new ServiceController("shpamsvc");
                if (!sc17.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    if (!sc17.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc17.Stop();
                    }
                }
                sc17.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Successfully stopped: shpamsvc"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (System.InvalidOperationException)
            {
                console.Items.Add(new wfconsole(Color.Red, "shpamsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //scheduled tasks crap
            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new wfconsole(Color.Turquoise, " Scheduled Tasks Removes:"));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            //1
            try
            {
                // A TaskService connects to the local Task Scheduler and is disposed after each
                // deletion. The path is relative to the root folder.
                using (TaskService ts = new TaskService())
                {
                    // With the second argument true, a missing task throws FileNotFoundException,
                    // which is caught below and logged in Khaki as absent. Access-denied and other
                    // errors are not caught.
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Application Experience\\Microsoft Compatibility Appraiser", true);
                }
                // The success line is added only after the using block has disposed the
                // TaskService without an exception. It therefore means the deletion call returned.
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Application Experience\\Microsoft Compatibility Appraiser"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                // Khaki separates absent tasks from failures. Any exception other than
                // FileNotFoundException leaves this try uncaught and ends the handler before the
                // folder and network sections, leaving the apply button disabled.
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Application Experience\\Microsoft Compatibility Appraiser"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //2
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\AppID\\SmartScreenSpecific", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\AppID\\SmartScreenSpecific"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\AppID\\SmartScreenSpecific"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //3
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Application Experience\\ProgramDataUpdater", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Application Experience\\ProgramDataUpdater"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Application Experience\\ProgramDataUpdater"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //4
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Application Experience\\StartupAppTask", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Application Experience\\StartupAppTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Application Experience\\StartupAppTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //5
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Customer Experience Improvement Program\\Consolidator", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Customer Experience Improvement Program\\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Customer Experience Improvement Program\\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //6
            try
            {
                // Same task as step 5. After the first deletion this normally lands in the
                // "doesn't exist" branch.
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Customer Experience Improvement Program\\Consolidator", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Customer Experience Improvement Program\\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Customer Experience Improvement Program\\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //7
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Customer Experience Improvement Program\\UsbCeip", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Customer Experience Improvement Program\\UsbCeip"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Customer Experience Improvement Program\\UsbCeip"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //8
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Autochk\\Proxy", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Autochk\\Proxy"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Autochk\\Proxy"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //9
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\CloudExperienceHost\\CreateObjectTask", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\CloudExperienceHost\\CreateObjectTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\CloudExperienceHost\\CreateObjectTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //10
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\DiskDiagnostic\\Microsoft-Windows-DiskDiagnosticDataCollector", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\DiskDiagnostic\\Microsoft-Windows-DiskDiagnosticDataCollector"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\DiskDiagnostic\\Microsoft-Windows-DiskDiagnosticDataCollector"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //11
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\DiskFootprint\\Diagnostics", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\DiskFootprint\\Diagnostics"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\DiskFootprint\\Diagnostics"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //12
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\FileHistory\\File History (maintenance mode)", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\FileHistory\\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\FileHistory\\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //13
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Maintenance\\WinSAT", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Maintenance\\WinSAT"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Maintenance\\WinSAT"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //14
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\NetTrace\\GatherNetworkInfo", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted:Microsoft\\Windows\\NetTrace\\GatherNetworkInfo"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\NetTrace\\GatherNetworkInfo"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //15
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\PI\\Sqm-Tasks", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\PI\\Sqm-Tasks"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\PI\\Sqm-Tasks"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //16
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Windows Error Reporting\\QueueReporting", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Windows Error Reporting\\QueueReporting"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Windows Error Reporting\\QueueReporting"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //17
            try
            {
                using (TaskService ts = new TaskService())
                {
                    // Root-level task names with a braced identifier. They are matched exactly as
                    // written.
                    ts.RootFolder.DeleteTask("NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //18
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //19
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Application Experience\\AitAgent", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted:Microsoft\\Windows\\Application Experience\\AitAgent"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Application Experience\\AitAgent"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //20
            try
            {
                // This is the third request for the File History task, already handled in step 12
                // and again in step 20. Once it is gone, each later request lands in the Khaki
                // branch.
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\FileHistory\\File History (maintenance mode)", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\FileHistory\\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\FileHistory\\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //21
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Customer Experience Improvement Program\\BthSQM", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Customer Experience Improvement Program\\BthSQM"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Customer Experience Improvement Program\\BthSQM"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //22
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\FileHistory\\File History (maintenance mode)", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\FileHistory\\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\FileHistory\\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //23
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Customer Experience Improvement Program\\KernelCeipTask", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Customer Experience Improvement Program\\KernelCeipTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Customer Experience Improvement Program\\KernelCeipTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //24
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Customer Experience Improvement Program\\Uploader", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Customer Experience Improvement Program\\Uploader"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Customer Experience Improvement Program\\Uploader"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //25
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Power Efficiency Diagnostics\\AnalyzeSystem", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Power Efficiency Diagnostics\\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Power Efficiency Diagnostics\\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //26
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Shell\\FamilySafetyMonitor", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Shell\\FamilySafetyMonitor"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Shell\\FamilySafetyMonitor"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //27
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Shell\\FamilySafetyRefresh", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Shell\\FamilySafetyRefresh"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Shell\\FamilySafetyRefresh"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //28
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Shell\\FamilySafetyUpload", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Shell\\FamilySafetyUpload"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Shell\\FamilySafetyUpload"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //29
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\WindowsUpdate\\Automatic App Update", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\WindowsUpdate\\Automatic App Update"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\WindowsUpdate\\Automatic App Update"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //30
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\License Manager\\TempSignedLicenseExchange", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\License Manager\\TempSignedLicenseExchange"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\License Manager\\TempSignedLicenseExchange"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //31
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\ApplicationData\\DsSvcCleanup", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\ApplicationData\\DsSvcCleanup"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\ApplicationData\\DsSvcCleanup"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //32
            try
            {
                using (TaskService ts = new TaskService())
                {
                    // This repeats step 25. When step 25 deleted the task, this pass logs it in
                    // Khaki as absent.
                    ts.RootFolder.DeleteTask("Microsoft\\Windows\\Power Efficiency Diagnostics\\AnalyzeSystem", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Windows\\Power Efficiency Diagnostics\\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Windows\\Power Efficiency Diagnostics\\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //33
            try
            {
                using (TaskService ts = new TaskService())
                {
                    // Tasks in folders outside Microsoft\Windows are addressed the same way, by a
                    // path relative to the root folder.
                    ts.RootFolder.DeleteTask("Microsoft\\Office\\OfficeTelemetryAgentLogOn", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Office\\OfficeTelemetryAgentLogOn"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Office\\OfficeTelemetryAgentLogOn"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //34
            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask("Microsoft\\Office\\OfficeTelemetryAgentFallBack", true);
                }
                console.Items.Add(new wfconsole(Color.PaleGreen, "Task deleted: Microsoft\\Office\\OfficeTelemetryAgentFallBack"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new wfconsole(Color.Khaki, "Task doesn't exist: Microsoft\\Office\\OfficeTelemetryAgentFallBack"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new wfconsole(Color.Turquoise, " Folder Clears:"));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            // All three paths end with a separator. ClearFolder deletes what each folder holds
            // and keeps the folder itself.
            string Temp = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + "\\Temp\\";
            // Path.GetTempPath returns the current user's temp folder, taken from TMP/TEMP.
            string LocalTemp = Path.GetTempPath();
            // The cache path is built from the profile folder plus a fixed AppData\Roaming part
            // rather than from the roaming application-data special folder. It therefore assumes
            // AppData sits in its default place under the profile.
            string DiscordCache = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\AppData\\Roaming\\discord\\Cache\\";

            //Clearing Temp Folders
            //1
            try
            {
                // The grey line is added before the attempt. A failure therefore shows as a grey
                // line followed by a red one naming the same path.
                console.Items.Add(new wfconsole(Color.LightGray, "Clearing folder: " + Temp));
                console.SelectedIndex = console.Items.Count - 1;
                // ClearFolder returns without error for a folder that does not exist, so an absent
                // path is still logged as successfully cleared.
                ClearFolder(Temp);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Folder successfully cleared: " + Temp));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                // A red line can follow partial progress. ClearFolder deletes what it can and
                // throws only after trying every entry, so much of the folder may already be gone.
                console.Items.Add(new wfconsole(Color.Red, "Clearing folder failed: " + Temp));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //2
            try
            {
                console.Items.Add(new wfconsole(Color.LightGray, "Clearing folder: " + LocalTemp));
                console.SelectedIndex = console.Items.Count - 1;
                // Programs still running keep some files in the user temp folder open. Those files
                // fail to delete and turn this step red, while everything else in the folder is
                // removed.
                ClearFolder(LocalTemp);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Folder successfully cleared: " + LocalTemp));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new wfconsole(Color.Red, "Clearing folder failed: " + LocalTemp));
                console.SelectedIndex = console.Items.Count - 1;
            }
            //3
            try
            {
                console.Items.Add(new wfconsole(Color.LightGray, "Clearing folder: " + DiscordCache));
                console.SelectedIndex = console.Items.Count - 1;
                ClearFolder(DiscordCache);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Folder successfully cleared: " + DiscordCache));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new wfconsole(Color.Red, "Clearing folder failed: " + DiscordCache));
                console.SelectedIndex = console.Items.Count - 1;
            }

            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new wfconsole(Color.Turquoise, " Etc:"));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new wfconsole(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;

            //Primary and Secondary DNS

            //1
            try
            {
                // Each Process here is started and left running, and the handler moves on at once.
                // The three adapter updates can therefore run at the same time as each other.
                System.Diagnostics.Process myProc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myInfo = new System.Diagnostics.ProcessStartInfo();
                // The hidden window style keeps a console window from flashing up. Output is not
                // redirected, so nothing netsh prints reaches the log.
                myInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myInfo.FileName = "cmd.exe";
                myInfo.Arguments = "/C netsh interface ipv4 set dns name=\"Ethernet\" static 8.8.8.8 & netsh interface ipv4 ADD dns \"Ethernet\" 8.8.4.4 Index=2";
                myProc.StartInfo = myInfo;
                // The process is started without waiting, so the DNS changes may still be running
                // when the release below begins. An adapter with a different name is not touched.
                myProc.Start();
            }
            catch (NullReferenceException)
            {

            }
            //2
            try
            {
                System.Diagnostics.Process myProc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myInfo = new System.Diagnostics.ProcessStartInfo();
                myInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myInfo.FileName = "cmd.exe";
                // Same pair of commands for an adapter named "Wi-Fi". A missing adapter only makes
                // netsh fail inside the hidden window.
                myInfo.Arguments = "/C netsh interface ipv4 set dns name=\"Wi-Fi\" static 8.8.8.8 & netsh interface ipv4 ADD dns \"Wi-Fi\" 8.8.4.4 Index=2";
                myProc.StartInfo = myInfo;
                myProc.Start();
            }
            catch (NullReferenceException)
            {

            }
            //3
            try
            {
                System.Diagnostics.Process myProc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myInfo = new System.Diagnostics.ProcessStartInfo();
                myInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myInfo.FileName = "cmd.exe";
                // These are the same commands for an adapter named Ethernet 2. The name contains a
                // space, so it is quoted for netsh.
                myInfo.Arguments = "/C netsh interface ipv4 set dns name=\"Ethernet 2\" static 8.8.8.8 & netsh interface ipv4 ADD dns \"Ethernet 2\" 8.8.4.4 Index=2";
                myProc.StartInfo = myInfo;
                myProc.Start();
            }
            catch (NullReferenceException)
            {
                console.Items.Add(new wfconsole(Color.PaleGreen, ""));
                console.SelectedIndex = console.Items.Count - 1;
            }

            //Restart Network
            //1
            try
            {
                // Releasing drops the address lease on the named adapters. Network access stays
                // down until the renew step further below brings them back.
                console.Items.Add(new wfconsole(Color.LightGray, "Releasing connection..."));
                console.SelectedIndex = console.Items.Count - 1;
                System.Diagnostics.Process myProc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myInfo = new System.Diagnostics.ProcessStartInfo();
                myInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myInfo.FileName = "cmd.exe";
                // ipconfig takes an adapter name or a pattern. A name with a space is quoted, as
                // in the DNS steps above.
                myInfo.Arguments = "/C ipconfig /release Ethernet & ipconfig /release \"Ethernet 2\" & ipconfig /release Wi-Fi";
                myProc.StartInfo = myInfo;
                myProc.Start();
                // This step and the next two wait for cmd to exit, so they run strictly in
                // sequence.
                myProc.WaitForExit();
                // Done only reports that cmd exited. The exit codes of the ipconfig calls are not
                // read, and an adapter name that does not exist only makes ipconfig print an error
                // in the hidden window.
                console.Items.Add(new wfconsole(Color.PaleGreen, "Done"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {

            }

            //Flushing DNS cache
            //1
            try
            {
                console.Items.Add(new wfconsole(Color.LightGray, "Flushing DNS cache..."));
                console.SelectedIndex = console.Items.Count - 1;
                System.Diagnostics.Process myProc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myInfo = new System.Diagnostics.ProcessStartInfo();
                myInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myInfo.FileName = "cmd.exe";
                // The flush runs between release and renew. The resolver cache is therefore empty
                // when the adapters come back up.
                myInfo.Arguments = "/C ipconfig /flushdns";
                myProc.StartInfo = myInfo;
                myProc.Start();
                myProc.WaitForExit();
                console.Items.Add(new wfconsole(Color.PaleGreen, "Flushing DNS cache was successfull"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new wfconsole(Color.Red, "Flushding DNS cache failed"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            // 2
            try
            {
                // Renew asks for new leases on the same three names. The handler waits for cmd to
                // exit, so the apply button comes back only after the adapters have addresses
                // again or ipconfig gives up.
                console.Items.Add(new wfconsole(Color.LightGray, "Renewing connection..."));
                console.SelectedIndex = console.Items.Count - 1;
                System.Diagnostics.Process myProc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myInfo = new System.Diagnostics.ProcessStartInfo();
                myInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myInfo.FileName = "cmd.exe";
                myInfo.Arguments = "/C ipconfig /renew Ethernet & ipconfig /renew \"Ethernet 2\" & ipconfig /renew Wi-Fi";
                myProc.StartInfo = myInfo;
                myProc.Start();
                myProc.WaitForExit();
                console.Items.Add(new wfconsole(Color.PaleGreen, "Done"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {

            }


            // This runs only when every step above finished without an escaping exception. It
            // restores the label and enabled state set at the start of the handler.
            opt_apply_button.Enabled = true;
            opt_apply_button.Text = "Apply";
        }

        /// <summary>
        /// Empties a folder and keeps it. Each file and subfolder is deleted on its own, so one
        /// that is in use or denied does not stop the rest; the last such failure is thrown once
        /// all were tried. A folder that is not there has nothing to clear.
        /// </summary>
        private static void ClearFolder(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }
            // failure keeps only the most recent exception, so earlier ones are overwritten and
            // the caller sees one error however many entries failed. Worked example: a folder
            // holding a locked a.log, a free b.log and a subfolder c ends with b.log and c deleted
            // and a.log kept, and the exception from a.log is thrown at the end.
            Exception failure = null;
            // GetFileSystemEntries returns one snapshot of the top level, files and folders
            // together. Entries created while the loop runs are not visited.
            foreach (string entry in Directory.GetFileSystemEntries(folder))
            {
                try
                {
                    // Directory.Exists tells folders from files, so each kind gets the matching
                    // delete call. Calling File.Delete on a folder would throw instead of removing
                    // it.
                    if (Directory.Exists(entry))
                    {
                        // A recursive delete throws at the first item it cannot remove. Whatever
                        // it had already deleted inside that subfolder stays deleted, and the
                        // subfolder itself remains.
                        Directory.Delete(entry, true);
                    }
                    else
                    {
                        // File.Delete does nothing when the file vanished between listing and
                        // deleting. It throws for a file that is read-only or held open, and that
                        // exception is recorded below.
                        File.Delete(entry);
                    }
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            }
            if (failure != null)
            {
                // throw failure resets the stack trace to this line. The exception's type and
                // message still come from the entry that failed.
                throw failure;
            }
        }

        /// <summary>
        /// Moving focus to the label removes the focus cue from flat buttons once the pointer
        /// leaves. The other MouseLeave handlers below do the same.
        /// </summary>
        private void close_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        private void close_button_DragLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        /// <summary>
        /// Backs up the hosts file, then replaces it with a downloaded list. Writing under System32
        /// needs an elevated process.
        /// </summary>
        private void block_apply_button_Click(object sender, EventArgs e)
        {
            // Both steps below sit in try blocks that catch every exception. The label and enabled
            // state are therefore reset at the end whether the backup or the download succeeded or
            // not.
            block_apply_button.Text = "Working";
            block_apply_button.Enabled = false;
            try
            {
                System.Diagnostics.Process myProc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myInfo = new System.Diagnostics.ProcessStartInfo();
                myInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myInfo.FileName = "cmd.exe";
                // cmd expands %random% to a number from 0 to 32767, so repeated runs usually make
                // distinct backup names, for example hosts_old_12345. The copy is waited for, so
                // the backup is done before the download below writes over the hosts file.
                myInfo.Arguments = "/C copy \"C:\\Windows\\System32\\drivers\\etc\\hosts\" \"C:\\Windows\\System32\\drivers\\etc\\hosts_old_%random%\" & exit ";
                myProc.StartInfo = myInfo;
                // Start throws only if cmd cannot be launched, and that is the one case the catch
                // reports as Copying Failed. The exit code is not read, so a copy that fails
                // inside cmd still leads to the green line.
                myProc.Start();
                myProc.WaitForExit();
                console.Items.Add(new wfconsole(Color.PaleGreen, "Copying done!"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new wfconsole(Color.Red, "Copying Failed!"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            // The address in this line is fixed text. The download itself uses the hosts_list_url
            // app setting, so the logged address and the fetched one can differ if the setting is
            // changed.
            console.Items.Add(new wfconsole(Color.PaleGreen, @"Downloading the new hosts file from https://raw.githubusercontent.com/StevenBlack/hosts/master/alternates/fakenews/hosts"));
            console.SelectedIndex = console.Items.Count - 1;
            // Proxy = null skips the system proxy lookup and connects directly.
            WebClient wclient = new WebClient{Proxy = null};

            // A missing hosts_list_url setting makes AppSettings return null, and DownloadString
            // then throws ArgumentNullException. That is caught below, and the existing hosts file
            // stays as it was.
            try
            {
                // The whole list is held in memory as one string and written over the hosts file
                // in a single call.
                string strDownloaded = wclient.DownloadString(System.Configuration.ConfigurationManager.AppSettings["hosts_list_url"]);
                // WriteAllText truncates and replaces the file. Any download or write failure
                // leaves the existing file untouched by this call and is reported as "Writing
                // Failed!".
                File.WriteAllText(@"C:\Windows\System32\drivers\etc\hosts", strDownloaded);
                console.Items.Add(new wfconsole(Color.PaleGreen, "Downloading is done!"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new wfconsole(Color.Red, "Writing Failed!"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            block_apply_button.Text = "Apply";
            block_apply_button.Enabled = true;


        }
        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The box both ticks or unticks every listed package and selects all-users mode for
        /// listing and removal. Items added later are not ticked automatically.
        /// </summary>
        private void check_all_packages_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling changes only the ticks in the list as it stands now. The all-users choice
            // takes effect at the next load, from the packages tab or after applying.
            if (check_all_packages.Checked)
            {
                for (int i = 0; i < packages_box.Items.Count; i++)
                {
                    packages_box.SetItemChecked(i, true);
                }
            }

            // This test is the exact opposite of the first, so exactly one of the two loops runs
            // for each change of the box.
            if (!(check_all_packages.Checked))
            {
                for (int i = 0; i < packages_box.Items.Count; i++)
                {
                    packages_box.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Uninstalls every ticked package by name, one PowerShell pipeline each, then reloads and
        /// filters the list as the packages tab does. Everything runs synchronously, so the window
        /// does not respond until the last removal and the reload finish.
        /// </summary>
        private void packages_apply_Click(object sender, EventArgs e)
        {
            // Moves focus off the button so its pressed look does not stay while the handler
            // blocks.
            version_label.Focus();
            packages_apply_button.Text = "Working";
            packages_apply_button.Enabled = false;
            // With nothing ticked, the removal step is skipped and only the list is refreshed.
            if (packages_box.CheckedItems.Count > 0)
            {
                // CheckedItems is read while Items stays unchanged, because the list is cleared
                // only after this loop. That keeps the enumeration valid for its whole run.
                foreach (var package in packages_box.CheckedItems)
                {
                    // The name is logged before removal is attempted. PowerShell errors are not
                    // thrown by Invoke, so a failed removal is told by HadErrors below.
                    console.Items.Add(new wfconsole(Color.PaleGreen, "Uninstalling: " + package));
                    console.SelectedIndex = console.Items.Count - 1;
                    // A fresh PowerShell for each package means HadErrors reflects only this
                    // package's pipeline. An error from one removal does not mark the next one as
                    // failed.
                    using (PowerShell ps = PowerShell.Create())
                    {
                        if (check_all_packages.Checked)
                        {
                            // "AllUsers" is added as a switch parameter. Get-AppxPackage output is
                            // piped into Remove-AppxPackage, so every package matching the name is
                            // removed.
                            ps.AddCommand("Get-AppxPackage").AddParameter("AllUsers").AddParameter("Name", package.ToString()).AddCommand("Remove-AppxPackage");
                        }
                        else
                        {
                            // The name passed is the exact text taken from the list.
                            // Get-AppxPackage selects the packages with that name, and each one it
                            // outputs is piped into Remove-AppxPackage.
                            ps.AddCommand("Get-AppxPackage").AddParameter("Name", package.ToString()).AddCommand("Remove-AppxPackage");
                        }
                        // The returned collection is discarded, because removal gives no output
                        // worth keeping. Only the error flag checked next is used.
                        ps.Invoke();
                        // Nothing is logged on success. The green Uninstalling line above is the
                        // only trace of a removal that went through without errors.
                        if (ps.HadErrors)
                        {
                            console.Items.Add(new wfconsole(Color.Red, "Uninstalling failed: " + package));
                            console.SelectedIndex = console.Items.Count - 1;
                        }
                    }
                }
            }
            // The list is reloaded after removal so removed packages disappear and check marks are
            // cleared.
            packages_box.Items.Clear();
            using (PowerShell ps = PowerShell.Create())
            {
                // The scope follows the box at this moment. Unticking it before applying reloads
                // only the current user's packages, even if the list was first loaded for all
                // users.
                if (check_all_packages.Checked)
                {
                    ps.AddScript("Get-AppxPackage -AllUsers | Select Name | Out-String -Stream");
                }
                else
                {
                    ps.AddScript("Get-AppxPackage | Select Name | Out-String -Stream");
                }
                
                string parsed = string.Empty;
                // Same line filter as on the packages tab: empty lines, dashed lines and the Name
                // header are dropped, and every other trimmed line becomes an entry.
                foreach (PSObject result in ps.Invoke())
                {
                    parsed = result.ToString().Trim();
                    if (!string.IsNullOrEmpty(parsed) && (!parsed.Contains("---")) && (parsed != "Name")) { packages_box.Items.Add(result.ToString().Trim()); }
                }
            }

            // Same filter as on the Packages tab, but this list hides Microsoft.YourPhone and
            // Microsoft.EdgeDevtoolsPlugin instead of Microsoft.Windows.Cortana. The list shown
            // after applying can therefore differ from the first one.
            for (int i = packages_box.Items.Count - 1; i >= 0; i--)
            {
                string P0 = "Microsoft.Windows.ContentDeliveryManager";
                string P1 = "1527c705-839a-4832-9118-54d4Bd6a0c89";
                string P2 = "c5e2524a-ea46-4f67-841f-6a9465d9d515";
                string P3 = "E2A4F912-2574-4A75-9BB0-0D023378592B";
                string P4 = "F46D4000-FD22-4DB4-AC8E-4E1DDDE828FE";
                string P5 = "InputApp";
                string P6 = "Microsoft.AAD.BrokerPlugin";
                string P7 = "Microsoft.AccountsControl";
                string P8 = "Microsoft.BioEnrollment";
                string P9 = "Microsoft.CredDialogHost";
                string P10 = "Microsoft.ECApp";
                string P11 = "Microsoft.LockApp";
                string P12 = "Microsoft.CredDialogHost";
                string P13 = "Microsoft.MicrosoftEdge";
                string P14 = "Microsoft.PPIProjection";
                string P15 = "Microsoft.Win32WebViewHost";
                string P16 = "Microsoft.Windows.Apprep.ChxApp";
                string P17 = "Microsoft.Windows.AssignedAccessLockApp";
                string P18 = "Microsoft.Windows.CapturePicker";
                string P19 = "Microsoft.Windows.CloudExperienceHost";
                string P20 = "Microsoft.Windows.OOBENetworkCaptivePortal";
                string P21 = "Microsoft.Windows.OOBENetworkConnectionFlow";
                string P22 = "Microsoft.Windows.Apprep.ChxApp";
                string P23 = "Microsoft.Windows.ParentalControls";
                string P24 = "Microsoft.Windows.PeopleExperienceHost";
                string P25 = "Microsoft.Windows.PinningConfirmationDialog";
                string P26 = "Microsoft.Windows.SecHealthUI";
                string P27 = "Microsoft.Windows.SecondaryTileExperience";
                string P28 = "Microsoft.Windows.SecureAssessmentBrowser";
                string P29 = "Microsoft.Windows.ShellExperienceHost";
                string P30 = "Microsoft.Windows.XGpuEjectDialog";
                string P31 = "Microsoft.XboxGameCallableUI";
                string P32 = "Windows.CBSPreview";
                string P33 = "windows.immersivecontrolpanel";
                string P34 = "Windows.PrintDialog";
                string P35 = "Microsoft.VCLibs.140.00";
                string P36 = "Microsoft.Services.Store.Engagement";
                string P37 = "Microsoft.UI.Xaml.2.0";
                string P38 = "Microsoft.UI.Xaml.2.1";
                string P39 = "Microsoft.UI.Xaml.2.2";
                string P40 = "Microsoft.Windows.Start";
                string P41 = "Microsoft.Advertising.Xaml";
                string P42 = "Microsoft.YourPhone";
                string P43 = "Microsoft.EdgeDevtoolsPlugin";
                // As in the first filter, the first matching pattern removes the entry, and the
                // rest of the chain is skipped for that index.
                if (packages_box.Items[i].ToString().Contains(P0))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P1))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P2))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P3))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P4))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P5))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P6))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P7))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P8))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P9))
                {
                    packages_box.Items.RemoveAt(i);
                }
                else if (packages_box.Items[i].ToString().Contains(P10))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P11))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P12))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P13))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P14))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P15))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P16))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P17))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P18))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P19))
                {
                    packages_box.Items.RemoveAt(i);
                }
                else if (packages_box.Items[i].ToString().Contains(P20))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P21))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P22))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P23))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P24))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P25))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P26))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P27))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P28))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P29))
                {
                    packages_box.Items.RemoveAt(i);
                }
                else if (packages_box.Items[i].ToString().Contains(P30))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P31))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P32))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P33))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P34))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P35))
                {
                    packages_box.Items.RemoveAt(i);
                }
                else if (packages_box.Items[i].ToString().Contains(P36))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P37))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P38))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P39))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P40))
                {
                    packages_box.Items.RemoveAt(i);
                }

                else if (packages_box.Items[i].ToString().Contains(P41))
                {
                    packages_box.Items.RemoveAt(i);
                }
                else if (packages_box.Items[i].ToString().Contains(P42))
                {
                    packages_box.Items.RemoveAt(i);
                }
                else if (packages_box.Items[i].ToString().Contains(P43))
                {
                    packages_box.Items.RemoveAt(i);
                }
            }
            // This reset also runs when nothing was ticked, because the button was disabled before
            // the CheckedItems test.
            packages_apply_button.Text = "Apply";
            packages_apply_button.Enabled = true;
        }

        /// <summary>
        /// The hidden label is shown only while the pointer is over the title.
        /// </summary>
        private void title_MouseHover(object sender, EventArgs e)
        {
            date.Visible = true;
        }

        /// <summary>
        /// Leave hides the label again. MouseHover fires only after the pointer rests for a moment,
        /// so a quick pass over the title may never show it.
        /// </summary>
        private void title_MouseLeave(object sender, EventArgs e)
        {
            date.Visible = false;
        }

        /// <summary>
        /// The tab buttons and the apply buttons all send focus to the same label. That label ends
        /// up holding focus whenever the pointer leaves any of them.
        /// </summary>
        private void adblock_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        private void optimization_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        private void packages_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        private void systeminfo_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        private void tools_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        private void packages_apply_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        private void opt_apply_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        private void block_apply_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        /// <summary>
        /// Both hidden labels are shown while the pointer is over the icon and hidden again on
        /// leave.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            date.Visible = true;
            creator.Visible = true;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Both labels are hidden together on leave, matching the pair shown on hover, so
            // neither stays visible on its own.
            date.Visible = false;
            creator.Visible = false;
        }
    }
}
