/*
 * Drives a borderless window whose side buttons switch between overlapping panels, and whose
 * handlers change Windows settings and report each step as a coloured line in an owner-drawn
 * console list. The optimisation handler runs four fixed stages in order on the UI thread:
 * registry writes under the current user and local machine hives, service stops, scheduled-task
 * deletions, and the emptying of three folders through ClearFolder. Another handler copies the
 * hosts file to a backup through cmd.exe and then overwrites it with a downloaded list. The
 * packages panel fills a checked list from Get-AppxPackage, hides names that match a fixed
 * substring filter, and removes ticked entries with Remove-AppxPackage before listing again. The
 * check_all_packages box is state shared by listing, ticking and removal, and the console list
 * with its MyListBoxItem entries is shared by every handler that logs.
 */
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management.Automation;
using System.ServiceProcess;
using System.Windows.Forms;


namespace WinfixNEW
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// A Button drawn and hit-tested as an ellipse. The shape is set in OnPaint, so it only
        /// applies once the control has painted at least once; before that the button keeps its
        /// rectangular area.
        /// </summary>
        public class RoundButton : Button
        {
            /// <summary>
            /// Each paint rebuilds the clip region as an ellipse that fills the client rectangle.
            /// Clicks and drawing outside that ellipse fall outside the control, so the button
            /// shows as a circle, or an oval when it is not square.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                // The ellipse is rebuilt from ClientSize on each paint, so after a resize the next
                // paint refits it. For example, a 60 by 30 client area gives an oval 60 wide and
                // 30 high.
                System.Drawing.Drawing2D.GraphicsPath grPath = new System.Drawing.Drawing2D.GraphicsPath();
                // AddEllipse takes the bounding box as x, y, width and height, starting at the
                // client origin. With a zero width or height the ellipse is empty, and so is the
                // visible area of the button.
                grPath.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
                // The new Region is built from the path's current shape and no longer depends on
                // grPath, which is why the path can be disposed on the next line.
                this.Region = new System.Drawing.Region(grPath);
                // Dispose frees the path's GDI+ resources at once instead of leaving them for
                // finalization.
                grPath.Dispose();
                // base.OnPaint draws the standard face and text. Only the part inside the window
                // region shows on screen.
                base.OnPaint(e);
            }
        }

        /// <summary>
        /// This is one console line with its own colour. The console list is owner-drawn, so each
        /// entry's colour is carried in the item rather than taken from the list's ForeColor.
        /// </summary>
        public class MyListBoxItem
        {
            /// <summary>
            /// Colour comes first and text second. The handlers pass Turquoise for headings and
            /// spacers, PaleGreen for finished steps, Red for failures and Khaki for tasks that
            /// were not found.
            /// </summary>
            public MyListBoxItem(Color c, string m)
            {
                ItemColor = c;
                Message = m;
            }

            /// <summary>
            /// Read by opt_console_DrawItem to build the brush for this row. Changing it after the
            /// row is drawn has no visible effect until the list repaints that row.
            /// </summary>
            public Color ItemColor { get; set; }

            /// <summary>
            /// The class has no ToString override, so this property is the only way the text
            /// reaches the screen. Code that reads console.Items as strings gets the type name
            /// instead of the message.
            /// </summary>
            public string Message { get; set; }
        }

        public Form1()
        {
            // InitializeComponent creates the controls that the handlers below read and write, so
            // none of them may run before it returns.
            InitializeComponent();
        }


        /// <summary>
        /// The form has FormBorderStyle.None, so this panel stands in for the title bar. Only the
        /// left button starts a window drag.
        /// </summary>
        private void titlebar_MouseDown(object sender, MouseEventArgs e)
        {
            // Right, middle and extra buttons fall through and do nothing, so only a left press on
            // the panel moves the window.
            if (e.Button == MouseButtons.Left)
            {
                this.titlebar.Capture = false;
                // 0xa1 is WM_NCLBUTTONDOWN and 2 is HTCAPTION. Passing them to DefWndProc makes
                // Windows treat the press as a grab on a caption bar, so the borderless form can
                // be dragged by this panel. Mouse capture is released first; if the panel kept it,
                // the system move loop would not take over the drag.
                Message msg = Message.Create(this.Handle, 0xa1, new IntPtr(2), IntPtr.Zero);
                // DefWndProc hands the message to the default window procedure. That procedure
                // runs the system move loop and returns when the button is released; until then
                // the window follows the pointer.
                this.DefWndProc(ref msg);
            }
        }

        private void close_button_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where a handler can cancel, and then FormClosed before the
            // window is destroyed.
            Close();
        }




        /// <summary>
        /// The console uses DrawMode.OwnerDrawFixed, so no text appears unless this handler draws
        /// it. An entry that is not a MyListBoxItem is skipped and leaves a blank row, and so is
        /// index -1, which an empty list is drawn with.
        /// </summary>
        private void opt_console_DrawItem(object sender, DrawItemEventArgs e)
        {
            // No DrawBackground or DrawFocusRectangle call is made. The selection set after each
            // Add is therefore not highlighted, and the row shows only its coloured text.
            MyListBoxItem item = e.Index < 0 ? null : console.Items[e.Index] as MyListBoxItem;
            // A brush is created for each row and disposed right after the single DrawString call.
            // The text starts at the row's top-left corner with no padding and is not wrapped, so
            // a long path line runs past the right edge of the list.
            if (item != null)
                using (SolidBrush brush = new SolidBrush(item.ItemColor))
                    e.Graphics.DrawString(
                        item.Message,
                        console.Font,
                        brush,
                        e.Bounds.X,
                        e.Bounds.Y
                    );
        }

        /// <summary>
        /// All three panels sit at the same position and size, so only the visible one is shown. A
        /// BackColor of 70 marks the active side button, and 40 marks the inactive ones.
        /// </summary>
        private void optimization_button_Click(object sender, EventArgs e)
        {
            // All four side buttons are recoloured on each click rather than only the previous
            // one, so the highlight is correct whatever was active before.
            this.packages_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.tools_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.adblock_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.optimization_button.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            // Each panel handler sets all three Visible flags, so the result depends only on the
            // button clicked last, not on the earlier state.
            opt_panel.Visible = true;
            blocked_panel.Visible = false;
            packages_panel.Visible = false;
        }

        /// <summary>
        /// Same recolour-and-switch steps as optimization_button_Click, with blocked_panel left as
        /// the one visible panel.
        /// </summary>
        private void adblock_button_Click(object sender, EventArgs e)
        {
            this.optimization_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.packages_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.tools_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.adblock_button.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            opt_panel.Visible = false;
            blocked_panel.Visible = true;
            packages_panel.Visible = false;
        }

        /// <summary>
        /// Besides recolouring, this handler queries PowerShell on the UI thread before showing the
        /// panel. The form stops responding until Get-AppxPackage returns.
        /// </summary>
        private void packages_button_Click(object sender, EventArgs e)
        {
            this.optimization_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.tools_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.adblock_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.packages_button.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            // The package list shown depends on the "Check all" box. When it is checked, packages
            // for all users are listed; otherwise only those of the current user. The list is
            // cleared first, so no entry appears twice.
            packages_box.Items.Clear();
            // The listing and the hide filter below both sit inside this using block, so the
            // PowerShell instance is disposed only after both have run.
            using (PowerShell powershell = PowerShell.Create())
            {
                if (check_all_packages.Checked == true)
                {
                    // Out-String -Stream turns the table into separate text lines. These include
                    // the "Name" header, the dashed underline and blank lines, which the filter
                    // below drops.
                    powershell.AddScript("Get-AppxPackage -AllUsers | Select Name | Out-String -Stream");
                }
                else
                {
                    powershell.AddScript("Get-AppxPackage | Select Name | Out-String -Stream");
                }

                // appname holds one trimmed output line at a time. Its empty start value is
                // overwritten before it is first read.
                string appname = String.Empty;
                // Invoke runs the pipeline synchronously and returns a collection of PSObject.
                // With Out-String -Stream each one wraps a single string, so ToString yields that
                // line.
                foreach (PSObject item in powershell.Invoke())
                {
                    // Trim removes the padding the table formatter adds around each name. A row
                    // like '  SomeApp   ' becomes 'SomeApp', the exact form later passed to
                    // Get-AppxPackage -Name.
                    appname = item.ToString().Trim();
                    // The header test is an exact match on 'Name', while the underline test uses
                    // Contains. Any line holding three dashes in a row is therefore dropped along
                    // with the underline.
                    if (!String.IsNullOrEmpty(appname) && !appname.Contains("---") && appname != "Name")
                    {
                        // No duplicate check is made. A name the query prints on two rows, for
                        // example once per architecture, appears twice in the list.
                        packages_box.Items.Add(appname);
                    }
                }

                // The loop walks backwards so that RemoveAt only shifts items that have already
                // been visited.
                for (int i = packages_box.Items.Count - 1; i >= 0; --i)
                {
                    // Any listed package whose name contains one of these strings is hidden, so it
                    // cannot be ticked for removal. Contains is an ordinal, case-sensitive
                    // substring test.
                    string A = "Microsoft.Windows.ContentDeliveryManager";
                    // Declaring these strings inside the loop costs nothing per pass, since each
                    // local just refers to the same interned literal.
                    string B = "1527c705-839a-4832-9118-54d4Bd6a0c89";
                    string C = "c5e2524a-ea46-4f67-841f-6a9465d9d515";
                    string D = "E2A4F912-2574-4A75-9BB0-0D023378592B";
                    string E = "F46D4000-FD22-4DB4-AC8E-4E1DDDE828FE";
                    string F = "InputApp";
                    string G = "Microsoft.AAD.BrokerPlugin";
                    string H = "Microsoft.AccountsControl";
                    string I = "Microsoft.BioEnrollment";
                    string J = "Microsoft.CredDialogHost";
                    string K = "Microsoft.ECApp";
                    string L = "Microsoft.LockApp";
                    string M = "Microsoft.CredDialogHost";
                    string N = "Microsoft.MicrosoftEdge";
                    string O = "Microsoft.PPIProjection";
                    string P = "Microsoft.Win32WebViewHost";
                    string Q = "Microsoft.Windows.Apprep.ChxApp";
                    string R = "Microsoft.Windows.AssignedAccessLockApp";
                    string S = "Microsoft.Windows.CapturePicker";
                    string T = "Microsoft.Windows.CloudExperienceHost";
                    string U = "Microsoft.Windows.OOBENetworkCaptivePortal";
                    string V = "Microsoft.Windows.OOBENetworkConnectionFlow";
                    string W = "Microsoft.Windows.Apprep.ChxApp";
                    string X = "Microsoft.Windows.ParentalControls";
                    string Y = "Microsoft.Windows.PeopleExperienceHost";
                    string Z = "Microsoft.Windows.PinningConfirmationDialog";
                    string AA = "Microsoft.Windows.SecHealthUI";
                    string AB = "Microsoft.Windows.SecondaryTileExperience";
                    string AC = "Microsoft.Windows.SecureAssessmentBrowser";
                    string AD = "Microsoft.Windows.ShellExperienceHost";
                    string AE = "Microsoft.Windows.XGpuEjectDialog";
                    string AF = "Microsoft.XboxGameCallableUI";
                    string AG = "Windows.CBSPreview";
                    // This entry is written all in lower case. With the case-sensitive test, it
                    // hides a name only when the name appears in exactly that case.
                    string AH = "windows.immersivecontrolpanel";
                    string AI = "Windows.PrintDialog";
                    // As a substring test, this also hides longer names that begin with it, for
                    // example a name with an extra suffix after '140.00'.
                    string AJ = "Microsoft.VCLibs.140.00";
                    string AK = "Microsoft.Services.Store.Engagement";
                    string AL = "Microsoft.UI.Xaml.2.0";
                    // 'Microsoft.UI.Xaml.2.1' as a substring also matches any longer name that
                    // starts with it, such as one ending in '2.10', so that name is hidden too.
                    string AM = "Microsoft.UI.Xaml.2.1";
                    string AN = "Microsoft.UI.Xaml.2.2";
                    // Substring matching makes this entry hide every name that starts with it, for
                    // example 'Microsoft.Windows.StartMenuExperienceHost'.
                    string AO = "Microsoft.Windows.Start";
                    string AP = "Microsoft.Advertising.Xaml";
                    // AQ is the last entry in this filter. packages_apply_Click carries its own
                    // copy, with a different AQ and an extra AR.
                    string AQ = "Microsoft.Windows.Cortana";


                    // The else-if chain stops at the first match, so RemoveAt runs at most once
                    // per index. A second RemoveAt at the same i would delete the later row that
                    // slid into that slot, which was already checked and kept.
                    if (packages_box.Items[i].ToString().Contains(A))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(B))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(C))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(D))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(E))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(F))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(G))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(H))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(I))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(J))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(K))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(L))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(M))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(N))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(O))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(P))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(Q))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(R))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(S))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(T))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(U))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(V))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(W))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(X))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(Y))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(Z))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AA))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AB))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AC))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AD))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AE))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AF))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AG))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AH))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AI))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AJ))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AK))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AL))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AM))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AN))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AO))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AP))
                        packages_box.Items.RemoveAt(i);

                    else if (packages_box.Items[i].ToString().Contains(AQ))
                        packages_box.Items.RemoveAt(i);
                }
            }
            // The panel is switched only after the list is rebuilt. If Invoke throws, the
            // exception leaves the handler after the button colours have changed but before these
            // three lines run.
            packages_panel.Visible = true;
            blocked_panel.Visible = false;
            opt_panel.Visible = false;
        }

        /// <summary>
        /// Only the button colours change here. No panel is shown or hidden, so whichever panel was
        /// visible stays on screen beneath the highlighted tools button.
        /// </summary>
        private void tools_button_Click(object sender, EventArgs e)
        {
            this.packages_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.optimization_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.adblock_button.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.tools_button.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
        }

        /// <summary>
        /// The button is disabled for the whole run so it cannot be clicked again while the work is
        /// in progress. All the work runs on the UI thread.
        /// </summary>
        private void opt_apply_button_Click(object sender, EventArgs e)
        {
            opt_apply_button.Enabled = false;
            // The caption returns to 'Apply' only at the end of the handler. An exception that
            // escapes any stage leaves the button disabled with this text.
            opt_apply_button.Text = "Working";

            // A Turquoise heading starts each of the four stages. The later three headings are
            // framed by blank rows above and below.
            console.Items.Add(new MyListBoxItem(Color.Turquoise, " Registry Changes:"));
            // Selecting the last item scrolls the console to the newest entry. This select-last
            // step follows every Add so the log follows progress.
            console.SelectedIndex = console.Items.Count - 1;

            // An empty message draws nothing but still occupies a row, which gives the blank
            // spacer line.
            console.Items.Add(new MyListBoxItem(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;



            // CreateSubKey opens the key if it exists and creates any missing path otherwise, so
            // one call covers both cases. Writes under HKLM further down need the process to run
            // elevated.
            var key = @"Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager"; RegistryKey registrykey = Registry.CurrentUser.CreateSubKey(key);
            // With RegistryValueKind.DWord, the string "0" is converted to a 32-bit integer before
            // it is stored. The stored value is a number, not text.
            registrykey.SetValue("ContentDeliveryAllowed", "0", RegistryValueKind.DWord);
            // The log line is added only after SetValue returns, so a write that throws leaves no
            // line for that value. The text is built from key plus fixed words, not read back from
            // the registry.
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key + @" ContentDeliveryAllowed 0"));
            console.SelectedIndex = console.Items.Count - 1;

            // SetValue replaces an existing value of the same name, so running Apply twice ends
            // with the same data as running it once.
            registrykey.SetValue("RotatingLockScreenEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key + @" RotatingLockScreenEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            registrykey.SetValue("RotatingLockScreenOverlayEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key + @" RotatingLockScreenOverlayEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            registrykey.SetValue("SystemPaneSuggestionsEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key + @" SystemPaneSuggestionsEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;

            // Close releases the key handle. Each following block opens its own key with a new
            // variable, so no handle is used after it is closed.
            registrykey.Close();

            // Nothing is rolled back, so writes made before a later failure stay in place. Each
            // block opens one key, writes, logs each write and closes the key before the next
            // block starts.
            var key1 = @"Control Panel\Accessibility\StickyKeys"; RegistryKey registrykey1 = Registry.CurrentUser.CreateSubKey(key1);
            // These accessibility Flags values are written as REG_SZ strings, not DWORDs, which
            // matches the String kind used here.
            registrykey1.SetValue("Flags", "506", RegistryValueKind.String);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key1 + " Flags 506"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey1.Close();

            // Keyboard Response here and ToggleKeys below follow the StickyKeys pattern and store
            // Flags as text with the String kind.
            var key2 = @"Control Panel\Accessibility\Keyboard Response"; RegistryKey registrykey2 = Registry.CurrentUser.CreateSubKey(key2);
            registrykey2.SetValue("Flags", "122", RegistryValueKind.String);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key2 + " Flags 122"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey2.Close();

            var key3 = @"Control Panel\Accessibility\ToggleKeys"; RegistryKey registrykey3 = Registry.CurrentUser.CreateSubKey(key3);
            registrykey3.SetValue("Flags", "58", RegistryValueKind.String);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key3 + " Flags 58"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey3.Close();

            // Registry.CurrentUser is the hive of the account the process runs as. When an
            // elevated run uses a different administrator account, these HKCU values land in that
            // account's profile.
            var key4 = @"System\GameConfigStore"; RegistryKey registrykey4 = Registry.CurrentUser.CreateSubKey(key4);
            registrykey4.SetValue("GameDVR_Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key4 + " GameDVR_Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey4.Close();

            var key5 = @"Software\Microsoft\Windows\CurrentVersion\GameDVR"; RegistryKey registrykey5 = Registry.CurrentUser.CreateSubKey(key5);
            registrykey5.SetValue("AppCaptureEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key5 + " AppCaptureEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey5.Close();

            var key6 = @"Software\Microsoft\Windows\CurrentVersion\BackgroundAccessApplications"; RegistryKey registrykey6 = Registry.CurrentUser.CreateSubKey(key6);
            registrykey6.SetValue("GlobalUserDisabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key6 + " GlobalUserDisabled 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey6.Close();

            var key7 = @"Control Panel\Desktop"; RegistryKey registrykey7 = Registry.CurrentUser.CreateSubKey(key7);
            // The DWord kind converts the text '100' to the number 100. A string that is not a
            // valid 32-bit integer would make SetValue throw ArgumentException instead.
            registrykey7.SetValue("JPEGImportQuality", "100", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key7 + " JPEGImportQuality 100"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey7.Close();

            // Registry key names ignore case. This SOFTWARE path and the one opened later for
            // Start_TrackProgs reach the same Explorer\Advanced key.
            var key8 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced"; RegistryKey registrykey8 = Registry.CurrentUser.CreateSubKey(key8);
            registrykey8.SetValue("Start_TrackDocs", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\OFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced Start_TrackDocs 0"));
            console.SelectedIndex = console.Items.Count - 1;

            registrykey8.Close();

            // The value name Disabled is written again under HKLM later in this stage. This write
            // touches only the current user's copy.
            var key9 = @"SOFTWARE\Microsoft\Windows\Windows Error Reporting"; RegistryKey registrykey9 = Registry.CurrentUser.CreateSubKey(key9);
            registrykey9.SetValue("Disabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key9 + " Disabled 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey9.Close();

            var key10 = @"SOFTWARE\Microsoft\Personalization\Settings"; RegistryKey registrykey10 = Registry.CurrentUser.CreateSubKey(key10);
            registrykey10.SetValue("AcceptedPrivacyPolicy", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key10 + " AcceptedPrivacyPolicy 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey10.Close();

            var key11 = @"SOFTWARE\Microsoft\InputPersonalization\TrainedDataStore"; RegistryKey registrykey11 = Registry.CurrentUser.CreateSubKey(key11);
            registrykey11.SetValue("HarvestContacts", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key11 + " HarvestContacts 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey11.Close();

            // This block writes two values through one open key and logs each one before Close.
            var key12 = @"SOFTWARE\Microsoft\InputPersonalization"; RegistryKey registrykey12 = Registry.CurrentUser.CreateSubKey(key12);
            registrykey12.SetValue("RestrictImplicitTextCollection", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key12 + " RestrictImplicitTextCollection 0"));
            console.SelectedIndex = console.Items.Count - 1;
            
            // The text '66' is stored as the number 66. This DWord conversion applies to every
            // SetValue in this stage except the three accessibility Flags values.
            registrykey12.SetValue("RestrictImplicitInkCollection", "66", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\" + key12 + " RestrictImplicitInkCollection 66"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey12.Close();

            // The path is long, so the log line spells out its start and end and replaces the
            // middle with '...' rather than printing key13.
            var key13 = @"SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppContainer\Storage\microsoft.microsoftedge_8wekyb3d8bbwe\MicrosoftEdge\Main"; RegistryKey registrykey13 = Registry.CurrentUser.CreateSubKey(key13);
            registrykey13.SetValue("DoNotTrack", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKCU\\SOFTWARE\\Classes\\Local Settings\\Software\\Microsoft\\Windows\\CurrentVersion\\AppContainer\\...\\MicrosoftEdge\\Main DoNotTrack 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey13.Close();

            // The writes from here to the HKCU blocks near the end go to Registry.LocalMachine.
            // Without administrator rights, CreateSubKey throws UnauthorizedAccessException, which
            // no catch in this handler takes, so the service, task and folder stages never run.
            var key14 = @"Software\Microsoft\Windows NT\CurrentVersion\Multimedia\SystemProfile\Tasks\Games"; RegistryKey registrykey14 = Registry.LocalMachine.CreateSubKey(key14);
            // Two values share one open key. 'GPU Priority' contains a space, which registry value
            // names allow.
            registrykey14.SetValue("Priority", "6", RegistryValueKind.DWord); console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key14 + " Priority 6"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey14.SetValue("GPU Priority", "8", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key14 + @" GPU Priority 8"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey14.Close();

            // Four policy values go into this key under one handle, and each is logged after its
            // write.
            var key15 = @"SOFTWARE\Wow6432Node\Policies\Microsoft\Windows\WindowsUpdate\AU"; RegistryKey registrykey15 = Registry.LocalMachine.CreateSubKey(key15);
            registrykey15.SetValue("ScheduledInstallTime", "3", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key15 + " ScheduledInstallTime 3"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey15.SetValue("ScheduledInstallDay", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key15 + " ScheduledInstallDay 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey15.SetValue("AUOptions", "2", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key15 + " AUOptions 2"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey15.SetValue("NoAutoUpdate", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key15 + " NoAutoUpdate"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey15.Close();

            // The value is named 'value' in lower case. Value names, like key names, are matched
            // without regard to case.
            var key16 = @"Software\Microsoft\PolicyManager\default\WiFi\AllowAutoConnectToWiFiSenseHotspots"; RegistryKey registrykey16 = Registry.LocalMachine.CreateSubKey(key16);
            registrykey16.SetValue("value", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key16 + " value 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey16.Close();

            var key17 = @"Software\Microsoft\PolicyManager\default\WiFi\AllowWiFiHotSpotReporting"; RegistryKey registrykey17 = Registry.LocalMachine.CreateSubKey(key17);
            registrykey17.SetValue("value", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key17 + " value 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey17.Close();

            var key18 = @"SOFTWARE\Microsoft\WindowsUpdate\UX\Settings"; RegistryKey registrykey18 = Registry.LocalMachine.CreateSubKey(key18);
            registrykey18.SetValue("UxOption", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key18 + " UxOption 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey18.Close();

            // This CloudContent policy key is opened again later for DisableSoftLanding and
            // DisableWindowsSpotlightFeatures. Each open is closed before the next, so the handles
            // never overlap.
            var key19 = @"SOFTWARE\Policies\Microsoft\Windows\CloudContent"; RegistryKey registrykey19 = Registry.LocalMachine.CreateSubKey(key19);
            registrykey19.SetValue("DisableWindowsConsumerFeatures", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key18 + " DisableWindowsConsumerFeatures 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey19.Close();

            var key20 = @"Software\Policies\Microsoft\Windows\AdvertisingInfo"; RegistryKey registrykey20 = Registry.LocalMachine.CreateSubKey(key20);
            registrykey20.SetValue("Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key20 + " Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey20.SetValue("DisabledByGroupPolicy", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key20 + "v DisabledByGroupPolicy 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey20.Close();

            // The Windows Search policy key is opened here and again later for
            // AllowSearchToUseLocation. Because registrykey21 is closed first, the second open
            // starts fresh on the same key.
            var key21 = @"SOFTWARE\Policies\Microsoft\Windows\Windows Search"; RegistryKey registrykey21 = Registry.LocalMachine.CreateSubKey(key21);
            registrykey21.SetValue("DisableWebSearch", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key21 + " DisableWebSearch 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey21.SetValue("ConnectedSearchUseWeb", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key21 + @" ConnectedSearchUseWeb 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey21.Close();

            var key22 = @"SOFTWARE\Policies\Microsoft\Windows\Windows Error Reporting"; RegistryKey registrykey22 = Registry.LocalMachine.CreateSubKey(key22);
            registrykey22.SetValue("DontSendAdditionalData", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key22 + " DontSendAdditionalData 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey22.Close();

            var key23 = @"SOFTWARE\Policies\Microsoft\Windows\EnhancedStorageDevices"; RegistryKey registrykey23 = Registry.LocalMachine.CreateSubKey(key23);
            registrykey23.SetValue("TCGSecurityActivationDisabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key23 + " TCGSecurityActivationDisabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey23.Close();

            var key24 = @"SOFTWARE\Policies\Microsoft\Windows\Windows Search"; RegistryKey registrykey24 = Registry.LocalMachine.CreateSubKey(key24);
            registrykey24.SetValue("AllowSearchToUseLocation", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key24 + " AllowSearchToUseLocation 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey24.Close();

            // AllowTelemetry goes under the DataCollection policy key, which is opened again later
            // for DoNotShowFeedbackNotifications.
            var key25 = @"Software\Policies\Microsoft\Windows\DataCollection"; RegistryKey registrykey25 = Registry.LocalMachine.CreateSubKey(key25);
            registrykey25.SetValue("AllowTelemetry", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key25 + " AllowTelemetry 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey25.Close();

            // The forward slash is an ordinary character in registry names, and only backslashes
            // separate levels. 'Microsoft-Windows-Application-Experience/Program-Telemetry' is
            // therefore a single key name under Channels.
            var key26 = @"Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Application-Experience/Program-Telemetry"; RegistryKey registrykey26 = Registry.LocalMachine.CreateSubKey(key26);
            registrykey26.SetValue("Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key26 + " Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey26.Close();

            // This block and the next write Start 0 to two keys under WMI\AutoLogger, each with
            // its own open and close.
            var key27 = @"SYSTEM\CurrentControlSet\Control\WMI\AutoLogger\SQMLogger"; RegistryKey registrykey27 = Registry.LocalMachine.CreateSubKey(key27);
            registrykey27.SetValue("Start", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key27 + " Start 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey27.Close();
    
            var key28 = @"SYSTEM\CurrentControlSet\Control\WMI\AutoLogger\AutoLogger-Diagtrack-Listener"; RegistryKey registrykey28 = Registry.LocalMachine.CreateSubKey(key28);
            registrykey28.SetValue("Start", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key28 + @" Start 0"));
            console.SelectedIndex = console.Items.Count - 1; registrykey28.Close();

            // The AppCompat policy key is opened six times in this stage, spelled SOFTWARE or
            // Software. Key names ignore case, so all six opens write into the same key.
            var key38 = @"SOFTWARE\Policies\Microsoft\Windows\AppCompat"; RegistryKey registrykey38 = Registry.LocalMachine.CreateSubKey(key38);
            registrykey38.SetValue("DisableUAR", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key38 + " DisableUAR 1"));
            console.SelectedIndex = console.Items.Count - 1;
            // AITEnable is written here and again with the same 0 through key47, so the second
            // write leaves the key unchanged.
            registrykey38.SetValue("AITEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key38 + " AITEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey38.Close();

            var key39 = @"SOFTWARE\Policies\Microsoft\SQMClient\Windows"; RegistryKey registrykey39 = Registry.LocalMachine.CreateSubKey(key39);
            registrykey39.SetValue("CEIPEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key39 + " CEIPEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey39.Close();

            var key40 = @"SOFTWARE\Policies\Microsoft\MRT"; RegistryKey registrykey40 = Registry.LocalMachine.CreateSubKey(key40);
            registrykey40.SetValue("DontOfferThroughWUAU", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key40 + " DontOfferThroughWUAU 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey40.Close();

            var key41 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Device Metadata"; RegistryKey registrykey41 = Registry.LocalMachine.CreateSubKey(key41);
            registrykey41.SetValue("PreventDeviceMetadataFromNetwork", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\PreventDeviceMetadataFromNetwork 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey41.Close();

            // Three activity values share this open key and are logged one by one.
            var key42 = @"SOFTWARE\Policies\Microsoft\Windows\System"; RegistryKey registrykey42 = Registry.LocalMachine.CreateSubKey(key42);
            registrykey42.SetValue("UploadUserActivities", "0", RegistryValueKind.DWord);
            // The verbatim string keeps the single backslash after HKLM literal. This gives the
            // same text as the escaped double backslash used in the other log lines.
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Adding key: HKLM\" + key42 + " UploadUserActivities 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey42.SetValue("PublishUserActivities", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Adding key: HKLM\" + key42 + " PublishUserActivities 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey42.SetValue("EnableActivityFeed", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Adding key: HKLM\" + key42 + " EnableActivityFeed 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey42.Close();

            // This is the machine-wide counterpart of the HKCU Windows Error Reporting write
            // earlier in the stage, with the same value name and number.
            var key43 = @"SOFTWARE\Microsoft\Windows\Windows Error Reporting"; RegistryKey registrykey43 = Registry.LocalMachine.CreateSubKey(key43);
            registrykey43.SetValue("Disabled", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key43 + " Disabled 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey43.Close();

            var key44 = @"SOFTWARE\Microsoft\Windows Defender\Spynet"; RegistryKey registrykey44 = Registry.LocalMachine.CreateSubKey(key44);
            registrykey44.SetValue("SubmitSamplesConsent", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key44 + " SubmitSamplesConsent 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey44.Close();

            // DeliveryOptimization\Config is opened here and twice more later. This block writes
            // DODownloadMode; the later ones write DownloadMode.
            var key45 = @"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config"; RegistryKey registrykey45 = Registry.LocalMachine.CreateSubKey(key45);
            registrykey45.SetValue("DODownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\oftware\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config DODownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey45.Close();

            var key46 = @"Software\Policies\Microsoft\WindowsStore"; RegistryKey registrykey46 = Registry.LocalMachine.CreateSubKey(key46);
            // This DODownloadMode goes to a different key, the Store policy key, with 2. It is
            // separate from the 0 written under DeliveryOptimization\Config.
            registrykey46.SetValue("DODownloadMode", "2", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key46 + @" 2"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey46.Close();

            var key47 = @"Software\Policies\Microsoft\Windows\AppCompat"; RegistryKey registrykey47 = Registry.LocalMachine.CreateSubKey(key47);
            registrykey47.SetValue("AITEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key47 + " AITEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey47.Close();

            // CEIPEnable here is written into the AppCompat key. The same name under
            // SQMClient\Windows is a separate value in a separate key.
            var key48 = @"Software\Policies\Microsoft\Windows\AppCompat"; RegistryKey registrykey48 = Registry.LocalMachine.CreateSubKey(key48);
            registrykey48.SetValue("CEIPEnable", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key48 + " CEIPEnable 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey48.Close();

            var key49 = @"Software\Policies\Microsoft\Windows\SettingSync"; RegistryKey registrykey49 = Registry.LocalMachine.CreateSubKey(key49);
            registrykey49.SetValue("DisableSettingSync", "2", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key49 + " DisableSettingSync 2"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey49.Close();

            var key55 = @"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config"; RegistryKey registrykey55 = Registry.LocalMachine.CreateSubKey(key55);
            registrykey55.SetValue("DownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key55 + " DownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey55.Close();

            // Writing DownloadMode 0 into the same key again replaces it with the same number, so
            // the key ends as key55 left it.
            var key56 = @"Software\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config"; RegistryKey registrykey56 = Registry.LocalMachine.CreateSubKey(key56);
            registrykey56.SetValue("DownloadMode", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key56 + " DownloadMode 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey56.Close();

            var key57 = @"SYSTEM\CurrentControlSet\Services\DiagTrack"; RegistryKey registrykey57 = Registry.LocalMachine.CreateSubKey(key57);
            // Start = 4 in a service key marks the service as disabled at boot. The services
            // stopped below therefore stay off after a restart. The stop calls only affect the
            // current session.
            registrykey57.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key57 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey57.Close();

            // From here, each service key gets the same Start 4 write. When no such service is
            // installed, CreateSubKey makes the key anyway, leaving a key that holds only Start.
            var key58 = @"SYSTEM\CurrentControlSet\Services\diagnosticshub.standardcollector.service"; RegistryKey registrykey58 = Registry.LocalMachine.CreateSubKey(key58);
            registrykey58.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key58 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey58.Close();

            var key59 = @"SYSTEM\CurrentControlSet\Services\dmwappushservice"; RegistryKey registrykey59 = Registry.LocalMachine.CreateSubKey(key59);
            registrykey59.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key59 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey59.Close();

            var key60 = @"SYSTEM\CurrentControlSet\Services\WMPNetworkSvc"; RegistryKey registrykey60 = Registry.LocalMachine.CreateSubKey(key60);
            registrykey60.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key60 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey60.Close();

            var key61 = @"SYSTEM\CurrentControlSet\Services\RemoteRegistry"; RegistryKey registrykey61 = Registry.LocalMachine.CreateSubKey(key61);
            registrykey61.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key61 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey61.Close();

            var key62 = @"SYSTEM\CurrentControlSet\Services\SysMain"; RegistryKey registrykey62 = Registry.LocalMachine.CreateSubKey(key62);
            registrykey62.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key62 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey62.Close();

            var key63 = @"SYSTEM\CurrentControlSet\Services\MapsBroker"; RegistryKey registrykey63 = Registry.LocalMachine.CreateSubKey(key63);
            registrykey63.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key63 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey63.Close();

            var key64 = @"SYSTEM\CurrentControlSet\Services\RetailDemo"; RegistryKey registrykey64 = Registry.LocalMachine.CreateSubKey(key64);
            registrykey64.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key64 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey64.Close();

            var key65 = @"SYSTEM\CurrentControlSet\Services\lfsvc"; RegistryKey registrykey65 = Registry.LocalMachine.CreateSubKey(key65);
            registrykey65.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key65 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey65.Close();


            var key66 = @"SYSTEM\CurrentControlSet\Services\RpcLocator"; RegistryKey registrykey66 = Registry.LocalMachine.CreateSubKey(key66);
            registrykey66.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key66 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey66.Close();

            var key67 = @"SYSTEM\CurrentControlSet\Services\SharedAccess"; RegistryKey registrykey67 = Registry.LocalMachine.CreateSubKey(key67);
            registrykey67.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key67 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey67.Close();

            // RemoteRegistry was already set to 4 above. This write stores the same number and
            // changes nothing.
            var key68 = @"SYSTEM\CurrentControlSet\Services\RemoteRegistry"; RegistryKey registrykey68 = Registry.LocalMachine.CreateSubKey(key68);
            registrykey68.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key68 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey68.Close();

            var key69 = @"SYSTEM\CurrentControlSet\Services\NetTcpPortSharing"; RegistryKey registrykey69 = Registry.LocalMachine.CreateSubKey(key69);
            registrykey69.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key69 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey69.Close();

            // SharedAccess likewise receives its second Start 4 write here, with the same result
            // as the first.
            var key70 = @"SYSTEM\CurrentControlSet\Services\SharedAccess"; RegistryKey registrykey70 = Registry.LocalMachine.CreateSubKey(key70);
            registrykey70.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key70 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey70.Close();

            var key71 = @"SYSTEM\CurrentControlSet\Services\NvTelemetryContainer"; RegistryKey registrykey71 = Registry.LocalMachine.CreateSubKey(key71);
            registrykey71.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key71 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey71.Close();

            var key72 = @"SYSTEM\CurrentControlSet\Services\ndur"; RegistryKey registrykey72 = Registry.LocalMachine.CreateSubKey(key72);
            registrykey72.SetValue("Start", "4", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key72 + " Start 4"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey72.Close();

            // DisableUAR 1 was already written through key38, and this write stores the same
            // number again.
            var key73 = @"SOFTWARE\Policies\Microsoft\Windows\AppCompat"; RegistryKey registrykey73 = Registry.LocalMachine.CreateSubKey(key73);
            registrykey73.SetValue("DisableUAR", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key73 + " DisableUAR 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey73.Close();

            var key74 = @"SOFTWARE\Policies\Microsoft\Windows\AppCompat"; RegistryKey registrykey74 = Registry.LocalMachine.CreateSubKey(key74);
            registrykey74.SetValue("DisablePCA", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key74 + " DisablePCA 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey74.Close();

            var key75 = @"SOFTWARE\Policies\Microsoft\Windows\AppCompat"; RegistryKey registrykey75 = Registry.LocalMachine.CreateSubKey(key75);
            registrykey75.SetValue("DisableInventory", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key75 + " DisableInventory 1"));
            console.SelectedIndex = console.Items.Count - 1; registrykey75.Close();

            var key76 = @"SOFTWARE\Policies\Microsoft\Windows\CloudContent"; RegistryKey registrykey76 = Registry.LocalMachine.CreateSubKey(key76);
            registrykey76.SetValue("DisableSoftLanding", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key76 + " DisableSoftLanding 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey76.Close();

            var key77 = @"SOFTWARE\Policies\Microsoft\Windows\CloudContent"; RegistryKey registrykey77 = Registry.LocalMachine.CreateSubKey(key77);
            registrykey77.SetValue("DisableWindowsSpotlightFeatures", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key77 + " DisableWindowsSpotlightFeatures 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey77.Close();

            var key78 = @"SOFTWARE\Policies\Microsoft\Windows\DataCollection"; RegistryKey registrykey78 = Registry.LocalMachine.CreateSubKey(key78);
            registrykey78.SetValue("DoNotShowFeedbackNotifications", "1", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key78 + " DoNotShowFeedbackNotifications 1"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey78.Close();

            // EnableCdp goes straight into the Windows policy key, not into a subkey of it.
            var key79 = @"SOFTWARE\Policies\Microsoft\Windows"; RegistryKey registrykey79 = Registry.LocalMachine.CreateSubKey(key79);
            registrykey79.SetValue("EnableCdp", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key79 + " EnableCdp 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey79.Close();

            // The last five blocks of this stage go back to Registry.CurrentUser, so they write to
            // the running account's profile.
            var key82 = @"Control Panel\International\User Profile"; RegistryKey registrykey82 = Registry.CurrentUser.CreateSubKey(key82);
            registrykey82.SetValue("HttpAcceptLanguageOptOut", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key82 + " HttpAcceptLanguageOptOut 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey82.Close();

            var key84 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced"; RegistryKey registrykey84 = Registry.CurrentUser.CreateSubKey(key84);
            registrykey84.SetValue("Start_TrackProgs", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key84 + " Start_TrackProgs 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey84.Close();

            var key85 = @"Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager"; RegistryKey registrykey85 = Registry.CurrentUser.CreateSubKey(key85);
            // Three SubscribedContent values share one open key. The digits are part of each value
            // name and are written as given.
            registrykey85.SetValue("SubscribedContent-338393Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key85 + " SubscribedContent-338393Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey85.SetValue("SubscribedContent-353694Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key85 + " SubscribedContent-353694Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey85.SetValue("SubscribedContent-353696Enabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key85 + " SubscribedContent-353696Enabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey85.Close();

            // This block and the next reopen the same ContentDeliveryManager key as key85; the
            // SOFTWARE and Software spellings name one key.
            var key86 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\ContentDeliveryManager"; RegistryKey registrykey86 = Registry.CurrentUser.CreateSubKey(key86);
            registrykey86.SetValue("PreInstalledAppsEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key86 + " PreInstalledAppsEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey86.Close();

            var key87 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\ContentDeliveryManager"; RegistryKey registrykey87 = Registry.CurrentUser.CreateSubKey(key87);
            registrykey87.SetValue("PreInstalledAppsEverEnabled", "0", RegistryValueKind.DWord);
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Adding key: HKLM\\" + key87 + " PreInstalledAppsEverEnabled 0"));
            console.SelectedIndex = console.Items.Count - 1;
            registrykey87.Close();



            // The same three rows, blank, heading, blank, open the service, task and folder
            // stages.
            console.Items.Add(new MyListBoxItem(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;

            console.Items.Add(new MyListBoxItem(Color.Turquoise, " Service Disables:"));
            console.SelectedIndex = console.Items.Count - 1;

            console.Items.Add(new MyListBoxItem(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;


            // Each service gets its own try block, so a missing service logs a red line and the
            // run moves on to the next one.
            try
            {
                // The constructor does not check that the name exists. The first Status read asks
                // the service manager and throws InvalidOperationException for an unknown name,
                // which the catch turns into the red line.
                ServiceController sc1 = new ServiceController("DiagTrack");
                // Stop is only called when the service is neither stopped nor already stopping,
                // because ServiceController.Stop throws InvalidOperationException on a stopped
                // service.
                if ((!sc1.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc1.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    // Stop sends the stop request and returns without waiting. Services that
                    // depend on this one are stopped first.
                    sc1.Stop();
                }
                // WaitForStatus has no timeout here. It blocks the UI thread until the service
                // reports Stopped, and the form does not respond while it waits.
                sc1.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: DiagTrack"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                // Stop also wraps a refused request, such as one made without enough rights, in
                // InvalidOperationException. That case prints this same line.
                console.Items.Add(new MyListBoxItem(Color.Red, "DiagTrack doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                // Each block that follows repeats the same status check, stop, wait and log steps
                // with a different service name and its own variable.
                ServiceController sc2 = new ServiceController("diagnosticshub.standardcollector.service");
                if ((!sc2.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc2.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc2.Stop();
                }
                sc2.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: diagnosticshub.standardcollector.service"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "diagnosticshub.standardcollector.service doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc3 = new ServiceController("dmwappushservice");
                if ((!sc3.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc3.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc3.Stop();
                }
                sc3.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: dmwappushservice"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "dmwappushservice doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc4 = new ServiceController("WMPNetworkSvc");
                if ((!sc4.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc4.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc4.Stop();
                }
                sc4.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: WMPNetworkSvc"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "WMPNetworkSvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc5 = new ServiceController("RemoteRegistry");
                if ((!sc5.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc5.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc5.Stop();
                }
                sc5.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: RemoteRegistry"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "RemoteRegistry doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                // TrkWks gets no Start 4 write in the registry stage. After a restart it starts
                // according to its own configured start type.
                ServiceController sc6 = new ServiceController("TrkWks");
                if ((!sc6.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc6.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc6.Stop();
                }
                sc6.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: TrkWks "));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "TrkWks doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc7 = new ServiceController("SysMain");
                if ((!sc7.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc7.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc7.Stop();
                }
                sc7.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: Sysmain"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "Sysmain doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc8 = new ServiceController("MapsBroker");
                if ((!sc8.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc8.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc8.Stop();
                }
                sc8.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: MapsBroker"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "MapsBroker doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc9 = new ServiceController("RetailDemo");
                if ((!sc9.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc9.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc9.Stop();
                }
                sc9.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: RetailDemo"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "RetailDemo doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc10 = new ServiceController("lfsvc");
                if ((!sc10.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc10.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc10.Stop();
                }
                sc10.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: lfsvc"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "lfsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc11 = new ServiceController("RpcLocator");
                if ((!sc11.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc11.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc11.Stop();
                }
                sc11.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: RpcLocator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "RpcLocator doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc12 = new ServiceController("SharedAccess");
                if ((!sc12.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc12.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc12.Stop();
                }
                sc12.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: SharedAccess"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "SharedAccess doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                // RemoteRegistry appears a second time in this list. After the first pass its
                // status is Stopped, so Stop is skipped, WaitForStatus returns at once and the
                // green line repeats.
                ServiceController sc13 = new ServiceController("RemoteRegistry");
                if ((!sc13.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc13.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc13.Stop();
                }
                sc13.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: RemoteRegistry"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "RemoteRegistry doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc14 = new ServiceController("NetTcpPortSharing");
                if ((!sc14.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc14.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc14.Stop();
                }
                sc14.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: NetTcpPortSharing"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "NetTcpPortSharing doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }


            try
            {
                // This service and the two after it have no Start 4 write in the registry stage,
                // so stopping them lasts for the current session only.
                ServiceController sc15 = new ServiceController("GoogleChromeElevationService");
                if ((!sc15.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc15.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc15.Stop();
                }
                sc15.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: GoogleChromeElevationService"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "GoogleChromeElevationService doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc16 = new ServiceController("diagsvc");
                if ((!sc16.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc16.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc16.Stop();
                }
                sc16.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: diagsvc"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "diagsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                ServiceController sc17 = new ServiceController("shpamsvc");
                if ((!sc17.Status.Equals(ServiceControllerStatus.Stopped)) && (!sc17.Status.Equals(ServiceControllerStatus.StopPending)))
                {
                    sc17.Stop();
                }
                sc17.WaitForStatus(ServiceControllerStatus.Stopped);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Successfully stopped: shpamsvc"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (InvalidOperationException)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "shpamsvc doesn't exist"));
                console.SelectedIndex = console.Items.Count - 1;
            }




            console.Items.Add(new MyListBoxItem(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new MyListBoxItem(Color.Turquoise, " Scheduled Tasks Removes:"));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new MyListBoxItem(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;


            // Each task deletion opens its own TaskService, which the using block disposes, and
            // has its own try block. A failure on one task does not stop the rest.
            try
            {
                // TaskService with no arguments connects to the local Task Scheduler with the
                // current account. The path is given relative to RootFolder, with folders
                // separated by backslashes.
                using (TaskService ts = new TaskService())
                {
                    // With true as the second argument, DeleteTask throws when the task path is
                    // not found. That throw produces the khaki "doesn't exist" line rather than a
                    // silent skip.
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Application Experience\Microsoft Compatibility Appraiser", true);
                }
                // The green line is reached only when DeleteTask returns. With true as the second
                // argument, that means the task was found and removed.
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Application Experience\Microsoft Compatibility Appraiser"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                // Only FileNotFoundException is caught, and it is shown in khaki rather than red.
                // Any other exception from DeleteTask is not caught and leaves the handler,
                // skipping the remaining tasks and the folder stage.
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Application Experience\Microsoft Compatibility Appraiser"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\AppID\SmartScreenSpecific", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\AppID\SmartScreenSpecific"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\AppID\SmartScreenSpecific"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Application Experience\ProgramDataUpdater", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Application Experience\ProgramDataUpdater"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Application Experience\ProgramDataUpdater"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Application Experience\StartupAppTask", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Application Experience\StartupAppTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Application Experience\StartupAppTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\Consolidator", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    // This path repeats the Consolidator task just handled. If the first attempt
                    // removed it, this DeleteTask throws FileNotFoundException and logs the khaki
                    // line.
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\Consolidator", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\Consolidator"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\UsbCeip", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\UsbCeip"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\UsbCeip"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Autochk\Proxy", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Autochk\Proxy"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Autochk\Proxy"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\CloudExperienceHost\CreateObjectTask", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\CloudExperienceHost\CreateObjectTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\CloudExperienceHost\CreateObjectTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }


            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\DiskDiagnostic\Microsoft-Windows-DiskDiagnosticDataCollector", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\DiskDiagnostic\Microsoft-Windows-DiskDiagnosticDataCollector"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\DiskDiagnostic\Microsoft-Windows-DiskDiagnosticDataCollector"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\DiskFootprint\Diagnostics", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\DiskFootprint\Diagnostics"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\DiskFootprint\Diagnostics"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\FileHistory\File History (maintenance mode)", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Maintenance\WinSAT", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Maintenance\WinSAT"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Maintenance\WinSAT"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\NetTrace\GatherNetworkInfo", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted:Microsoft\Windows\NetTrace\GatherNetworkInfo"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\NetTrace\GatherNetworkInfo"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\PI\Sqm-Tasks", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\PI\Sqm-Tasks"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\PI\Sqm-Tasks"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Windows Error Reporting\QueueReporting", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Windows Error Reporting\QueueReporting"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Windows Error Reporting\QueueReporting"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    // This task path has no folder part, so it is looked up directly in the root
                    // task folder.
                    ts.RootFolder.DeleteTask(@"NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Application Experience\AitAgent", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted:Microsoft\Windows\Application Experience\AitAgent"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Application Experience\AitAgent"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    // The File History path also appears earlier and once more below. After one
                    // pass removes it, the other passes end in the khaki line.
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\FileHistory\File History (maintenance mode)", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\BthSQM", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\BthSQM"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\BthSQM"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\FileHistory\File History (maintenance mode)", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\FileHistory\File History (maintenance mode)"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\KernelCeipTask", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\KernelCeipTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\KernelCeipTask"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Customer Experience Improvement Program\Uploader", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Customer Experience Improvement Program\Uploader"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Customer Experience Improvement Program\Uploader"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Shell\FamilySafetyMonitor", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Shell\FamilySafetyMonitor"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Shell\FamilySafetyMonitor"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Shell\FamilySafetyRefresh", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Shell\FamilySafetyRefresh"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Shell\FamilySafetyRefresh"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Shell\FamilySafetyUpload", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Shell\FamilySafetyUpload"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Shell\FamilySafetyUpload"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\WindowsUpdate\Automatic App Update", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\WindowsUpdate\Automatic App Update"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\WindowsUpdate\Automatic App Update"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\License Manager\TempSignedLicenseExchange", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\License Manager\TempSignedLicenseExchange"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\License Manager\TempSignedLicenseExchange"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\ApplicationData\DsSvcCleanup", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\ApplicationData\DsSvcCleanup"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\ApplicationData\DsSvcCleanup"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    // AnalyzeSystem was handled earlier in this stage. Once the first attempt has
                    // removed it, this one finds no task and logs khaki.
                    ts.RootFolder.DeleteTask(@"Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Windows\Power Efficiency Diagnostics\AnalyzeSystem"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Office\OfficeTelemetryAgentLogOn", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Office\OfficeTelemetryAgentLogOn"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Office\OfficeTelemetryAgentLogOn"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            try
            {
                using (TaskService ts = new TaskService())
                {
                    ts.RootFolder.DeleteTask(@"Microsoft\Office\OfficeTelemetryAgentFallBack", true);
                }
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, @"Task deleted: Microsoft\Office\OfficeTelemetryAgentFallBack"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (FileNotFoundException)
            {
                console.Items.Add(new MyListBoxItem(Color.Khaki, @"Task doesn't exist: Microsoft\Office\OfficeTelemetryAgentFallBack"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            console.Items.Add(new MyListBoxItem(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new MyListBoxItem(Color.Turquoise, " Folder Clears:"));
            console.SelectedIndex = console.Items.Count - 1;
            console.Items.Add(new MyListBoxItem(Color.Turquoise, ""));
            console.SelectedIndex = console.Items.Count - 1;

            // Three folders are cleared: the Windows Temp folder, the current user's temp folder,
            // and the discord Cache folder under the profile.
            string Temp = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + @"\Temp\";
            // Path.GetTempPath returns the user temp path with a trailing backslash, for example
            // C:\Users\x\AppData\Local\Temp\.
            string LocalTemp = Path.GetTempPath();
            // The path is the profile folder joined to a fixed AppData\Roaming path. When that
            // folder is missing, ClearFolder returns without error and the green 'successfully
            // cleared' line is still logged.
            string Discord = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\AppData\Roaming\discord\Cache\";
            // catch (Exception) takes any failure, including the last error ClearFolder rethrows
            // after trying every entry. One locked file therefore gives a red line even though the
            // other entries were removed.
            try
            {
                // ClearFolder deletes everything in the folder and keeps the folder itself.
                ClearFolder(Temp);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Folder successfully cleared: " + Temp));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "Clearing folder failed: " + Temp)); console.SelectedIndex = console.Items.Count - 1;
            }



            try
            {
                ClearFolder(LocalTemp);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Folder successfully cleared: " + LocalTemp));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "Clearing folder failed: " + LocalTemp)); console.SelectedIndex = console.Items.Count - 1;
            }
            


            try
            {
                ClearFolder(Discord);
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Folder successfully cleared: " + Discord)); console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                console.Items.Add(new MyListBoxItem(Color.Red, "Clearing folder failed: " + Discord)); console.SelectedIndex = console.Items.Count - 1;
            }

            // Re-enabling comes only after the folder stage, so the button stays unusable for the
            // whole run of all four stages.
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
            // A missing folder returns without error, which the caller logs as cleared.
            if (!Directory.Exists(folder))
            {
                return;
            }
            // failure stays null while every delete succeeds; otherwise it holds the latest
            // exception.
            Exception failure = null;
            // GetFileSystemEntries returns the names present now, so entries added during the loop
            // are not visited. An entry removed meanwhile is no longer a directory and goes to
            // File.Delete, which does not throw for a missing file.
            foreach (string entry in Directory.GetFileSystemEntries(folder))
            {
                try
                {
                    // A read-only file makes File.Delete throw UnauthorizedAccessException, so
                    // that file is kept and recorded as the failure.
                    if (Directory.Exists(entry))
                    {
                        // The recursive delete stops at the first entry under it that cannot be
                        // removed and throws, so such a subfolder can be left partly emptied.
                        Directory.Delete(entry, true);
                    }
                    else
                    {
                        System.IO.File.Delete(entry);
                    }
                }
                catch (Exception ex)
                {
                    // Only the latest exception is kept. With three locked files, the one thrown
                    // at the end comes from the last of them tried.
                    failure = ex;
                }
            }
            if (failure != null)
            {
                // throw failure rethrows the stored object, so its stack trace now starts here,
                // not at the failed delete.
                throw failure;
            }
        }

        /// <summary>
        /// Focus moves to the version label so the button loses focus after the pointer leaves.
        /// </summary>
        private void close_button_MouseLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        /// <summary>
        /// A drag that leaves the button moves focus the same way as the mouse leaving it.
        /// </summary>
        private void close_button_DragLeave(object sender, EventArgs e)
        {
            version_label.Focus();
        }

        /// <summary>
        /// The copy, its wait and the download all run on the UI thread, so the form stops
        /// responding until the handler returns.
        /// </summary>
        private void block_apply_button_Click(object sender, EventArgs e)
        {
            block_apply_button.Text = "Working";
            block_apply_button.Enabled = false;

            try
            {
                Process process = new Process();
                // The copy runs in a hidden cmd.exe so that %random% is expanded by the shell.
                // That gives the backup a suffix from 0 to 32767, for example hosts_old_12345.
                // Repeated runs therefore usually keep earlier backups instead of overwriting
                // them.
                ProcessStartInfo startInfo = new ProcessStartInfo();startInfo.WindowStyle = ProcessWindowStyle.Hidden;startInfo.FileName = "cmd.exe";startInfo.Arguments = "/C copy \"C:\\Windows\\System32\\drivers\\etc\\hosts\" \"C:\\Windows\\System32\\drivers\\etc\\hosts_old_%random%\" & exit ";
                // The '& exit' runs after the copy, but /C already ends the shell once the command
                // line is done, so cmd exits either way. Both paths are fixed to C:\Windows rather
                // than taken from Environment.SpecialFolder.
                process.StartInfo = startInfo;
                // The copy is waited for, so the backup is done before the download below writes
                // over the hosts file.
                process.Start();
                process.WaitForExit();
                // The green line follows any run of cmd.exe that starts and exits. The exit code
                // is not read, so an error printed by copy inside the hidden window still logs
                // 'Copying done!'.
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Copying done!"));console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                // This red line appears only when cmd.exe cannot be started or waited on.
                console.Items.Add(new MyListBoxItem(Color.Red, "Copying Failed!"));
                console.SelectedIndex = console.Items.Count - 1;
            }

            // The source is logged before the request is made, so this line shows even when the
            // download then fails.
            console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Downloading the new hosts file from https://raw.githubusercontent.com/StevenBlack/hosts/master/alternates/fakenews/hosts"));
            console.SelectedIndex = console.Items.Count - 1;
            try
            {
                // Setting Proxy to null makes WebClient connect directly instead of through the
                // system proxy.
                System.Net.WebClient client = new System.Net.WebClient
                { Proxy = null };
                // DownloadString reads the whole list into memory before anything is written. A
                // failed download throws before the hosts file is touched.
                string download = client.DownloadString("https://raw.githubusercontent.com/StevenBlack/hosts/master/alternates/fakenews/hosts");
                // WriteAllText replaces the entire hosts file with the downloaded text. Writing
                // under System32 needs an elevated process.
                System.IO.File.WriteAllText(@"C:\Windows\System32\drivers\etc\hosts", download);
                // File.WriteAllText writes UTF-8 without a byte order mark, so the new hosts file
                // has no BOM at its start.
                console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Downloading is done!"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            catch (Exception)
            {
                // One catch covers both the download and the write, so 'Writing Failed!' also
                // appears when only the download failed. In that case the hosts file is untouched,
                // and the backup copy made above is kept either way.
                console.Items.Add(new MyListBoxItem(Color.Red, "Writing Failed!"));
                console.SelectedIndex = console.Items.Count - 1;
            }
            // Both try blocks catch every exception, so this reset is reached after any failed
            // copy or download.
            block_apply_button.Text = "Apply";
            block_apply_button.Enabled = true;
        }

        /// <summary>
        /// Load does no setup, so the form starts in the state the constructor left it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ticking the box checks every listed package, and clearing it unchecks them all. The same
        /// flag also decides whether listing and removal use -AllUsers.
        /// </summary>
        private void check_all_packages_CheckedChanged(object sender, EventArgs e)
        {

            // The flag does not change the list's contents here. The list is re-queried with or
            // without -AllUsers only by packages_button_Click or packages_apply_Click, so the rows
            // shown now may still come from the other scope.
            if (check_all_packages.Checked == true)
            {

                // SetItemChecked changes only the check state and never adds or removes rows, so
                // Count stays fixed while the loop runs.
                for (int i = 0; i < packages_box.Items.Count; i++)
                {
                    packages_box.SetItemChecked(i, true);
                }
            }
            // A bool holds one value or the other, so exactly one of the two loops runs.
            if (check_all_packages.Checked == false)
            {

                for (int i = 0; i < packages_box.Items.Count; i++)
                {
                    packages_box.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Each checked package is removed by name, then the list is rebuilt from a fresh
        /// Get-AppxPackage query so that removed packages disappear from it.
        /// </summary>
        private void packages_apply_Click(object sender, EventArgs e)
        {
            // appname is used only by the refresh part further down.
            string appname = string.Empty;
            // With nothing ticked, the uninstall loop is skipped, but the list is still cleared
            // and rebuilt, so Apply then acts as a refresh.
            if (packages_box.CheckedItems.Count > 0)
            {
                // The foreach casts each checked item to string, which holds because the list is
                // only ever filled with trimmed name strings.
                foreach (string item in packages_box.CheckedItems)
                {
                    // The 'Uninstalling' line is written before the command runs. A failure adds a
                    // red line after it, while a success adds nothing more.
                    console.Items.Add(new MyListBoxItem(Color.PaleGreen, "Uninstalling: " + item));
                    console.SelectedIndex = console.Items.Count - 1;
                    // A fresh PowerShell instance for each package keeps the pipelines apart, so
                    // HadErrors reflects only this package.
                    using (PowerShell powershell = PowerShell.Create())
                    {
                        
                    	if (check_all_packages.Checked == true)
                        {
                        	// Get-AppxPackage -Name is piped into Remove-AppxPackage, so every
                        	// installed package matching that name is removed. -AllUsers is added
                        	// only when "Check all" is ticked.
                        	powershell.AddCommand("Get-AppxPackage").AddParameter("AllUsers").AddParameter("Name", item).AddCommand("Remove-AppxPackage");
                        }
                        else
                        {
                        	// Without -AllUsers, Get-AppxPackage finds only the current user's
                        	// package, so only that user's copy is removed.
                        	powershell.AddCommand("Get-AppxPackage").AddParameter("Name", item).AddCommand("Remove-AppxPackage");
                        }
                        // Invoke runs synchronously on the UI thread. Non-terminating errors go to
                        // the error stream instead of being thrown, which is why HadErrors is
                        // checked afterwards.
                        powershell.Invoke();
                        if (powershell.HadErrors)
                        {
                            console.Items.Add(new MyListBoxItem(Color.Red, "Uninstalling failed: " + item));
                            console.SelectedIndex = console.Items.Count - 1;
                        }
                    }
                }
            }
            // The list is cleared before it is refilled, so no entry appears twice.
            packages_box.Items.Clear();
            
            // The refresh uses the current Check all setting. The new rows are added unticked, so
            // any earlier ticks, including those set by Check all, are gone.
            using (PowerShell powershell = PowerShell.Create())
            {
                if (check_all_packages.Checked == true)
                {
                    powershell.AddScript("Get-AppxPackage -AllUsers | Select Name | Out-String -Stream");
                }
                else
                {
                    powershell.AddScript("Get-AppxPackage | Select Name | Out-String -Stream");
                }

                appname = string.Empty;
                foreach (PSObject item in powershell.Invoke())
                {
                    // Uses the same trim and header filtering as packages_button_Click, so both
                    // builders produce the same row text for a given name.
                    appname = item.ToString().Trim();
                    if (!String.IsNullOrEmpty(appname)
                    && !appname.Contains("---") && appname != "Name")
                    {
                        packages_box.Items.Add(appname);
                    }
                }
            }
                // This is the same hidden-package filter as in packages_button_Click, applied to
                // the refreshed list. Its string set differs in the last entries.
                for (int i = (packages_box.Items.Count - 1); i >= 0; --i)
                {
                    string A = "Microsoft.Windows.ContentDeliveryManager";
                    string B = "1527c705-839a-4832-9118-54d4Bd6a0c89";
                    string C = "c5e2524a-ea46-4f67-841f-6a9465d9d515";
                    string D = "E2A4F912-2574-4A75-9BB0-0D023378592B";
                    string E = "F46D4000-FD22-4DB4-AC8E-4E1DDDE828FE";
                    string F = "InputApp";
                    string G = "Microsoft.AAD.BrokerPlugin";
                    string H = "Microsoft.AccountsControl";
                    string I = "Microsoft.BioEnrollment";
                    string J = "Microsoft.CredDialogHost";
                    string K = "Microsoft.ECApp";
                    string L = "Microsoft.LockApp";
                    string M = "Microsoft.CredDialogHost";
                    string N = "Microsoft.MicrosoftEdge";
                    string O = "Microsoft.PPIProjection";
                    string P = "Microsoft.Win32WebViewHost";
                    string Q = "Microsoft.Windows.Apprep.ChxApp";
                    string R = "Microsoft.Windows.AssignedAccessLockApp";
                    string S = "Microsoft.Windows.CapturePicker";
                    string T = "Microsoft.Windows.CloudExperienceHost";
                    string U = "Microsoft.Windows.OOBENetworkCaptivePortal";
                    string V = "Microsoft.Windows.OOBENetworkConnectionFlow";
                    string W = "Microsoft.Windows.Apprep.ChxApp";
                    string X = "Microsoft.Windows.ParentalControls";
                    string Y = "Microsoft.Windows.PeopleExperienceHost";
                    string Z = "Microsoft.Windows.PinningConfirmationDialog";
                    string AA = "Microsoft.Windows.SecHealthUI";
                    string AB = "Microsoft.Windows.SecondaryTileExperience";
                    string AC = "Microsoft.Windows.SecureAssessmentBrowser";
                    string AD = "Microsoft.Windows.ShellExperienceHost";
                    string AE = "Microsoft.Windows.XGpuEjectDialog";
                    string AF = "Microsoft.XboxGameCallableUI";
                    string AG = "Windows.CBSPreview";
                    string AH = "windows.immersivecontrolpanel";
                    string AI = "Windows.PrintDialog";
                    string AJ = "Microsoft.VCLibs.140.00";
                    string AK = "Microsoft.Services.Store.Engagement";
                    string AL = "Microsoft.UI.Xaml.2.0";
                    string AM = "Microsoft.UI.Xaml.2.1";
                    string AN = "Microsoft.UI.Xaml.2.2";
                    string AO = "Microsoft.Windows.Start";
                    string AP = "Microsoft.Advertising.Xaml";
                    // This filter and the one in packages_button_Click differ in their last
                    // entries. A name hidden by only one of them shows or hides depending on which
                    // handler built the list last.
                    string AQ = "Microsoft.YourPhone";
                    string AR = "Microsoft.EdgeDevtoolsPlugin";



                // As in the other filter, the first match removes the row and ends the chain for
                // this index, so RemoveAt runs at most once per pass.
                if (packages_box.Items[i].ToString().Contains(A))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(B))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(C))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(D))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(E))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(F))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(G))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(H))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(I))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(J))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(K))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(L))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(M))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(N))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(O))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(P))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(Q))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(R))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(S))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(T))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(U))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(V))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(W))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(X))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(Y))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(Z))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AA))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AB))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AC))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AD))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AE))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AF))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AG))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AH))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AI))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AJ))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AK))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AL))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AM))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AN))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AO))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AP))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AQ))
                    packages_box.Items.RemoveAt(i);

                else if (packages_box.Items[i].ToString().Contains(AR))
                    packages_box.Items.RemoveAt(i);
            }
            
            
            
        }

        /// <summary>
        /// The hidden date label is shown only while the pointer rests on the title.
        /// </summary>
        private void title_MouseHover(object sender, EventArgs e)
        {
            // MouseHover fires only after the pointer rests on the title for the system hover
            // time, so a quick pass over it does not show the date.
            date.Visible = true;
        }

        private void title_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the title hides the date again until the next rest.
            date.Visible = false;
        }

        /// <summary>
        /// Each side and apply button has its own MouseLeave handler, and all of them move focus to
        /// version_label, so no button keeps focus once the pointer leaves it.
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
    }
}
