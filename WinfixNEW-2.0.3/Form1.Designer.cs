namespace WinfixNEW
{
    public partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.titlebar = new System.Windows.Forms.Panel();
            this.date = new System.Windows.Forms.Label();
            this.creator = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.Label();
            this.close_button = new System.Windows.Forms.Button();
            this.adblock_button = new System.Windows.Forms.Button();
            this.optimization_button = new System.Windows.Forms.Button();
            this.packages_button = new System.Windows.Forms.Button();
            this.opt_panel = new System.Windows.Forms.Panel();
            this.opt_apply_button = new System.Windows.Forms.Button();
            this.opt_list = new System.Windows.Forms.ListBox();
            this.opt_desc_label = new System.Windows.Forms.Label();
            this.console = new System.Windows.Forms.ListBox();
            this.tools_button = new System.Windows.Forms.Button();
            this.version_label = new System.Windows.Forms.Label();
            this.blocked_panel = new System.Windows.Forms.Panel();
            this.block_ListBox = new System.Windows.Forms.ListBox();
            this.block_apply_button = new System.Windows.Forms.Button();
            this.block_desc = new System.Windows.Forms.Label();
            this.packages_panel = new System.Windows.Forms.Panel();
            this.check_all_packages = new System.Windows.Forms.CheckBox();
            this.packages_box = new System.Windows.Forms.CheckedListBox();
            this.packages_apply = new System.Windows.Forms.Button();
            this.packages_label = new System.Windows.Forms.Label();
            this.titlebar.SuspendLayout();
            this.opt_panel.SuspendLayout();
            this.blocked_panel.SuspendLayout();
            this.packages_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlebar
            // 
            this.titlebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.titlebar.Controls.Add(this.date);
            this.titlebar.Controls.Add(this.creator);
            this.titlebar.Controls.Add(this.title);
            this.titlebar.Controls.Add(this.close_button);
            this.titlebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlebar.Location = new System.Drawing.Point(0, 0);
            this.titlebar.Name = "titlebar";
            this.titlebar.Size = new System.Drawing.Size(883, 30);
            this.titlebar.TabIndex = 0;
            this.titlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titlebar_MouseDown);
            // 
            // date
            // 
            this.date.AutoSize = true;
            this.date.BackColor = System.Drawing.Color.Transparent;
            this.date.Font = new System.Drawing.Font("MV Boli", 7F);
            this.date.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.date.Location = new System.Drawing.Point(61, 5);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(71, 13);
            this.date.TabIndex = 834;
            this.date.Text = "2020 jun 12";
            this.date.Visible = false;
            // 
            // creator
            // 
            this.creator.AutoSize = true;
            this.creator.BackColor = System.Drawing.Color.Transparent;
            this.creator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.creator.Font = new System.Drawing.Font("MV Boli", 5.5F);
            this.creator.ForeColor = System.Drawing.Color.Turquoise;
            this.creator.Location = new System.Drawing.Point(9, 16);
            this.creator.Name = "creator";
            this.creator.Size = new System.Drawing.Size(45, 10);
            this.creator.TabIndex = 785;
            this.creator.Text = "By: Orlen";
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.BackColor = System.Drawing.Color.Transparent;
            this.title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.title.Font = new System.Drawing.Font("MV Boli", 11F, System.Drawing.FontStyle.Bold);
            this.title.ForeColor = System.Drawing.Color.Turquoise;
            this.title.Location = new System.Drawing.Point(3, 0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(58, 20);
            this.title.TabIndex = 784;
            this.title.Text = "Winfix";
            this.title.MouseLeave += new System.EventHandler(this.title_MouseLeave);
            this.title.MouseHover += new System.EventHandler(this.title_MouseHover);
            // 
            // close_button
            // 
            this.close_button.Dock = System.Windows.Forms.DockStyle.Right;
            this.close_button.FlatAppearance.BorderSize = 0;
            this.close_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.close_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Maroon;
            this.close_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.close_button.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.close_button.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.close_button.Location = new System.Drawing.Point(851, 0);
            this.close_button.Name = "close_button";
            this.close_button.Size = new System.Drawing.Size(32, 30);
            this.close_button.TabIndex = 0;
            this.close_button.TabStop = false;
            this.close_button.Text = "X";
            this.close_button.UseVisualStyleBackColor = true;
            this.close_button.Click += new System.EventHandler(this.close_button_Click);
            this.close_button.DragLeave += new System.EventHandler(this.close_button_DragLeave);
            this.close_button.MouseLeave += new System.EventHandler(this.close_button_MouseLeave);
            // 
            // adblock_button
            // 
            this.adblock_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.adblock_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.adblock_button.CausesValidation = false;
            this.adblock_button.FlatAppearance.BorderSize = 0;
            this.adblock_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.adblock_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.adblock_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adblock_button.Font = new System.Drawing.Font("Myanmar Text", 12F);
            this.adblock_button.ForeColor = System.Drawing.Color.LightGray;
            this.adblock_button.Location = new System.Drawing.Point(11, 81);
            this.adblock_button.Name = "adblock_button";
            this.adblock_button.Size = new System.Drawing.Size(123, 29);
            this.adblock_button.TabIndex = 824;
            this.adblock_button.TabStop = false;
            this.adblock_button.Text = "Hosts file";
            this.adblock_button.UseVisualStyleBackColor = false;
            this.adblock_button.Click += new System.EventHandler(this.adblock_button_Click);
            this.adblock_button.MouseLeave += new System.EventHandler(this.adblock_button_MouseLeave);
            // 
            // optimization_button
            // 
            this.optimization_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.optimization_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.optimization_button.CausesValidation = false;
            this.optimization_button.FlatAppearance.BorderSize = 0;
            this.optimization_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.optimization_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.optimization_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.optimization_button.Font = new System.Drawing.Font("Myanmar Text", 12F);
            this.optimization_button.ForeColor = System.Drawing.Color.LightGray;
            this.optimization_button.Location = new System.Drawing.Point(11, 46);
            this.optimization_button.Name = "optimization_button";
            this.optimization_button.Size = new System.Drawing.Size(123, 29);
            this.optimization_button.TabIndex = 823;
            this.optimization_button.TabStop = false;
            this.optimization_button.Text = "Optimization";
            this.optimization_button.UseVisualStyleBackColor = false;
            this.optimization_button.Click += new System.EventHandler(this.optimization_button_Click);
            this.optimization_button.MouseLeave += new System.EventHandler(this.optimization_button_MouseLeave);
            // 
            // packages_button
            // 
            this.packages_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.packages_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.packages_button.CausesValidation = false;
            this.packages_button.FlatAppearance.BorderSize = 0;
            this.packages_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.packages_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.packages_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.packages_button.Font = new System.Drawing.Font("Myanmar Text", 12F);
            this.packages_button.ForeColor = System.Drawing.Color.LightGray;
            this.packages_button.Location = new System.Drawing.Point(11, 116);
            this.packages_button.Name = "packages_button";
            this.packages_button.Size = new System.Drawing.Size(123, 29);
            this.packages_button.TabIndex = 822;
            this.packages_button.TabStop = false;
            this.packages_button.Text = "Packages";
            this.packages_button.UseVisualStyleBackColor = false;
            this.packages_button.Click += new System.EventHandler(this.packages_button_Click);
            this.packages_button.MouseLeave += new System.EventHandler(this.packages_button_MouseLeave);
            // 
            // opt_panel
            // 
            this.opt_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.opt_panel.Controls.Add(this.opt_apply_button);
            this.opt_panel.Controls.Add(this.opt_list);
            this.opt_panel.Controls.Add(this.opt_desc_label);
            this.opt_panel.Location = new System.Drawing.Point(146, 29);
            this.opt_panel.Name = "opt_panel";
            this.opt_panel.Size = new System.Drawing.Size(743, 364);
            this.opt_panel.TabIndex = 825;
            // 
            // opt_apply_button
            // 
            this.opt_apply_button.AllowDrop = true;
            this.opt_apply_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.opt_apply_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.opt_apply_button.CausesValidation = false;
            this.opt_apply_button.FlatAppearance.BorderSize = 0;
            this.opt_apply_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(65)))));
            this.opt_apply_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(95)))));
            this.opt_apply_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.opt_apply_button.Font = new System.Drawing.Font("Myanmar Text", 12F);
            this.opt_apply_button.ForeColor = System.Drawing.Color.LightGray;
            this.opt_apply_button.Location = new System.Drawing.Point(634, 318);
            this.opt_apply_button.Name = "opt_apply_button";
            this.opt_apply_button.Size = new System.Drawing.Size(84, 29);
            this.opt_apply_button.TabIndex = 830;
            this.opt_apply_button.TabStop = false;
            this.opt_apply_button.Text = "Apply";
            this.opt_apply_button.UseVisualStyleBackColor = false;
            this.opt_apply_button.Click += new System.EventHandler(this.opt_apply_button_Click);
            this.opt_apply_button.MouseLeave += new System.EventHandler(this.opt_apply_button_MouseLeave);
            // 
            // opt_list
            // 
            this.opt_list.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.opt_list.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.opt_list.ForeColor = System.Drawing.Color.LightGray;
            this.opt_list.FormattingEnabled = true;
            this.opt_list.Items.AddRange(new object[] {
            resources.GetString("opt_list.Items"),
            " ",
            " HCKU\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced Start_TrackProgs REG_DWORD 0",
            " HKCU\\Control Panel\\Accessibility\\Keyboard Response  Flags  REG_SZ  122 ",
            " HKCU\\Control Panel\\Accessibility\\StickyKeys  Flags  REG_SZ  506 ",
            " HKCU\\Control Panel\\Accessibility\\ToggleKeys  Flags  REG_SZ  58 ",
            " HKCU\\Control Panel\\Desktop  JPEGImportQuality  REG_DWORD  100 ",
            " HKCU\\Control Panel\\International\\User Profile HttpAcceptLanguageOptOut REG_DWORD 0",
            " HKCU\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager PreInstalledAppsEnabled REG_DWORD 0",
            " HKCU\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager PreInstalledAppsEverEnabled REG_DWORD 0",
            " HKCU\\Software\\Classes\\Local Settings\\Software\\Microsoft\\Windows\\CurrentVersion\\AppContainer\\Storage\\",
            " microsoft.microsoftedge_8wekyb3d8bbwe\\MicrosoftEdge\\MainDoNotTrack  REG_DWORD  1 ",
            " HKCU\\Software\\Microsoft\\InputPersonalization  RestrictImplicitInkCollection  REG_DWORD  1 ",
            " HKCU\\Software\\Microsoft\\InputPersonalization  RestrictImplicitTextCollection  REG_DWORD  1 ",
            " HKCU\\Software\\Microsoft\\InputPersonalization\\TrainedDataStore  HarvestContacts  REG_DWORD  0 ",
            " HKCU\\Software\\Microsoft\\Personalization\\Settings  AcceptedPrivacyPolicy  REG_DWORD  0 ",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\BackgroundAccessApplications  GlobalUserDisabled  REG_DWORD  1 ",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager  ContentDeliveryAllowed  REG_DWORD  0 ",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager  RotatingLockScreenEnabled  REG_DWORD  0 ",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager  RotatingLockScreenOverlayEnabled  REG_DWORD  0 ",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager  SoftLandingEnabled  REG_DWORD  0 ",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager  SystemPaneSuggestionsEnabled  REG_DWORD  0 ",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-338393Enabled REG_DWORD 0",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-353694Enabled REG_DWORD 0",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager SubscribedContent-353696Enabled REG_DWORD 0",
            " HKCU\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced  Start_TrackDocs  REG_DWORD  0 ",
            " HKCU\\Software\\Microsoft\\Windows\\Windows Error Reporting  Disabled  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Microsoft\\PolicyManager\\default\\DeliveryOptimization\\DODownloadMode  value  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\PolicyManager\\default\\WiFi\\AllowAutoConnectToWiFiSenseHotspots  value  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\PolicyManager\\default\\WiFi\\AllowWiFiHotSpotReporting  value  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows Defender\\Spynet  SpyNetReporting  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows Defender\\Spynet  SubmitSamplesConsent  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\MTCUVC  EnableMtcUvc  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Multimedia\\SystemProfile  NetworkThrottlingIndex  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Multimedia\\SystemProfile  NetworkThrottlingIndex  REG_DWORD  4294967295 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Multimedia\\SystemProfile\\Tasks\\Games  GPU Priority  REG_DWORD  8 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Multimedia\\SystemProfile\\Tasks\\Games  Priority  REG_DWORD  6 ",
            " HKLM\\SOFTWARE\\Microsoft\\WindowsUpdate\\UX\\Settings  UxOption  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config  DODownloadMode  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config  DownloadMode  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Device Metadata  PreventDeviceMetadataFromNetwork  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Policies\\DataCollection  AllowTelemetry  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-Application-Experience",
            " /Program-Telemetry  Enabled  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Microsoft\\Windows\\Windows Error Reporting  Disabled  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\MRT  DontOfferThroughWUAU  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\SQMClient\\Windows  CEIPEnable  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows EnableCdp REG_DWORD 0",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\WindowsStore  AutoDownload  REG_DWORD  2 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AdvertisingInfo  DisabledByGroupPolicy  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AdvertisingInfo  Enabled  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat  AITEnable  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat  DisableInventory  REG_DWORD  1",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat  DisableUAR  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\CloudContent  DisableWindowsConsumerFeatures  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\CloudContent  DisableWindowsSpotlightFeatures  REG_DWORD  1",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\DataCollection  DoNotShowFeedbackNotifications  REG_DWORD  1",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\EnhancedStorageDevices  TCGSecurityActivationDisabled  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Error Reporting  DontSendAdditionalData  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search  AllowSearchToUseLocation  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search  ConnectedSearchUseWeb  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search  DisableWebSearch  REG_DWORD  1 ",
            " HKLM\\SOFTWARE\\SOFTWARE\\Policies\\Microsoft\\Windows\\System  EnableActivityFeed  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\SOFTWARE\\Policies\\Microsoft\\Windows\\System  PublishUserActivities  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\SOFTWARE\\Policies\\Microsoft\\Windows\\System  UploadUserActivities  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU  AUOptions  REG_DWORD  2 ",
            " HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU  NoAutoUpdate  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU  ScheduledInstallDay  REG_DWORD  0 ",
            " HKLM\\SOFTWARE\\Wow6432Node\\Policies\\Microsoft\\Windows\\WindowsUpdate\\AU  ScheduledInstallTime  REG_DWORD  3 ",
            " HKLM\\SYSTEM\\CurrentControlSet\\Control\\WMI\\AutoLogger\\AutoLogger-Diagtrack-Listener  Start  REG_DWORD  0 ",
            " HKLM\\SYSTEM\\CurrentControlSet\\Control\\WMI\\AutoLogger\\SQMLogger  Start  REG_DWORD  0 ",
            " ",
            resources.GetString("opt_list.Items1"),
            " DiagTrack",
            " MapsBroker",
            " NetTcpPortSharing",
            " NvTelemetryContainer (with reg)",
            " RemoteRegistry",
            " RetailDemo",
            " RpcLocator",
            " SharedAccess",
            " SysMain",
            " TrkWks",
            " WMPNetworkSvc",
            " diagnosticshub.standardcollector.service",
            " diagsvc",
            " dmwappushservice",
            " lfsvc",
            " ndur",
            " shpamsvc",
            " ",
            resources.GetString("opt_list.Items2"),
            " ",
            " Microsoft\\Office\\OfficeTelemetryAgentLogOn",
            " Microsoft\\Office\\OfficeTelemetryAgentFallBack",
            " Microsoft\\Office\\Office 15 Subscription Heartbeat",
            " Microsoft\\Windows\\AppID\\SmartScreenSpecific",
            " Microsoft\\Windows\\Application Experience\\AitAgent ",
            " Microsoft\\Windows\\Application Experience\\Microsoft Compatibility Appraiser",
            " Microsoft\\Windows\\Application Experience\\ProgramDataUpdater",
            " Microsoft\\Windows\\Application Experience\\StartupAppTask",
            " Microsoft\\Windows\\ApplicationData\\DsSvcCleanup",
            " Microsoft\\Windows\\Autochk\\Proxy",
            " Microsoft\\Windows\\Clip\\License Validation",
            " Microsoft\\Windows\\CloudExperienceHost\\CreateObjectTask",
            " Microsoft\\Windows\\Customer Experience Improvement Program\\BthSQM",
            " Microsoft\\Windows\\Customer Experience Improvement Program\\Consolidator",
            " Microsoft\\Windows\\Customer Experience Improvement Program\\KernelCeipTask",
            " Microsoft\\Windows\\Customer Experience Improvement Program\\Uploader",
            " Microsoft\\Windows\\Customer Experience Improvement Program\\UsbCeip",
            " Microsoft\\Windows\\DiskDiagnostic\\Microsoft-Windows-DiskDiagnosticDataCollector",
            " Microsoft\\Windows\\DiskFootprint\\Diagnostics ",
            " Microsoft\\Windows\\FileHistory\\File History (maintenance mode)",
            " Microsoft\\Windows\\License Manager\\TempSignedLicenseExchange",
            " Microsoft\\Windows\\Maintenance\\WinSAT",
            " Microsoft\\Windows\\NetTrace\\GatherNetworkInfo",
            " Microsoft\\Windows\\PI\\Sqm-Tasks",
            " Microsoft\\Windows\\Power Efficiency Diagnostics\\AnalyzeSystem",
            " Microsoft\\Windows\\Shell\\FamilySafetyMonitor",
            " Microsoft\\Windows\\Shell\\FamilySafetyRefresh",
            " Microsoft\\Windows\\Shell\\FamilySafetyUpload",
            " Microsoft\\Windows\\Time Synchronization\\ForceSynchronizeTime",
            " Microsoft\\Windows\\Time Synchronization\\SynchronizeTime",
            " Microsoft\\Windows\\Windows Error Reporting\\QueueReporting",
            " Microsoft\\Windows\\WindowsUpdate\\Automatic App Update",
            " NvTmMon_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}",
            " NvTmRep_{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}",
            " ",
            resources.GetString("opt_list.Items3"),
            "",
            "C:\\Temp",
            "%Temp%",
            "%AppData%\\Roaming\\discord\\Cache"});
            this.opt_list.Location = new System.Drawing.Point(0, 0);
            this.opt_list.Name = "opt_list";
            this.opt_list.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.opt_list.Size = new System.Drawing.Size(737, 299);
            this.opt_list.TabIndex = 0;
            // 
            // opt_desc_label
            // 
            this.opt_desc_label.AutoSize = true;
            this.opt_desc_label.BackColor = System.Drawing.Color.Transparent;
            this.opt_desc_label.Font = new System.Drawing.Font("Nirmala UI", 10F);
            this.opt_desc_label.ForeColor = System.Drawing.Color.LightGray;
            this.opt_desc_label.Location = new System.Drawing.Point(186, 323);
            this.opt_desc_label.Name = "opt_desc_label";
            this.opt_desc_label.Size = new System.Drawing.Size(332, 19);
            this.opt_desc_label.TabIndex = 829;
            this.opt_desc_label.Text = "The items listed above will change by clicking \"Apply\"";
            // 
            // console
            // 
            this.console.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(43)))));
            this.console.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.console.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.console.FormattingEnabled = true;
            this.console.IntegralHeight = false;
            this.console.Location = new System.Drawing.Point(0, 391);
            this.console.Name = "console";
            this.console.ScrollAlwaysVisible = true;
            this.console.Size = new System.Drawing.Size(909, 120);
            this.console.TabIndex = 1;
            this.console.TabStop = false;
            this.console.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.opt_console_DrawItem);
            // 
            // tools_button
            // 
            this.tools_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.tools_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tools_button.CausesValidation = false;
            this.tools_button.Enabled = false;
            this.tools_button.FlatAppearance.BorderSize = 0;
            this.tools_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tools_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.tools_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tools_button.Font = new System.Drawing.Font("Myanmar Text", 12F);
            this.tools_button.ForeColor = System.Drawing.Color.LightGray;
            this.tools_button.Location = new System.Drawing.Point(12, 151);
            this.tools_button.Name = "tools_button";
            this.tools_button.Size = new System.Drawing.Size(123, 29);
            this.tools_button.TabIndex = 827;
            this.tools_button.TabStop = false;
            this.tools_button.Text = "Tools";
            this.tools_button.UseVisualStyleBackColor = false;
            this.tools_button.Click += new System.EventHandler(this.tools_button_Click);
            this.tools_button.MouseLeave += new System.EventHandler(this.tools_button_MouseLeave);
            // 
            // version_label
            // 
            this.version_label.AutoSize = true;
            this.version_label.BackColor = System.Drawing.Color.Transparent;
            this.version_label.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.version_label.ForeColor = System.Drawing.Color.LightGray;
            this.version_label.Location = new System.Drawing.Point(48, 372);
            this.version_label.Name = "version_label";
            this.version_label.Size = new System.Drawing.Size(41, 17);
            this.version_label.TabIndex = 828;
            this.version_label.Text = "v2.0.3";
            // 
            // blocked_panel
            // 
            this.blocked_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.blocked_panel.Controls.Add(this.block_ListBox);
            this.blocked_panel.Controls.Add(this.block_apply_button);
            this.blocked_panel.Controls.Add(this.block_desc);
            this.blocked_panel.Location = new System.Drawing.Point(146, 29);
            this.blocked_panel.Name = "blocked_panel";
            this.blocked_panel.Size = new System.Drawing.Size(743, 364);
            this.blocked_panel.TabIndex = 831;
            // 
            // block_ListBox
            // 
            this.block_ListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.block_ListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.block_ListBox.ForeColor = System.Drawing.Color.LightGray;
            this.block_ListBox.FormattingEnabled = true;
            this.block_ListBox.Items.AddRange(new object[] {
            " This consolidates several reputable hosts files, and merges them into a unified hosts" +
                " file with duplicates removed.",
            "",
            " Contains:",
            " adware + malware + fakenews",
            " block",
            "",
            " https://raw.githubusercontent.com/StevenBlack/hosts/master/alternates/fakenews/hosts"});
            this.block_ListBox.Location = new System.Drawing.Point(0, 0);
            this.block_ListBox.Name = "block_ListBox";
            this.block_ListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.block_ListBox.Size = new System.Drawing.Size(763, 299);
            this.block_ListBox.TabIndex = 0;
            // 
            // block_apply_button
            // 
            this.block_apply_button.AllowDrop = true;
            this.block_apply_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.block_apply_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.block_apply_button.CausesValidation = false;
            this.block_apply_button.FlatAppearance.BorderSize = 0;
            this.block_apply_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(65)))));
            this.block_apply_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(95)))));
            this.block_apply_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.block_apply_button.Font = new System.Drawing.Font("Myanmar Text", 12F);
            this.block_apply_button.ForeColor = System.Drawing.Color.LightGray;
            this.block_apply_button.Location = new System.Drawing.Point(634, 318);
            this.block_apply_button.Name = "block_apply_button";
            this.block_apply_button.Size = new System.Drawing.Size(84, 29);
            this.block_apply_button.TabIndex = 832;
            this.block_apply_button.TabStop = false;
            this.block_apply_button.Text = "Apply";
            this.block_apply_button.UseVisualStyleBackColor = false;
            this.block_apply_button.Click += new System.EventHandler(this.block_apply_button_Click);
            this.block_apply_button.MouseLeave += new System.EventHandler(this.block_apply_button_MouseLeave);
            // 
            // block_desc
            // 
            this.block_desc.AutoSize = true;
            this.block_desc.BackColor = System.Drawing.Color.Transparent;
            this.block_desc.Font = new System.Drawing.Font("Nirmala UI", 10F);
            this.block_desc.ForeColor = System.Drawing.Color.LightGray;
            this.block_desc.Location = new System.Drawing.Point(186, 323);
            this.block_desc.Name = "block_desc";
            this.block_desc.Size = new System.Drawing.Size(329, 19);
            this.block_desc.TabIndex = 831;
            this.block_desc.Text = "You can generate a new hosts file by clicking \"Apply\"";
            // 
            // packages_panel
            // 
            this.packages_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.packages_panel.Controls.Add(this.check_all_packages);
            this.packages_panel.Controls.Add(this.packages_box);
            this.packages_panel.Controls.Add(this.packages_apply);
            this.packages_panel.Controls.Add(this.packages_label);
            this.packages_panel.Location = new System.Drawing.Point(146, 29);
            this.packages_panel.Name = "packages_panel";
            this.packages_panel.Size = new System.Drawing.Size(743, 364);
            this.packages_panel.TabIndex = 833;
            // 
            // check_all_packages
            // 
            this.check_all_packages.AutoSize = true;
            this.check_all_packages.Font = new System.Drawing.Font("Nirmala UI", 9.75F);
            this.check_all_packages.ForeColor = System.Drawing.Color.LightGray;
            this.check_all_packages.Location = new System.Drawing.Point(1, 298);
            this.check_all_packages.Name = "check_all_packages";
            this.check_all_packages.Size = new System.Drawing.Size(78, 21);
            this.check_all_packages.TabIndex = 834;
            this.check_all_packages.TabStop = false;
            this.check_all_packages.Text = "Check all";
            this.check_all_packages.UseVisualStyleBackColor = true;
            this.check_all_packages.CheckedChanged += new System.EventHandler(this.check_all_packages_CheckedChanged);
            // 
            // packages_box
            // 
            this.packages_box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.packages_box.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.packages_box.Font = new System.Drawing.Font("Nirmala UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.packages_box.ForeColor = System.Drawing.Color.LightGray;
            this.packages_box.FormattingEnabled = true;
            this.packages_box.Location = new System.Drawing.Point(0, -1);
            this.packages_box.Name = "packages_box";
            this.packages_box.Size = new System.Drawing.Size(737, 300);
            this.packages_box.TabIndex = 0;
            this.packages_box.TabStop = false;
            // 
            // packages_apply
            // 
            this.packages_apply.AllowDrop = true;
            this.packages_apply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.packages_apply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.packages_apply.CausesValidation = false;
            this.packages_apply.FlatAppearance.BorderSize = 0;
            this.packages_apply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(65)))));
            this.packages_apply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(95)))));
            this.packages_apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.packages_apply.Font = new System.Drawing.Font("Myanmar Text", 12F);
            this.packages_apply.ForeColor = System.Drawing.Color.LightGray;
            this.packages_apply.Location = new System.Drawing.Point(634, 318);
            this.packages_apply.Name = "packages_apply";
            this.packages_apply.Size = new System.Drawing.Size(84, 29);
            this.packages_apply.TabIndex = 832;
            this.packages_apply.TabStop = false;
            this.packages_apply.Text = "Apply";
            this.packages_apply.UseVisualStyleBackColor = false;
            this.packages_apply.Click += new System.EventHandler(this.packages_apply_Click);
            this.packages_apply.MouseLeave += new System.EventHandler(this.packages_apply_MouseLeave);
            // 
            // packages_label
            // 
            this.packages_label.AutoSize = true;
            this.packages_label.BackColor = System.Drawing.Color.Transparent;
            this.packages_label.Font = new System.Drawing.Font("Nirmala UI", 10F);
            this.packages_label.ForeColor = System.Drawing.Color.LightGray;
            this.packages_label.Location = new System.Drawing.Point(186, 323);
            this.packages_label.Name = "packages_label";
            this.packages_label.Size = new System.Drawing.Size(332, 19);
            this.packages_label.TabIndex = 831;
            this.packages_label.Text = "The items listed above will change by clicking \"Apply\"";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.ClientSize = new System.Drawing.Size(883, 511);
            this.Controls.Add(this.console);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.tools_button);
            this.Controls.Add(this.adblock_button);
            this.Controls.Add(this.optimization_button);
            this.Controls.Add(this.packages_button);
            this.Controls.Add(this.opt_panel);
            this.Controls.Add(this.packages_panel);
            this.Controls.Add(this.blocked_panel);
            this.Controls.Add(this.titlebar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.titlebar.ResumeLayout(false);
            this.titlebar.PerformLayout();
            this.opt_panel.ResumeLayout(false);
            this.opt_panel.PerformLayout();
            this.blocked_panel.ResumeLayout(false);
            this.blocked_panel.PerformLayout();
            this.packages_panel.ResumeLayout(false);
            this.packages_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel titlebar;
        private System.Windows.Forms.Button close_button;
        internal System.Windows.Forms.Button adblock_button;
        internal System.Windows.Forms.Button optimization_button;
        internal System.Windows.Forms.Button packages_button;
        private System.Windows.Forms.Panel opt_panel;
        internal System.Windows.Forms.Button tools_button;
        private System.Windows.Forms.Label creator;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label version_label;
        private System.Windows.Forms.ListBox opt_list;
        private System.Windows.Forms.ListBox console;
        private System.Windows.Forms.Label opt_desc_label;
        private System.Windows.Forms.Button opt_apply_button;
        private System.Windows.Forms.Panel blocked_panel;
        private System.Windows.Forms.ListBox block_ListBox;
        private System.Windows.Forms.Button block_apply_button;
        private System.Windows.Forms.Label block_desc;
        private System.Windows.Forms.Panel packages_panel;
        private System.Windows.Forms.Button packages_apply;
        private System.Windows.Forms.Label packages_label;
        private System.Windows.Forms.CheckedListBox packages_box;
        private System.Windows.Forms.CheckBox check_all_packages;
        private System.Windows.Forms.Label date;
    }
}
