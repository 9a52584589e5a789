namespace Media_Player
{
    partial class frmPlayer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlayer));
            this.sysTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.sysMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPlayPause = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlayNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlayPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNextFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPreviousFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUpdateFileAssociations = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.sysWorker = new System.ComponentModel.BackgroundWorker();
            this.sysTimer = new System.Windows.Forms.Timer(this.components);
            this.tbPlayer = new System.Windows.Forms.TrackBar();
            this.fbdRootFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.Player = new AxWMPLib.AxWindowsMediaPlayer();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnShuffle = new System.Windows.Forms.Button();
            this.btnPlayPause = new System.Windows.Forms.Button();
            this.tbVolume = new System.Windows.Forms.TrackBar();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNextFolder = new System.Windows.Forms.Button();
            this.cboxRate = new System.Windows.Forms.ComboBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.cboxFiles = new System.Windows.Forms.ComboBox();
            this.lblFiles = new System.Windows.Forms.Label();
            this.cboxFolders = new System.Windows.Forms.ComboBox();
            this.lblFolders = new System.Windows.Forms.Label();
            this.btnRemoveLibrary = new System.Windows.Forms.Button();
            this.cboxLibraries = new System.Windows.Forms.ComboBox();
            this.btnAddLibrary = new System.Windows.Forms.Button();
            this.lblLibraryManagement = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.chkFullScreen = new System.Windows.Forms.CheckBox();
            this.btnNextLibrary = new System.Windows.Forms.Button();
            this.btnPreviousLibrary = new System.Windows.Forms.Button();
            this.btnSearchFolder = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.btnOpenLibrary = new System.Windows.Forms.Button();
            this.lblOpenLFFL = new System.Windows.Forms.Label();
            this.btnPreviousFolder = new System.Windows.Forms.Button();
            this.chkAutoPlay = new System.Windows.Forms.CheckBox();
            this.chkShuffle = new System.Windows.Forms.CheckBox();
            this.chkLoop = new System.Windows.Forms.CheckBox();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.sysMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Player)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).BeginInit();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTray
            // 
            this.sysTray.ContextMenuStrip = this.sysMenu;
            this.sysTray.Icon = ((System.Drawing.Icon)(resources.GetObject("sysTray.Icon")));
            this.sysTray.Text = "Media Player - RalraRix";
            this.sysTray.Visible = true;
            this.sysTray.DoubleClick += new System.EventHandler(this.sysTray_DoubleClick);
            // 
            // sysMenu
            // 
            this.sysMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPlayPause,
            this.tsmiStop,
            this.tsmiPlayNext,
            this.tsmiPlayPrevious,
            this.tsmiNextFolder,
            this.tsmiPreviousFolder,
            this.tsmiUpdateFileAssociations,
            this.tsmiExit});
            this.sysMenu.Name = "sysMenu";
            this.sysMenu.Size = new System.Drawing.Size(203, 180);
            // 
            // tsmiPlayPause
            // 
            this.tsmiPlayPause.Name = "tsmiPlayPause";
            this.tsmiPlayPause.Size = new System.Drawing.Size(202, 22);
            this.tsmiPlayPause.Text = "Play / Pause";
            this.tsmiPlayPause.Click += new System.EventHandler(this.tsmiPlayPause_Click);
            // 
            // tsmiStop
            // 
            this.tsmiStop.Name = "tsmiStop";
            this.tsmiStop.Size = new System.Drawing.Size(202, 22);
            this.tsmiStop.Text = "Stop";
            this.tsmiStop.Click += new System.EventHandler(this.tsmiStop_Click);
            // 
            // tsmiPlayNext
            // 
            this.tsmiPlayNext.Name = "tsmiPlayNext";
            this.tsmiPlayNext.Size = new System.Drawing.Size(202, 22);
            this.tsmiPlayNext.Text = "Play Next";
            this.tsmiPlayNext.Click += new System.EventHandler(this.tsmiPlayNext_Click);
            // 
            // tsmiPlayPrevious
            // 
            this.tsmiPlayPrevious.Name = "tsmiPlayPrevious";
            this.tsmiPlayPrevious.Size = new System.Drawing.Size(202, 22);
            this.tsmiPlayPrevious.Text = "Play Previous";
            this.tsmiPlayPrevious.Click += new System.EventHandler(this.tsmiPlayPrevious_Click);
            // 
            // tsmiNextFolder
            // 
            this.tsmiNextFolder.Name = "tsmiNextFolder";
            this.tsmiNextFolder.Size = new System.Drawing.Size(202, 22);
            this.tsmiNextFolder.Text = "Next Folder";
            this.tsmiNextFolder.Click += new System.EventHandler(this.tsmiNextFolder_Click);
            // 
            // tsmiPreviousFolder
            // 
            this.tsmiPreviousFolder.Name = "tsmiPreviousFolder";
            this.tsmiPreviousFolder.Size = new System.Drawing.Size(202, 22);
            this.tsmiPreviousFolder.Text = "Previous Folder";
            this.tsmiPreviousFolder.Click += new System.EventHandler(this.tsmiPreviousFolder_Click);
            // 
            // tsmiUpdateFileAssociations
            // 
            this.tsmiUpdateFileAssociations.Name = "tsmiUpdateFileAssociations";
            this.tsmiUpdateFileAssociations.Size = new System.Drawing.Size(202, 22);
            this.tsmiUpdateFileAssociations.Text = "Update File Associations";
            this.tsmiUpdateFileAssociations.Click += new System.EventHandler(this.tsmiUpdateFileAssociations_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(202, 22);
            this.tsmiExit.Text = "Exit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // sysWorker
            // 
            this.sysWorker.WorkerSupportsCancellation = true;
            this.sysWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.sysWorker_DoWork);
            this.sysWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.sysWorker_RunWorkerCompleted);
            // 
            // sysTimer
            // 
            this.sysTimer.Tick += new System.EventHandler(this.sysTimer_Tick);
            // 
            // tbPlayer
            // 
            this.tbPlayer.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbPlayer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPlayer.LargeChange = 0;
            this.tbPlayer.Location = new System.Drawing.Point(286, 678);
            this.tbPlayer.Maximum = 1000;
            this.tbPlayer.MinimumSize = new System.Drawing.Size(0, 45);
            this.tbPlayer.Name = "tbPlayer";
            this.tbPlayer.Size = new System.Drawing.Size(978, 45);
            this.tbPlayer.SmallChange = 0;
            this.tbPlayer.TabIndex = 92;
            this.tbPlayer.TabStop = false;
            this.tbPlayer.Scroll += new System.EventHandler(this.tbPlayer_Scroll);
            this.tbPlayer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbPlayer_MouseDown);
            this.tbPlayer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tbPlayer_MouseMove);
            this.tbPlayer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbPlayer_MouseUp);
            // 
            // fbdRootFolder
            // 
            this.fbdRootFolder.Description = "Select the folder with your media.";
            // 
            // Player
            // 
            this.Player.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Player.Enabled = true;
            this.Player.Location = new System.Drawing.Point(286, 0);
            this.Player.Name = "Player";
            this.Player.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("Player.OcxState")));
            this.Player.Size = new System.Drawing.Size(978, 678);
            this.Player.TabIndex = 91;
            this.Player.TabStop = false;
            this.Player.ClickEvent += new AxWMPLib._WMPOCXEvents_ClickEventHandler(this.Player_ClickEvent);
            this.Player.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.Player_PlayStateChange);
            this.Player.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Player_PreviewKeyDown);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.White;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Location = new System.Drawing.Point(138, 540);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(123, 53);
            this.btnStop.TabIndex = 125;
            this.btnStop.Text = "Stop";
            this.btnStop.UseCompatibleTextRendering = true;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnShuffle
            // 
            this.btnShuffle.BackColor = System.Drawing.Color.White;
            this.btnShuffle.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnShuffle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnShuffle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnShuffle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShuffle.Location = new System.Drawing.Point(9, 407);
            this.btnShuffle.Name = "btnShuffle";
            this.btnShuffle.Size = new System.Drawing.Size(123, 53);
            this.btnShuffle.TabIndex = 129;
            this.btnShuffle.Text = "Shuffle / Sort";
            this.btnShuffle.UseCompatibleTextRendering = true;
            this.btnShuffle.UseVisualStyleBackColor = false;
            this.btnShuffle.Click += new System.EventHandler(this.btnShuffle_Click);
            // 
            // btnPlayPause
            // 
            this.btnPlayPause.BackColor = System.Drawing.Color.White;
            this.btnPlayPause.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnPlayPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPlayPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnPlayPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayPause.Location = new System.Drawing.Point(9, 540);
            this.btnPlayPause.Name = "btnPlayPause";
            this.btnPlayPause.Size = new System.Drawing.Size(123, 53);
            this.btnPlayPause.TabIndex = 124;
            this.btnPlayPause.Text = "Play / Pause";
            this.btnPlayPause.UseCompatibleTextRendering = true;
            this.btnPlayPause.UseVisualStyleBackColor = false;
            this.btnPlayPause.Click += new System.EventHandler(this.btnPlayPause_Click);
            // 
            // tbVolume
            // 
            this.tbVolume.AutoSize = false;
            this.tbVolume.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbVolume.LargeChange = 1;
            this.tbVolume.Location = new System.Drawing.Point(138, 509);
            this.tbVolume.Maximum = 100;
            this.tbVolume.Name = "tbVolume";
            this.tbVolume.Size = new System.Drawing.Size(123, 25);
            this.tbVolume.TabIndex = 130;
            this.tbVolume.TabStop = false;
            this.tbVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbVolume.Value = 100;
            this.tbVolume.Scroll += new System.EventHandler(this.tbVolume_Scroll);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(138, 348);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(123, 53);
            this.btnNext.TabIndex = 123;
            this.btnNext.Text = "Play Next";
            this.btnNext.UseCompatibleTextRendering = true;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.White;
            this.btnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Location = new System.Drawing.Point(9, 348);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(123, 53);
            this.btnPrevious.TabIndex = 122;
            this.btnPrevious.Text = "Play Previous";
            this.btnPrevious.UseCompatibleTextRendering = true;
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNextFolder
            // 
            this.btnNextFolder.BackColor = System.Drawing.Color.White;
            this.btnNextFolder.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnNextFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNextFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnNextFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextFolder.Location = new System.Drawing.Point(138, 233);
            this.btnNextFolder.Name = "btnNextFolder";
            this.btnNextFolder.Size = new System.Drawing.Size(123, 53);
            this.btnNextFolder.TabIndex = 132;
            this.btnNextFolder.Text = "Next Folder";
            this.btnNextFolder.UseCompatibleTextRendering = true;
            this.btnNextFolder.UseVisualStyleBackColor = false;
            this.btnNextFolder.Click += new System.EventHandler(this.btnNextFolder_Click);
            // 
            // cboxRate
            // 
            this.cboxRate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboxRate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboxRate.BackColor = System.Drawing.Color.White;
            this.cboxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxRate.FormattingEnabled = true;
            this.cboxRate.Items.AddRange(new object[] {
            "200%",
            "195%",
            "190%",
            "185%",
            "180%",
            "175%",
            "170%",
            "165%",
            "160%",
            "155%",
            "150%",
            "145%",
            "140%",
            "135%",
            "130%",
            "125%",
            "120%",
            "115%",
            "110%",
            "105%",
            "100%",
            "95%",
            "90%",
            "85%",
            "80%",
            "75%",
            "70%",
            "65%",
            "60%",
            "55%",
            "50%",
            "45%",
            "40%",
            "35%",
            "30%",
            "25%",
            "20%",
            "15%",
            "10%",
            "5%"});
            this.cboxRate.Location = new System.Drawing.Point(9, 509);
            this.cboxRate.MaxDropDownItems = 10;
            this.cboxRate.Name = "cboxRate";
            this.cboxRate.Size = new System.Drawing.Size(123, 25);
            this.cboxRate.TabIndex = 119;
            this.cboxRate.SelectedIndexChanged += new System.EventHandler(this.cboxRate_SelectedIndexChanged);
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new System.Drawing.Point(6, 485);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(101, 17);
            this.lblRate.TabIndex = 118;
            this.lblRate.Text = "Playback Rate";
            // 
            // cboxFiles
            // 
            this.cboxFiles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboxFiles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboxFiles.BackColor = System.Drawing.Color.White;
            this.cboxFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFiles.DropDownWidth = 100;
            this.cboxFiles.FormattingEnabled = true;
            this.cboxFiles.Location = new System.Drawing.Point(9, 317);
            this.cboxFiles.MaxDropDownItems = 10;
            this.cboxFiles.Name = "cboxFiles";
            this.cboxFiles.Size = new System.Drawing.Size(252, 25);
            this.cboxFiles.TabIndex = 117;
            this.cboxFiles.SelectedIndexChanged += new System.EventHandler(this.cboxFiles_SelectedIndexChanged);
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.Location = new System.Drawing.Point(6, 293);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(90, 17);
            this.lblFiles.TabIndex = 116;
            this.lblFiles.Text = "File Selection";
            // 
            // cboxFolders
            // 
            this.cboxFolders.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboxFolders.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboxFolders.BackColor = System.Drawing.Color.White;
            this.cboxFolders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFolders.DropDownWidth = 100;
            this.cboxFolders.FormattingEnabled = true;
            this.cboxFolders.Location = new System.Drawing.Point(9, 202);
            this.cboxFolders.MaxDropDownItems = 10;
            this.cboxFolders.Name = "cboxFolders";
            this.cboxFolders.Size = new System.Drawing.Size(252, 25);
            this.cboxFolders.TabIndex = 115;
            this.cboxFolders.SelectedIndexChanged += new System.EventHandler(this.cboxFolders_SelectedIndexChanged);
            // 
            // lblFolders
            // 
            this.lblFolders.AutoSize = true;
            this.lblFolders.Location = new System.Drawing.Point(6, 178);
            this.lblFolders.Name = "lblFolders";
            this.lblFolders.Size = new System.Drawing.Size(109, 17);
            this.lblFolders.TabIndex = 114;
            this.lblFolders.Text = "Folder Selection";
            // 
            // btnRemoveLibrary
            // 
            this.btnRemoveLibrary.BackColor = System.Drawing.Color.White;
            this.btnRemoveLibrary.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnRemoveLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnRemoveLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnRemoveLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveLibrary.Location = new System.Drawing.Point(138, 59);
            this.btnRemoveLibrary.Name = "btnRemoveLibrary";
            this.btnRemoveLibrary.Size = new System.Drawing.Size(123, 53);
            this.btnRemoveLibrary.TabIndex = 113;
            this.btnRemoveLibrary.Text = "Remove Library";
            this.btnRemoveLibrary.UseCompatibleTextRendering = true;
            this.btnRemoveLibrary.UseVisualStyleBackColor = false;
            this.btnRemoveLibrary.Click += new System.EventHandler(this.btnRemoveLibrary_Click);
            // 
            // cboxLibraries
            // 
            this.cboxLibraries.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboxLibraries.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboxLibraries.BackColor = System.Drawing.Color.White;
            this.cboxLibraries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxLibraries.DropDownWidth = 100;
            this.cboxLibraries.FormattingEnabled = true;
            this.cboxLibraries.Location = new System.Drawing.Point(9, 28);
            this.cboxLibraries.MaxDropDownItems = 10;
            this.cboxLibraries.Name = "cboxLibraries";
            this.cboxLibraries.Size = new System.Drawing.Size(252, 25);
            this.cboxLibraries.Sorted = true;
            this.cboxLibraries.TabIndex = 112;
            this.cboxLibraries.SelectedIndexChanged += new System.EventHandler(this.cboxLibraries_SelectedIndexChanged);
            // 
            // btnAddLibrary
            // 
            this.btnAddLibrary.BackColor = System.Drawing.Color.White;
            this.btnAddLibrary.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnAddLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAddLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnAddLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLibrary.Location = new System.Drawing.Point(9, 59);
            this.btnAddLibrary.Name = "btnAddLibrary";
            this.btnAddLibrary.Size = new System.Drawing.Size(123, 53);
            this.btnAddLibrary.TabIndex = 110;
            this.btnAddLibrary.Text = "Add Library";
            this.btnAddLibrary.UseCompatibleTextRendering = true;
            this.btnAddLibrary.UseVisualStyleBackColor = false;
            this.btnAddLibrary.Click += new System.EventHandler(this.btnAddLibrary_Click);
            // 
            // lblLibraryManagement
            // 
            this.lblLibraryManagement.AutoSize = true;
            this.lblLibraryManagement.Location = new System.Drawing.Point(6, 4);
            this.lblLibraryManagement.Name = "lblLibraryManagement";
            this.lblLibraryManagement.Size = new System.Drawing.Size(141, 17);
            this.lblLibraryManagement.TabIndex = 111;
            this.lblLibraryManagement.Text = "Library Management";
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Location = new System.Drawing.Point(135, 485);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(58, 17);
            this.lblVolume.TabIndex = 120;
            this.lblVolume.Text = "Volume";
            // 
            // chkFullScreen
            // 
            this.chkFullScreen.AutoSize = true;
            this.chkFullScreen.Checked = global::Media_Player.Properties.Settings.Default.chkFullScreen;
            this.chkFullScreen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Media_Player.Properties.Settings.Default, "chkFullScreen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkFullScreen.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.chkFullScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.chkFullScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.chkFullScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkFullScreen.Location = new System.Drawing.Point(138, 465);
            this.chkFullScreen.Name = "chkFullScreen";
            this.chkFullScreen.Size = new System.Drawing.Size(90, 21);
            this.chkFullScreen.TabIndex = 143;
            this.chkFullScreen.Text = "Full Screen";
            this.chkFullScreen.UseVisualStyleBackColor = true;
            // 
            // btnNextLibrary
            // 
            this.btnNextLibrary.BackColor = System.Drawing.Color.White;
            this.btnNextLibrary.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnNextLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNextLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnNextLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextLibrary.Location = new System.Drawing.Point(138, 118);
            this.btnNextLibrary.Name = "btnNextLibrary";
            this.btnNextLibrary.Size = new System.Drawing.Size(123, 53);
            this.btnNextLibrary.TabIndex = 134;
            this.btnNextLibrary.Text = "Next Library";
            this.btnNextLibrary.UseCompatibleTextRendering = true;
            this.btnNextLibrary.UseVisualStyleBackColor = false;
            this.btnNextLibrary.Click += new System.EventHandler(this.btnNextLibrary_Click);
            // 
            // btnPreviousLibrary
            // 
            this.btnPreviousLibrary.BackColor = System.Drawing.Color.White;
            this.btnPreviousLibrary.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnPreviousLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPreviousLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnPreviousLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousLibrary.Location = new System.Drawing.Point(9, 118);
            this.btnPreviousLibrary.Name = "btnPreviousLibrary";
            this.btnPreviousLibrary.Size = new System.Drawing.Size(123, 53);
            this.btnPreviousLibrary.TabIndex = 133;
            this.btnPreviousLibrary.Text = "Previous Library";
            this.btnPreviousLibrary.UseCompatibleTextRendering = true;
            this.btnPreviousLibrary.UseVisualStyleBackColor = false;
            this.btnPreviousLibrary.Click += new System.EventHandler(this.btnPreviousLibrary_Click);
            // 
            // btnSearchFolder
            // 
            this.btnSearchFolder.BackColor = System.Drawing.Color.White;
            this.btnSearchFolder.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSearchFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSearchFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnSearchFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchFolder.Location = new System.Drawing.Point(138, 175);
            this.btnSearchFolder.Name = "btnSearchFolder";
            this.btnSearchFolder.Size = new System.Drawing.Size(123, 23);
            this.btnSearchFolder.TabIndex = 142;
            this.btnSearchFolder.Text = "Search";
            this.btnSearchFolder.UseCompatibleTextRendering = true;
            this.btnSearchFolder.UseVisualStyleBackColor = false;
            this.btnSearchFolder.Click += new System.EventHandler(this.btnSearchFolder_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(138, 290);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(123, 23);
            this.btnSearch.TabIndex = 141;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseCompatibleTextRendering = true;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(6, 679);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(93, 17);
            this.lblProgress.TabIndex = 140;
            this.lblProgress.Text = "Current Time:";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(6, 700);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(68, 17);
            this.lblDuration.TabIndex = 139;
            this.lblDuration.Text = "Duration:";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.BackColor = System.Drawing.Color.White;
            this.btnOpenFile.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnOpenFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnOpenFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFile.Location = new System.Drawing.Point(181, 624);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(80, 53);
            this.btnOpenFile.TabIndex = 138;
            this.btnOpenFile.Text = "File";
            this.btnOpenFile.UseCompatibleTextRendering = true;
            this.btnOpenFile.UseVisualStyleBackColor = false;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.White;
            this.btnOpenFolder.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnOpenFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnOpenFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnOpenFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFolder.Location = new System.Drawing.Point(95, 624);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(80, 53);
            this.btnOpenFolder.TabIndex = 137;
            this.btnOpenFolder.Text = "Folder";
            this.btnOpenFolder.UseCompatibleTextRendering = true;
            this.btnOpenFolder.UseVisualStyleBackColor = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnOpenLibrary
            // 
            this.btnOpenLibrary.BackColor = System.Drawing.Color.White;
            this.btnOpenLibrary.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnOpenLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnOpenLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnOpenLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenLibrary.Location = new System.Drawing.Point(9, 624);
            this.btnOpenLibrary.Name = "btnOpenLibrary";
            this.btnOpenLibrary.Size = new System.Drawing.Size(80, 53);
            this.btnOpenLibrary.TabIndex = 136;
            this.btnOpenLibrary.Text = "Library";
            this.btnOpenLibrary.UseCompatibleTextRendering = true;
            this.btnOpenLibrary.UseVisualStyleBackColor = false;
            this.btnOpenLibrary.Click += new System.EventHandler(this.btnOpenLibrary_Click);
            // 
            // lblOpenLFFL
            // 
            this.lblOpenLFFL.AutoSize = true;
            this.lblOpenLFFL.Location = new System.Drawing.Point(6, 600);
            this.lblOpenLFFL.Name = "lblOpenLFFL";
            this.lblOpenLFFL.Size = new System.Drawing.Size(237, 17);
            this.lblOpenLFFL.TabIndex = 135;
            this.lblOpenLFFL.Text = "Open Library / Folder / File Location";
            // 
            // btnPreviousFolder
            // 
            this.btnPreviousFolder.BackColor = System.Drawing.Color.White;
            this.btnPreviousFolder.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnPreviousFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPreviousFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnPreviousFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousFolder.Location = new System.Drawing.Point(9, 233);
            this.btnPreviousFolder.Name = "btnPreviousFolder";
            this.btnPreviousFolder.Size = new System.Drawing.Size(123, 53);
            this.btnPreviousFolder.TabIndex = 131;
            this.btnPreviousFolder.Text = "Previous Folder";
            this.btnPreviousFolder.UseCompatibleTextRendering = true;
            this.btnPreviousFolder.UseVisualStyleBackColor = false;
            this.btnPreviousFolder.Click += new System.EventHandler(this.btnPreviousFolder_Click);
            // 
            // chkAutoPlay
            // 
            this.chkAutoPlay.AutoSize = true;
            this.chkAutoPlay.Checked = global::Media_Player.Properties.Settings.Default.chkAutoPlay;
            this.chkAutoPlay.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Media_Player.Properties.Settings.Default, "chkAutoPlay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkAutoPlay.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.chkAutoPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.chkAutoPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.chkAutoPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAutoPlay.Location = new System.Drawing.Point(138, 444);
            this.chkAutoPlay.Name = "chkAutoPlay";
            this.chkAutoPlay.Size = new System.Drawing.Size(118, 21);
            this.chkAutoPlay.TabIndex = 128;
            this.chkAutoPlay.Text = "Auto Play Next";
            this.chkAutoPlay.UseVisualStyleBackColor = true;
            this.chkAutoPlay.CheckedChanged += new System.EventHandler(this.chkAutoPlay_CheckedChanged);
            // 
            // chkShuffle
            // 
            this.chkShuffle.AutoSize = true;
            this.chkShuffle.Checked = global::Media_Player.Properties.Settings.Default.chkShuffle;
            this.chkShuffle.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Media_Player.Properties.Settings.Default, "chkShuffle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkShuffle.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.chkShuffle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.chkShuffle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.chkShuffle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShuffle.Location = new System.Drawing.Point(138, 402);
            this.chkShuffle.Name = "chkShuffle";
            this.chkShuffle.Size = new System.Drawing.Size(65, 21);
            this.chkShuffle.TabIndex = 126;
            this.chkShuffle.Text = "Shuffle";
            this.chkShuffle.UseVisualStyleBackColor = true;
            this.chkShuffle.CheckedChanged += new System.EventHandler(this.chkShuffle_CheckedChanged);
            // 
            // chkLoop
            // 
            this.chkLoop.AutoSize = true;
            this.chkLoop.Checked = global::Media_Player.Properties.Settings.Default.chkLoop;
            this.chkLoop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Media_Player.Properties.Settings.Default, "chkLoop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLoop.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.chkLoop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.chkLoop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.chkLoop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLoop.Location = new System.Drawing.Point(138, 423);
            this.chkLoop.Name = "chkLoop";
            this.chkLoop.Size = new System.Drawing.Size(57, 21);
            this.chkLoop.TabIndex = 127;
            this.chkLoop.Text = "Loop";
            this.chkLoop.UseVisualStyleBackColor = true;
            this.chkLoop.CheckedChanged += new System.EventHandler(this.chkLoop_CheckedChanged);
            // 
            // pnlControls
            // 
            this.pnlControls.AutoScroll = true;
            this.pnlControls.AutoSize = true;
            this.pnlControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlControls.BackColor = System.Drawing.Color.White;
            this.pnlControls.Controls.Add(this.lblVolume);
            this.pnlControls.Controls.Add(this.chkFullScreen);
            this.pnlControls.Controls.Add(this.lblLibraryManagement);
            this.pnlControls.Controls.Add(this.btnNextLibrary);
            this.pnlControls.Controls.Add(this.btnPreviousLibrary);
            this.pnlControls.Controls.Add(this.btnSearchFolder);
            this.pnlControls.Controls.Add(this.btnAddLibrary);
            this.pnlControls.Controls.Add(this.btnSearch);
            this.pnlControls.Controls.Add(this.cboxLibraries);
            this.pnlControls.Controls.Add(this.lblProgress);
            this.pnlControls.Controls.Add(this.btnRemoveLibrary);
            this.pnlControls.Controls.Add(this.lblDuration);
            this.pnlControls.Controls.Add(this.lblFolders);
            this.pnlControls.Controls.Add(this.btnOpenFile);
            this.pnlControls.Controls.Add(this.cboxFolders);
            this.pnlControls.Controls.Add(this.btnOpenFolder);
            this.pnlControls.Controls.Add(this.lblFiles);
            this.pnlControls.Controls.Add(this.btnOpenLibrary);
            this.pnlControls.Controls.Add(this.cboxFiles);
            this.pnlControls.Controls.Add(this.lblOpenLFFL);
            this.pnlControls.Controls.Add(this.lblRate);
            this.pnlControls.Controls.Add(this.cboxRate);
            this.pnlControls.Controls.Add(this.btnNextFolder);
            this.pnlControls.Controls.Add(this.btnPrevious);
            this.pnlControls.Controls.Add(this.btnPreviousFolder);
            this.pnlControls.Controls.Add(this.btnNext);
            this.pnlControls.Controls.Add(this.tbVolume);
            this.pnlControls.Controls.Add(this.btnPlayPause);
            this.pnlControls.Controls.Add(this.btnShuffle);
            this.pnlControls.Controls.Add(this.btnStop);
            this.pnlControls.Controls.Add(this.chkAutoPlay);
            this.pnlControls.Controls.Add(this.chkShuffle);
            this.pnlControls.Controls.Add(this.chkLoop);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlControls.Location = new System.Drawing.Point(0, 0);
            this.pnlControls.MinimumSize = new System.Drawing.Size(286, 0);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(286, 723);
            this.pnlControls.TabIndex = 143;
            // 
            // frmPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1264, 723);
            this.Controls.Add(this.Player);
            this.Controls.Add(this.tbPlayer);
            this.Controls.Add(this.pnlControls);
            this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(100, 100);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmPlayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Player - LG Projects";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPlayer_FormClosing);
            this.Load += new System.EventHandler(this.frmPlayer_Load);
            this.sysMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Player)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.NotifyIcon sysTray;
        private System.Windows.Forms.ContextMenuStrip sysMenu;
        public System.ComponentModel.BackgroundWorker sysWorker;
        private System.Windows.Forms.Timer sysTimer;
        internal System.Windows.Forms.TrackBar tbPlayer;
        private System.Windows.Forms.FolderBrowserDialog fbdRootFolder;
        private AxWMPLib.AxWindowsMediaPlayer Player;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnShuffle;
        private System.Windows.Forms.Button btnPlayPause;
        internal System.Windows.Forms.TrackBar tbVolume;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNextFolder;
        private System.Windows.Forms.ComboBox cboxRate;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.ComboBox cboxFiles;
        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.ComboBox cboxFolders;
        private System.Windows.Forms.Label lblFolders;
        private System.Windows.Forms.Button btnRemoveLibrary;
        private System.Windows.Forms.ComboBox cboxLibraries;
        private System.Windows.Forms.Button btnAddLibrary;
        private System.Windows.Forms.Label lblLibraryManagement;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.CheckBox chkFullScreen;
        private System.Windows.Forms.Button btnNextLibrary;
        private System.Windows.Forms.Button btnPreviousLibrary;
        private System.Windows.Forms.Button btnSearchFolder;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.Button btnOpenLibrary;
        private System.Windows.Forms.Label lblOpenLFFL;
        private System.Windows.Forms.Button btnPreviousFolder;
        private System.Windows.Forms.CheckBox chkAutoPlay;
        private System.Windows.Forms.CheckBox chkShuffle;
        private System.Windows.Forms.CheckBox chkLoop;
        private System.Windows.Forms.ToolStripMenuItem tsmiStop;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdateFileAssociations;
        private System.Windows.Forms.ToolStripMenuItem tsmiPreviousFolder;
        private System.Windows.Forms.ToolStripMenuItem tsmiNextFolder;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlayPrevious;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlayNext;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlayPause;
        private System.Windows.Forms.Panel pnlControls;
    }
}
