using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Timer = System.Windows.Forms.Timer;

namespace ArmaAddonSynchroniser
{
    public partial class MainForm : Form
    {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.txtDirectory = new System.Windows.Forms.TextBox();
            this.grpMd5Calc = new System.Windows.Forms.GroupBox();
            this.splitUpload = new System.Windows.Forms.SplitContainer();
            this.btnFullRepositryGenerator = new System.Windows.Forms.Button();
            this.lblCheckModInfo2 = new System.Windows.Forms.Label();
            this.btnZipFiles = new System.Windows.Forms.Button();
            this.btnCheckUploadFiles = new System.Windows.Forms.Button();
            this.btnBrowse2 = new System.Windows.Forms.Button();
            this.btnMd5Zip = new System.Windows.Forms.Button();
            this.lblLocalAddonFolder2 = new System.Windows.Forms.Label();
            this.dgvFilesForUpload = new System.Windows.Forms.DataGridView();
            this.Upload = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UplFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UplStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpSynchronizer = new System.Windows.Forms.GroupBox();
            this.SplitSync = new System.Windows.Forms.SplitContainer();
            this.grpCacheManager = new System.Windows.Forms.GroupBox();
            this.btnSyncDelete = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.lblCheckModInfo = new System.Windows.Forms.Label();
            this.lblPercentageComplete = new System.Windows.Forms.Label();
            this.lblCurrentFile = new System.Windows.Forms.Label();
            this.prgDownloadCurrentFile = new System.Windows.Forms.ProgressBar();
            this.btnDownloadCheckedFiles = new System.Windows.Forms.Button();
            this.lblAddonsURL = new System.Windows.Forms.Label();
            this.txtAddonURL = new System.Windows.Forms.TextBox();
            this.btnCheckFiles = new System.Windows.Forms.Button();
            this.lblLocalAddonFolder1 = new System.Windows.Forms.Label();
            this.txtLocalFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse1 = new System.Windows.Forms.Button();
            this.dgvFilesForDownload = new System.Windows.Forms.DataGridView();
            this.Download = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainTab = new System.Windows.Forms.TabControl();
            this.tabServers = new System.Windows.Forms.TabPage();
            this.grpServers = new System.Windows.Forms.GroupBox();
            this.splitServers = new System.Windows.Forms.SplitContainer();
            this.grpCurrentServer = new System.Windows.Forms.GroupBox();
            this.btnRemoveServer = new System.Windows.Forms.Button();
            this.btnSaveServer = new System.Windows.Forms.Button();
            this.grpImportExport = new System.Windows.Forms.GroupBox();
            this.btnLoadServerList = new System.Windows.Forms.Button();
            this.btnExportServerList = new System.Windows.Forms.Button();
            this.tabMainServerDetails = new System.Windows.Forms.TabControl();
            this.tabAddonServerSettings = new System.Windows.Forms.TabPage();
            this.btnVisitWebsite = new System.Windows.Forms.Button();
            this.grpWebServerAuthentication = new System.Windows.Forms.GroupBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtAddonPassWord = new System.Windows.Forms.TextBox();
            this.txtAddonUserName = new System.Windows.Forms.TextBox();
            this.lblAddonPassword = new System.Windows.Forms.Label();
            this.txtServerURL = new System.Windows.Forms.TextBox();
            this.lblAddonServerURL = new System.Windows.Forms.Label();
            this.txtModPwd = new System.Windows.Forms.TextBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblServName = new System.Windows.Forms.Label();
            this.lblModPassword = new System.Windows.Forms.Label();
            this.tabGameServerSettings = new System.Windows.Forms.TabPage();
            this.lblGameServerIP = new System.Windows.Forms.Label();
            this.txtGameServerIP = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtGameServerPort = new System.Windows.Forms.TextBox();
            this.lblGamePassWord = new System.Windows.Forms.Label();
            this.txtGamePwd = new System.Windows.Forms.TextBox();
            this.tabTeamSpeakServerSettings = new System.Windows.Forms.TabPage();
            this.txtTSChannelPwd = new System.Windows.Forms.TextBox();
            this.txtTSChannel = new System.Windows.Forms.TextBox();
            this.lblTSChannelPwd = new System.Windows.Forms.Label();
            this.lblTSChannel = new System.Windows.Forms.Label();
            this.lblTSServer = new System.Windows.Forms.Label();
            this.txtTSPwd = new System.Windows.Forms.TextBox();
            this.lblTSPwd = new System.Windows.Forms.Label();
            this.chkTSAnonimous = new System.Windows.Forms.CheckBox();
            this.txtTSIP = new System.Windows.Forms.TextBox();
            this.lblTSLogin = new System.Windows.Forms.Label();
            this.txtTSPort = new System.Windows.Forms.TextBox();
            this.txtTSLogin = new System.Windows.Forms.TextBox();
            this.lblTsPort = new System.Windows.Forms.Label();
            this.txtTSNick = new System.Windows.Forms.TextBox();
            this.lblTSNick = new System.Windows.Forms.Label();
            this.btnDownloadAllMods = new System.Windows.Forms.Button();
            this.dgvAddonFolders = new System.Windows.Forms.DataGridView();
            this.FolderDownload = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.URL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FolderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabSynchronize = new System.Windows.Forms.TabPage();
            this.tabLaunch = new System.Windows.Forms.TabPage();
            this.grpLaunch = new System.Windows.Forms.GroupBox();
            this.grpLaunchParameters = new System.Windows.Forms.GroupBox();
            this.chkLTS = new System.Windows.Forms.CheckBox();
            this.chkLTSOverlay = new System.Windows.Forms.CheckBox();
            this.chkLAuto = new System.Windows.Forms.CheckBox();
            this.chkLAutoIfRoom = new System.Windows.Forms.CheckBox();
            this.chkLTIR = new System.Windows.Forms.CheckBox();
            this.chkLConnectLocal = new System.Windows.Forms.CheckBox();
            this.txtLaunchExtraParam = new System.Windows.Forms.TextBox();
            this.btnLaunchArma = new System.Windows.Forms.Button();
            this.chkLExtraParameter = new System.Windows.Forms.CheckBox();
            this.txtLaunchMaxMem = new System.Windows.Forms.TextBox();
            this.chkLWithPwd = new System.Windows.Forms.CheckBox();
            this.chkLMaxMem = new System.Windows.Forms.CheckBox();
            this.chkLWorld = new System.Windows.Forms.CheckBox();
            this.chkLNoSplash = new System.Windows.Forms.CheckBox();
            this.txtModSequence = new System.Windows.Forms.TextBox();
            this.btnMonitorServer = new System.Windows.Forms.Button();
            this.dgvGameSpyPlayers = new System.Windows.Forms.DataGridView();
            this.Player = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kills = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Deaths = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtGameSpyServerInfo = new System.Windows.Forms.TextBox();
            this.btnQueryGameServer = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblSelectMods = new System.Windows.Forms.Label();
            this.chlLaunchArma = new System.Windows.Forms.CheckedListBox();
            this.tabUpload = new System.Windows.Forms.TabPage();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.grpCacheSettings = new System.Windows.Forms.GroupBox();
            this.btnOpenCacheQuery = new System.Windows.Forms.Button();
            this.chkUseQuickAutoRefreshCache = new System.Windows.Forms.CheckBox();
            this.btnOpenCacheGenerator = new System.Windows.Forms.Button();
            this.lblRefreshCacheAfterDays = new System.Windows.Forms.Label();
            this.numCacheKeepDays = new System.Windows.Forms.NumericUpDown();
            this.chkUseCacheAutoRefresh = new System.Windows.Forms.CheckBox();
            this.chkUseCache = new System.Windows.Forms.CheckBox();
            this.grpVarious = new System.Windows.Forms.GroupBox();
            this.btnDeleteServersDat = new System.Windows.Forms.Button();
            this.chkTryLocalCopy = new System.Windows.Forms.CheckBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.chkAutoDownload = new System.Windows.Forms.CheckBox();
            this.chkEnableOpenServerHlp = new System.Windows.Forms.CheckBox();
            this.grpAdvancedSettings = new System.Windows.Forms.GroupBox();
            this.lblCompressionAlgorithm = new System.Windows.Forms.Label();
            this.cmbCompression = new System.Windows.Forms.ComboBox();
            this.chkEnableUpload = new System.Windows.Forms.CheckBox();
            this.grpGameDirDefrag = new System.Windows.Forms.GroupBox();
            this.btnDefragGameDir = new System.Windows.Forms.Button();
            this.btnInstallContig = new System.Windows.Forms.Button();
            this.grpModsExtraInfo = new System.Windows.Forms.GroupBox();
            this.txtAddonsExtraInfoURL = new System.Windows.Forms.TextBox();
            this.lblModInfoSearchPath = new System.Windows.Forms.Label();
            this.btnUseArmaInfoModInfo = new System.Windows.Forms.Button();
            this.btnUseArmaHolicModInfo = new System.Windows.Forms.Button();
            this.grpExternalApplicationPaths = new System.Windows.Forms.GroupBox();
            this.btnBrowseArmaDir = new System.Windows.Forms.Button();
            this.txtArmaEXEPath = new System.Windows.Forms.TextBox();
            this.lblArmaDir = new System.Windows.Forms.Label();
            this.txtArmaDir = new System.Windows.Forms.TextBox();
            this.btnDetectArmaExePath = new System.Windows.Forms.Button();
            this.lblTSPath = new System.Windows.Forms.Label();
            this.btnBrowseTIRPath = new System.Windows.Forms.Button();
            this.txtTeamSpeakPath = new System.Windows.Forms.TextBox();
            this.btnBrowseTSOverlayPath = new System.Windows.Forms.Button();
            this.btnDetectArmaDir = new System.Windows.Forms.Button();
            this.btnBrowseTSPath = new System.Windows.Forms.Button();
            this.btnDetectTSPath = new System.Windows.Forms.Button();
            this.lblTSOverlayPath = new System.Windows.Forms.Label();
            this.txtTSOverlayPath = new System.Windows.Forms.TextBox();
            this.btnDetectTSOverlayPath = new System.Windows.Forms.Button();
            this.lblTIRPath = new System.Windows.Forms.Label();
            this.btnBrowseArmaExe = new System.Windows.Forms.Button();
            this.txtTIRPath = new System.Windows.Forms.TextBox();
            this.btnDetectTirPath = new System.Windows.Forms.Button();
            this.lblArmaExeLocation = new System.Windows.Forms.Label();
            this.grpPassWordGenerator = new System.Windows.Forms.GroupBox();
            this.lblPutPwdInModfolders = new System.Windows.Forms.Label();
            this.txtOutputModPWD = new System.Windows.Forms.TextBox();
            this.txtGenModPWD = new System.Windows.Forms.TextBox();
            this.lblPWD = new System.Windows.Forms.Label();
            this.tabBrowser = new System.Windows.Forms.TabPage();
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsTrayIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TrayIconRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.TrayIconClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.MenuItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemApplicationFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbServers = new System.Windows.Forms.ToolStripComboBox();
            this.btnAddServer = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnInstallDSCreateKey = new System.Windows.Forms.Button();
            this.btnInstallDSSignFile = new System.Windows.Forms.Button();
            this.btnInstallDSCheckSignatures = new System.Windows.Forms.Button();
            this.grpMd5Calc.SuspendLayout();
            this.splitUpload.Panel1.SuspendLayout();
            this.splitUpload.Panel2.SuspendLayout();
            this.splitUpload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilesForUpload)).BeginInit();
            this.grpSynchronizer.SuspendLayout();
            this.SplitSync.Panel1.SuspendLayout();
            this.SplitSync.Panel2.SuspendLayout();
            this.SplitSync.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilesForDownload)).BeginInit();
            this.MainTab.SuspendLayout();
            this.tabServers.SuspendLayout();
            this.grpServers.SuspendLayout();
            this.splitServers.Panel1.SuspendLayout();
            this.splitServers.Panel2.SuspendLayout();
            this.splitServers.SuspendLayout();
            this.grpCurrentServer.SuspendLayout();
            this.grpImportExport.SuspendLayout();
            this.tabMainServerDetails.SuspendLayout();
            this.tabAddonServerSettings.SuspendLayout();
            this.grpWebServerAuthentication.SuspendLayout();
            this.tabGameServerSettings.SuspendLayout();
            this.tabTeamSpeakServerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddonFolders)).BeginInit();
            this.tabSynchronize.SuspendLayout();
            this.tabLaunch.SuspendLayout();
            this.grpLaunch.SuspendLayout();
            this.grpLaunchParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGameSpyPlayers)).BeginInit();
            this.tabUpload.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.grpCacheSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCacheKeepDays)).BeginInit();
            this.grpVarious.SuspendLayout();
            this.grpAdvancedSettings.SuspendLayout();
            this.grpGameDirDefrag.SuspendLayout();
            this.grpModsExtraInfo.SuspendLayout();
            this.grpExternalApplicationPaths.SuspendLayout();
            this.grpPassWordGenerator.SuspendLayout();
            this.cmsTrayIcon.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDirectory
            // 
            this.txtDirectory.Location = new System.Drawing.Point(137, 3);
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.Size = new System.Drawing.Size(330, 20);
            this.txtDirectory.TabIndex = 0;
            this.txtDirectory.TextChanged += new System.EventHandler(this.txtDirectory_TextChanged);
            // 
            // grpMd5Calc
            // 
            this.grpMd5Calc.Controls.Add(this.splitUpload);
            this.grpMd5Calc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMd5Calc.Location = new System.Drawing.Point(3, 3);
            this.grpMd5Calc.Name = "grpMd5Calc";
            this.grpMd5Calc.Size = new System.Drawing.Size(832, 633);
            this.grpMd5Calc.TabIndex = 3;
            this.grpMd5Calc.TabStop = false;
            // 
            // splitUpload
            // 
            this.splitUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitUpload.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitUpload.IsSplitterFixed = true;
            this.splitUpload.Location = new System.Drawing.Point(3, 16);
            this.splitUpload.Name = "splitUpload";
            this.splitUpload.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitUpload.Panel1
            // 
            this.splitUpload.Panel1.Controls.Add(this.btnFullRepositryGenerator);
            this.splitUpload.Panel1.Controls.Add(this.lblCheckModInfo2);
            this.splitUpload.Panel1.Controls.Add(this.btnZipFiles);
            this.splitUpload.Panel1.Controls.Add(this.btnCheckUploadFiles);
            this.splitUpload.Panel1.Controls.Add(this.btnBrowse2);
            this.splitUpload.Panel1.Controls.Add(this.txtDirectory);
            this.splitUpload.Panel1.Controls.Add(this.btnMd5Zip);
            this.splitUpload.Panel1.Controls.Add(this.lblLocalAddonFolder2);
            // 
            // splitUpload.Panel2
            // 
            this.splitUpload.Panel2.Controls.Add(this.dgvFilesForUpload);
            this.splitUpload.Size = new System.Drawing.Size(826, 614);
            this.splitUpload.SplitterDistance = 151;
            this.splitUpload.TabIndex = 17;
            // 
            // btnFullRepositryGenerator
            // 
            this.btnFullRepositryGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFullRepositryGenerator.Location = new System.Drawing.Point(598, 60);
            this.btnFullRepositryGenerator.Name = "btnFullRepositryGenerator";
            this.btnFullRepositryGenerator.Size = new System.Drawing.Size(225, 42);
            this.btnFullRepositryGenerator.TabIndex = 27;
            this.btnFullRepositryGenerator.Text = "btnFullRepositryGenerator";
            this.btnFullRepositryGenerator.UseVisualStyleBackColor = true;
            this.btnFullRepositryGenerator.Click += new System.EventHandler(this.btnFullRepositryGenerator_Click);
            // 
            // lblCheckModInfo2
            // 
            this.lblCheckModInfo2.AutoSize = true;
            this.lblCheckModInfo2.Location = new System.Drawing.Point(5, 126);
            this.lblCheckModInfo2.Name = "lblCheckModInfo2";
            this.lblCheckModInfo2.Size = new System.Drawing.Size(93, 13);
            this.lblCheckModInfo2.TabIndex = 25;
            this.lblCheckModInfo2.Text = "lblCheckModInfo2";
            // 
            // btnZipFiles
            // 
            this.btnZipFiles.Location = new System.Drawing.Point(242, 79);
            this.btnZipFiles.Name = "btnZipFiles";
            this.btnZipFiles.Size = new System.Drawing.Size(225, 23);
            this.btnZipFiles.TabIndex = 4;
            this.btnZipFiles.Text = "btnZipFiles";
            this.btnZipFiles.UseVisualStyleBackColor = true;
            this.btnZipFiles.Click += new System.EventHandler(this.btnZipFiles_Click);
            // 
            // btnCheckUploadFiles
            // 
            this.btnCheckUploadFiles.Location = new System.Drawing.Point(8, 79);
            this.btnCheckUploadFiles.Name = "btnCheckUploadFiles";
            this.btnCheckUploadFiles.Size = new System.Drawing.Size(225, 23);
            this.btnCheckUploadFiles.TabIndex = 3;
            this.btnCheckUploadFiles.Text = "btnCheckUploadFiles";
            this.btnCheckUploadFiles.UseVisualStyleBackColor = true;
            this.btnCheckUploadFiles.Click += new System.EventHandler(this.btnCheckUploadFiles_Click);
            // 
            // btnBrowse2
            // 
            this.btnBrowse2.Location = new System.Drawing.Point(473, 3);
            this.btnBrowse2.Name = "btnBrowse2";
            this.btnBrowse2.Size = new System.Drawing.Size(225, 23);
            this.btnBrowse2.TabIndex = 1;
            this.btnBrowse2.Text = "btnBrowse2";
            this.btnBrowse2.UseVisualStyleBackColor = true;
            this.btnBrowse2.Click += new System.EventHandler(this.btnBrowse2_Click);
            // 
            // btnMd5Zip
            // 
            this.btnMd5Zip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMd5Zip.Location = new System.Drawing.Point(6, 31);
            this.btnMd5Zip.Name = "btnMd5Zip";
            this.btnMd5Zip.Size = new System.Drawing.Size(227, 42);
            this.btnMd5Zip.TabIndex = 2;
            this.btnMd5Zip.Text = "btnMd5Zip";
            this.btnMd5Zip.UseVisualStyleBackColor = true;
            this.btnMd5Zip.Click += new System.EventHandler(this.btnZip_Click);
            // 
            // lblLocalAddonFolder2
            // 
            this.lblLocalAddonFolder2.AutoSize = true;
            this.lblLocalAddonFolder2.Location = new System.Drawing.Point(3, 8);
            this.lblLocalAddonFolder2.Name = "lblLocalAddonFolder2";
            this.lblLocalAddonFolder2.Size = new System.Drawing.Size(109, 13);
            this.lblLocalAddonFolder2.TabIndex = 4;
            this.lblLocalAddonFolder2.Text = "lblLocalAddonFolder2";
            // 
            // dgvFilesForUpload
            // 
            this.dgvFilesForUpload.AllowUserToAddRows = false;
            this.dgvFilesForUpload.AllowUserToDeleteRows = false;
            this.dgvFilesForUpload.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFilesForUpload.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Upload,
            this.UplFileName,
            this.UplStatus});
            this.dgvFilesForUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFilesForUpload.Location = new System.Drawing.Point(0, 0);
            this.dgvFilesForUpload.MultiSelect = false;
            this.dgvFilesForUpload.Name = "dgvFilesForUpload";
            this.dgvFilesForUpload.RowHeadersVisible = false;
            this.dgvFilesForUpload.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFilesForUpload.Size = new System.Drawing.Size(826, 459);
            this.dgvFilesForUpload.TabIndex = 8;
            this.dgvFilesForUpload.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFilesForUpload_CellDoubleClick);
            this.dgvFilesForUpload.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvFilesForUpload_RowPrePaint);
            // 
            // Upload
            // 
            this.Upload.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Upload.DataPropertyName = "Download";
            this.Upload.HeaderText = "Upload";
            this.Upload.Name = "Upload";
            this.Upload.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Upload.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Upload.Width = 66;
            // 
            // UplFileName
            // 
            this.UplFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.UplFileName.DataPropertyName = "FileName";
            this.UplFileName.HeaderText = "Filename";
            this.UplFileName.Name = "UplFileName";
            this.UplFileName.ReadOnly = true;
            // 
            // UplStatus
            // 
            this.UplStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.UplStatus.DataPropertyName = "Status";
            this.UplStatus.HeaderText = "Status";
            this.UplStatus.Name = "UplStatus";
            this.UplStatus.ReadOnly = true;
            this.UplStatus.Width = 62;
            // 
            // grpSynchronizer
            // 
            this.grpSynchronizer.Controls.Add(this.SplitSync);
            this.grpSynchronizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSynchronizer.Location = new System.Drawing.Point(3, 3);
            this.grpSynchronizer.Name = "grpSynchronizer";
            this.grpSynchronizer.Size = new System.Drawing.Size(832, 633);
            this.grpSynchronizer.TabIndex = 4;
            this.grpSynchronizer.TabStop = false;
            // 
            // SplitSync
            // 
            this.SplitSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitSync.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitSync.IsSplitterFixed = true;
            this.SplitSync.Location = new System.Drawing.Point(3, 16);
            this.SplitSync.Name = "SplitSync";
            this.SplitSync.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitSync.Panel1
            // 
            this.SplitSync.Panel1.Controls.Add(this.grpCacheManager);
            this.SplitSync.Panel1.Controls.Add(this.btnSyncDelete);
            this.SplitSync.Panel1.Controls.Add(this.btnSelectAll);
            this.SplitSync.Panel1.Controls.Add(this.lblCheckModInfo);
            this.SplitSync.Panel1.Controls.Add(this.lblPercentageComplete);
            this.SplitSync.Panel1.Controls.Add(this.lblCurrentFile);
            this.SplitSync.Panel1.Controls.Add(this.prgDownloadCurrentFile);
            this.SplitSync.Panel1.Controls.Add(this.btnDownloadCheckedFiles);
            this.SplitSync.Panel1.Controls.Add(this.lblAddonsURL);
            this.SplitSync.Panel1.Controls.Add(this.txtAddonURL);
            this.SplitSync.Panel1.Controls.Add(this.btnCheckFiles);
            this.SplitSync.Panel1.Controls.Add(this.lblLocalAddonFolder1);
            this.SplitSync.Panel1.Controls.Add(this.txtLocalFolder);
            this.SplitSync.Panel1.Controls.Add(this.btnBrowse1);
            // 
            // SplitSync.Panel2
            // 
            this.SplitSync.Panel2.Controls.Add(this.dgvFilesForDownload);
            this.SplitSync.Size = new System.Drawing.Size(826, 614);
            this.SplitSync.SplitterDistance = 232;
            this.SplitSync.TabIndex = 9;
            // 
            // grpCacheManager
            // 
            this.grpCacheManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCacheManager.Location = new System.Drawing.Point(6, 124);
            this.grpCacheManager.Name = "grpCacheManager";
            this.grpCacheManager.Size = new System.Drawing.Size(817, 105);
            this.grpCacheManager.TabIndex = 25;
            this.grpCacheManager.TabStop = false;
            this.grpCacheManager.Text = "grpCacheManager";
            // 
            // btnSyncDelete
            // 
            this.btnSyncDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSyncDelete.Location = new System.Drawing.Point(581, 66);
            this.btnSyncDelete.Name = "btnSyncDelete";
            this.btnSyncDelete.Size = new System.Drawing.Size(187, 23);
            this.btnSyncDelete.TabIndex = 6;
            this.btnSyncDelete.Text = "btnSyncDelete";
            this.btnSyncDelete.UseVisualStyleBackColor = true;
            this.btnSyncDelete.Click += new System.EventHandler(this.btnSyncDelete_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Location = new System.Drawing.Point(390, 66);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(187, 23);
            this.btnSelectAll.TabIndex = 5;
            this.btnSelectAll.Text = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // lblCheckModInfo
            // 
            this.lblCheckModInfo.AutoSize = true;
            this.lblCheckModInfo.Location = new System.Drawing.Point(5, 50);
            this.lblCheckModInfo.Name = "lblCheckModInfo";
            this.lblCheckModInfo.Size = new System.Drawing.Size(87, 13);
            this.lblCheckModInfo.TabIndex = 24;
            this.lblCheckModInfo.Text = "lblCheckModInfo";
            // 
            // lblPercentageComplete
            // 
            this.lblPercentageComplete.AutoSize = true;
            this.lblPercentageComplete.Location = new System.Drawing.Point(401, 50);
            this.lblPercentageComplete.Name = "lblPercentageComplete";
            this.lblPercentageComplete.Size = new System.Drawing.Size(0, 13);
            this.lblPercentageComplete.TabIndex = 22;
            // 
            // lblCurrentFile
            // 
            this.lblCurrentFile.AutoSize = true;
            this.lblCurrentFile.Location = new System.Drawing.Point(435, 50);
            this.lblCurrentFile.Name = "lblCurrentFile";
            this.lblCurrentFile.Size = new System.Drawing.Size(0, 13);
            this.lblCurrentFile.TabIndex = 7;
            // 
            // prgDownloadCurrentFile
            // 
            this.prgDownloadCurrentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prgDownloadCurrentFile.Location = new System.Drawing.Point(5, 95);
            this.prgDownloadCurrentFile.Name = "prgDownloadCurrentFile";
            this.prgDownloadCurrentFile.Size = new System.Drawing.Size(818, 23);
            this.prgDownloadCurrentFile.TabIndex = 20;
            // 
            // btnDownloadCheckedFiles
            // 
            this.btnDownloadCheckedFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloadCheckedFiles.Location = new System.Drawing.Point(197, 66);
            this.btnDownloadCheckedFiles.Name = "btnDownloadCheckedFiles";
            this.btnDownloadCheckedFiles.Size = new System.Drawing.Size(187, 23);
            this.btnDownloadCheckedFiles.TabIndex = 4;
            this.btnDownloadCheckedFiles.Text = "btnDownloadCheckedFiles";
            this.btnDownloadCheckedFiles.UseVisualStyleBackColor = true;
            this.btnDownloadCheckedFiles.Click += new System.EventHandler(this.btnDownloadCheckedFiles_Click);
            // 
            // lblAddonsURL
            // 
            this.lblAddonsURL.AutoSize = true;
            this.lblAddonsURL.Location = new System.Drawing.Point(30, 6);
            this.lblAddonsURL.Name = "lblAddonsURL";
            this.lblAddonsURL.Size = new System.Drawing.Size(75, 13);
            this.lblAddonsURL.TabIndex = 9;
            this.lblAddonsURL.Text = "lblAddonsURL";
            // 
            // txtAddonURL
            // 
            this.txtAddonURL.Location = new System.Drawing.Point(195, 3);
            this.txtAddonURL.Name = "txtAddonURL";
            this.txtAddonURL.Size = new System.Drawing.Size(518, 20);
            this.txtAddonURL.TabIndex = 0;
            this.txtAddonURL.TabStop = false;
            // 
            // btnCheckFiles
            // 
            this.btnCheckFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckFiles.Location = new System.Drawing.Point(5, 66);
            this.btnCheckFiles.Name = "btnCheckFiles";
            this.btnCheckFiles.Size = new System.Drawing.Size(187, 23);
            this.btnCheckFiles.TabIndex = 3;
            this.btnCheckFiles.Text = "btnCheckFiles";
            this.btnCheckFiles.UseVisualStyleBackColor = true;
            this.btnCheckFiles.Click += new System.EventHandler(this.btnCheckFiles_Click);
            // 
            // lblLocalAddonFolder1
            // 
            this.lblLocalAddonFolder1.AutoSize = true;
            this.lblLocalAddonFolder1.Location = new System.Drawing.Point(3, 29);
            this.lblLocalAddonFolder1.Name = "lblLocalAddonFolder1";
            this.lblLocalAddonFolder1.Size = new System.Drawing.Size(109, 13);
            this.lblLocalAddonFolder1.TabIndex = 2;
            this.lblLocalAddonFolder1.Text = "lblLocalAddonFolder1";
            // 
            // txtLocalFolder
            // 
            this.txtLocalFolder.Location = new System.Drawing.Point(195, 26);
            this.txtLocalFolder.Name = "txtLocalFolder";
            this.txtLocalFolder.Size = new System.Drawing.Size(325, 20);
            this.txtLocalFolder.TabIndex = 1;
            this.txtLocalFolder.TabStop = false;
            this.txtLocalFolder.TextChanged += new System.EventHandler(this.txtLocalFolder_TextChanged);
            // 
            // btnBrowse1
            // 
            this.btnBrowse1.Location = new System.Drawing.Point(526, 24);
            this.btnBrowse1.Name = "btnBrowse1";
            this.btnBrowse1.Size = new System.Drawing.Size(187, 23);
            this.btnBrowse1.TabIndex = 2;
            this.btnBrowse1.TabStop = false;
            this.btnBrowse1.Text = "btnBrowse1";
            this.btnBrowse1.UseVisualStyleBackColor = true;
            this.btnBrowse1.Click += new System.EventHandler(this.btnBrowse1_Click);
            // 
            // dgvFilesForDownload
            // 
            this.dgvFilesForDownload.AllowUserToAddRows = false;
            this.dgvFilesForDownload.AllowUserToDeleteRows = false;
            this.dgvFilesForDownload.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFilesForDownload.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Download,
            this.FileName,
            this.Status});
            this.dgvFilesForDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFilesForDownload.Location = new System.Drawing.Point(0, 0);
            this.dgvFilesForDownload.MultiSelect = false;
            this.dgvFilesForDownload.Name = "dgvFilesForDownload";
            this.dgvFilesForDownload.RowHeadersVisible = false;
            this.dgvFilesForDownload.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFilesForDownload.Size = new System.Drawing.Size(826, 378);
            this.dgvFilesForDownload.TabIndex = 7;
            this.dgvFilesForDownload.TabStop = false;
            this.dgvFilesForDownload.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFilesForDownload_CellDoubleClick);
            this.dgvFilesForDownload.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvFilesForDownload_RowPrePaint);
            // 
            // Download
            // 
            this.Download.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Download.DataPropertyName = "Download";
            this.Download.HeaderText = "Download";
            this.Download.Name = "Download";
            this.Download.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Download.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Download.Width = 80;
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FileName.DataPropertyName = "FileName";
            this.FileName.HeaderText = "Filename";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 62;
            // 
            // MainTab
            // 
            this.MainTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainTab.Controls.Add(this.tabServers);
            this.MainTab.Controls.Add(this.tabSynchronize);
            this.MainTab.Controls.Add(this.tabLaunch);
            this.MainTab.Controls.Add(this.tabUpload);
            this.MainTab.Controls.Add(this.tabSettings);
            this.MainTab.Controls.Add(this.tabBrowser);
            this.MainTab.Location = new System.Drawing.Point(0, 26);
            this.MainTab.Name = "MainTab";
            this.MainTab.SelectedIndex = 0;
            this.MainTab.Size = new System.Drawing.Size(846, 665);
            this.MainTab.TabIndex = 0;
            // 
            // tabServers
            // 
            this.tabServers.Controls.Add(this.grpServers);
            this.tabServers.Location = new System.Drawing.Point(4, 22);
            this.tabServers.Name = "tabServers";
            this.tabServers.Padding = new System.Windows.Forms.Padding(3);
            this.tabServers.Size = new System.Drawing.Size(838, 639);
            this.tabServers.TabIndex = 2;
            this.tabServers.Text = "tabServers";
            this.tabServers.UseVisualStyleBackColor = true;
            // 
            // grpServers
            // 
            this.grpServers.Controls.Add(this.splitServers);
            this.grpServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpServers.Location = new System.Drawing.Point(3, 3);
            this.grpServers.Name = "grpServers";
            this.grpServers.Size = new System.Drawing.Size(832, 633);
            this.grpServers.TabIndex = 13;
            this.grpServers.TabStop = false;
            // 
            // splitServers
            // 
            this.splitServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitServers.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitServers.IsSplitterFixed = true;
            this.splitServers.Location = new System.Drawing.Point(3, 16);
            this.splitServers.Name = "splitServers";
            this.splitServers.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitServers.Panel1
            // 
            this.splitServers.Panel1.Controls.Add(this.grpCurrentServer);
            this.splitServers.Panel1.Controls.Add(this.grpImportExport);
            this.splitServers.Panel1.Controls.Add(this.tabMainServerDetails);
            this.splitServers.Panel1.Controls.Add(this.btnDownloadAllMods);
            // 
            // splitServers.Panel2
            // 
            this.splitServers.Panel2.Controls.Add(this.dgvAddonFolders);
            this.splitServers.Size = new System.Drawing.Size(826, 614);
            this.splitServers.SplitterDistance = 228;
            this.splitServers.TabIndex = 0;
            // 
            // grpCurrentServer
            // 
            this.grpCurrentServer.Controls.Add(this.btnRemoveServer);
            this.grpCurrentServer.Controls.Add(this.btnSaveServer);
            this.grpCurrentServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCurrentServer.Location = new System.Drawing.Point(312, 173);
            this.grpCurrentServer.Name = "grpCurrentServer";
            this.grpCurrentServer.Size = new System.Drawing.Size(303, 53);
            this.grpCurrentServer.TabIndex = 38;
            this.grpCurrentServer.TabStop = false;
            this.grpCurrentServer.Text = "grpCurrentServer";
            // 
            // btnRemoveServer
            // 
            this.btnRemoveServer.Location = new System.Drawing.Point(17, 19);
            this.btnRemoveServer.Name = "btnRemoveServer";
            this.btnRemoveServer.Size = new System.Drawing.Size(130, 23);
            this.btnRemoveServer.TabIndex = 15;
            this.btnRemoveServer.Text = "btnRemoveServer";
            this.btnRemoveServer.UseVisualStyleBackColor = true;
            this.btnRemoveServer.Click += new System.EventHandler(this.btnRemoveServer_Click);
            // 
            // btnSaveServer
            // 
            this.btnSaveServer.Location = new System.Drawing.Point(158, 19);
            this.btnSaveServer.Name = "btnSaveServer";
            this.btnSaveServer.Size = new System.Drawing.Size(130, 23);
            this.btnSaveServer.TabIndex = 14;
            this.btnSaveServer.Text = "btnSaveServer";
            this.btnSaveServer.UseVisualStyleBackColor = true;
            this.btnSaveServer.Click += new System.EventHandler(this.btnSaveServer_Click);
            // 
            // grpImportExport
            // 
            this.grpImportExport.Controls.Add(this.btnLoadServerList);
            this.grpImportExport.Controls.Add(this.btnExportServerList);
            this.grpImportExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpImportExport.Location = new System.Drawing.Point(3, 173);
            this.grpImportExport.Name = "grpImportExport";
            this.grpImportExport.Size = new System.Drawing.Size(303, 53);
            this.grpImportExport.TabIndex = 37;
            this.grpImportExport.TabStop = false;
            this.grpImportExport.Text = "grpImportExport";
            // 
            // btnLoadServerList
            // 
            this.btnLoadServerList.Location = new System.Drawing.Point(16, 19);
            this.btnLoadServerList.Name = "btnLoadServerList";
            this.btnLoadServerList.Size = new System.Drawing.Size(130, 23);
            this.btnLoadServerList.TabIndex = 18;
            this.btnLoadServerList.Text = "btnLoadServerList";
            this.btnLoadServerList.UseVisualStyleBackColor = true;
            this.btnLoadServerList.Click += new System.EventHandler(this.btnLoadServerList_Click);
            // 
            // btnExportServerList
            // 
            this.btnExportServerList.Location = new System.Drawing.Point(157, 19);
            this.btnExportServerList.Name = "btnExportServerList";
            this.btnExportServerList.Size = new System.Drawing.Size(130, 23);
            this.btnExportServerList.TabIndex = 17;
            this.btnExportServerList.Text = "btnExportServerList";
            this.btnExportServerList.UseVisualStyleBackColor = true;
            this.btnExportServerList.Click += new System.EventHandler(this.btnExportServerList_Click);
            // 
            // tabMainServerDetails
            // 
            this.tabMainServerDetails.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabMainServerDetails.Controls.Add(this.tabAddonServerSettings);
            this.tabMainServerDetails.Controls.Add(this.tabGameServerSettings);
            this.tabMainServerDetails.Controls.Add(this.tabTeamSpeakServerSettings);
            this.tabMainServerDetails.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabMainServerDetails.ItemSize = new System.Drawing.Size(25, 150);
            this.tabMainServerDetails.Location = new System.Drawing.Point(0, 0);
            this.tabMainServerDetails.Multiline = true;
            this.tabMainServerDetails.Name = "tabMainServerDetails";
            this.tabMainServerDetails.SelectedIndex = 0;
            this.tabMainServerDetails.Size = new System.Drawing.Size(768, 169);
            this.tabMainServerDetails.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMainServerDetails.TabIndex = 36;
            this.tabMainServerDetails.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabMainServerDetails_DrawItem);
            // 
            // tabAddonServerSettings
            // 
            this.tabAddonServerSettings.BackColor = System.Drawing.Color.Transparent;
            this.tabAddonServerSettings.Controls.Add(this.btnVisitWebsite);
            this.tabAddonServerSettings.Controls.Add(this.grpWebServerAuthentication);
            this.tabAddonServerSettings.Controls.Add(this.txtServerURL);
            this.tabAddonServerSettings.Controls.Add(this.lblAddonServerURL);
            this.tabAddonServerSettings.Controls.Add(this.txtModPwd);
            this.tabAddonServerSettings.Controls.Add(this.txtServerName);
            this.tabAddonServerSettings.Controls.Add(this.lblServName);
            this.tabAddonServerSettings.Controls.Add(this.lblModPassword);
            this.tabAddonServerSettings.Location = new System.Drawing.Point(154, 4);
            this.tabAddonServerSettings.Name = "tabAddonServerSettings";
            this.tabAddonServerSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddonServerSettings.Size = new System.Drawing.Size(610, 161);
            this.tabAddonServerSettings.TabIndex = 0;
            this.tabAddonServerSettings.Text = "tabAddonServerSettings";
            this.tabAddonServerSettings.UseVisualStyleBackColor = true;
            // 
            // btnVisitWebsite
            // 
            this.btnVisitWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVisitWebsite.Location = new System.Drawing.Point(426, 89);
            this.btnVisitWebsite.Name = "btnVisitWebsite";
            this.btnVisitWebsite.Size = new System.Drawing.Size(178, 27);
            this.btnVisitWebsite.TabIndex = 35;
            this.btnVisitWebsite.Text = "btnVisitWebsite";
            this.btnVisitWebsite.UseVisualStyleBackColor = true;
            this.btnVisitWebsite.Visible = false;
            this.btnVisitWebsite.Click += new System.EventHandler(this.btnVisitWebsite_Click);
            // 
            // grpWebServerAuthentication
            // 
            this.grpWebServerAuthentication.Controls.Add(this.lblUserName);
            this.grpWebServerAuthentication.Controls.Add(this.txtAddonPassWord);
            this.grpWebServerAuthentication.Controls.Add(this.txtAddonUserName);
            this.grpWebServerAuthentication.Controls.Add(this.lblAddonPassword);
            this.grpWebServerAuthentication.Location = new System.Drawing.Point(113, 77);
            this.grpWebServerAuthentication.Name = "grpWebServerAuthentication";
            this.grpWebServerAuthentication.Size = new System.Drawing.Size(307, 78);
            this.grpWebServerAuthentication.TabIndex = 34;
            this.grpWebServerAuthentication.TabStop = false;
            this.grpWebServerAuthentication.Text = "grpWebServerAuthentication";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(4, 22);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(67, 13);
            this.lblUserName.TabIndex = 33;
            this.lblUserName.Text = "lblUserName";
            // 
            // txtAddonPassWord
            // 
            this.txtAddonPassWord.Location = new System.Drawing.Point(105, 45);
            this.txtAddonPassWord.Name = "txtAddonPassWord";
            this.txtAddonPassWord.Size = new System.Drawing.Size(196, 20);
            this.txtAddonPassWord.TabIndex = 4;
            // 
            // txtAddonUserName
            // 
            this.txtAddonUserName.Location = new System.Drawing.Point(105, 19);
            this.txtAddonUserName.Name = "txtAddonUserName";
            this.txtAddonUserName.Size = new System.Drawing.Size(196, 20);
            this.txtAddonUserName.TabIndex = 3;
            // 
            // lblAddonPassword
            // 
            this.lblAddonPassword.AutoSize = true;
            this.lblAddonPassword.Location = new System.Drawing.Point(4, 48);
            this.lblAddonPassword.Name = "lblAddonPassword";
            this.lblAddonPassword.Size = new System.Drawing.Size(94, 13);
            this.lblAddonPassword.TabIndex = 35;
            this.lblAddonPassword.Text = "lblAddonPassword";
            // 
            // txtServerURL
            // 
            this.txtServerURL.Location = new System.Drawing.Point(113, 29);
            this.txtServerURL.Name = "txtServerURL";
            this.txtServerURL.Size = new System.Drawing.Size(491, 20);
            this.txtServerURL.TabIndex = 1;
            // 
            // lblAddonServerURL
            // 
            this.lblAddonServerURL.AutoSize = true;
            this.lblAddonServerURL.Location = new System.Drawing.Point(3, 32);
            this.lblAddonServerURL.Name = "lblAddonServerURL";
            this.lblAddonServerURL.Size = new System.Drawing.Size(101, 13);
            this.lblAddonServerURL.TabIndex = 6;
            this.lblAddonServerURL.Text = "lblAddonServerURL";
            // 
            // txtModPwd
            // 
            this.txtModPwd.Location = new System.Drawing.Point(401, 55);
            this.txtModPwd.Name = "txtModPwd";
            this.txtModPwd.Size = new System.Drawing.Size(203, 20);
            this.txtModPwd.TabIndex = 2;
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(113, 3);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(491, 20);
            this.txtServerName.TabIndex = 0;
            // 
            // lblServName
            // 
            this.lblServName.AutoSize = true;
            this.lblServName.Location = new System.Drawing.Point(3, 6);
            this.lblServName.Name = "lblServName";
            this.lblServName.Size = new System.Drawing.Size(67, 13);
            this.lblServName.TabIndex = 5;
            this.lblServName.Text = "lblServName";
            // 
            // lblModPassword
            // 
            this.lblModPassword.AutoSize = true;
            this.lblModPassword.Location = new System.Drawing.Point(262, 58);
            this.lblModPassword.Name = "lblModPassword";
            this.lblModPassword.Size = new System.Drawing.Size(84, 13);
            this.lblModPassword.TabIndex = 32;
            this.lblModPassword.Text = "lblModPassword";
            // 
            // tabGameServerSettings
            // 
            this.tabGameServerSettings.BackColor = System.Drawing.Color.Transparent;
            this.tabGameServerSettings.Controls.Add(this.lblGameServerIP);
            this.tabGameServerSettings.Controls.Add(this.txtGameServerIP);
            this.tabGameServerSettings.Controls.Add(this.lblPort);
            this.tabGameServerSettings.Controls.Add(this.txtGameServerPort);
            this.tabGameServerSettings.Controls.Add(this.lblGamePassWord);
            this.tabGameServerSettings.Controls.Add(this.txtGamePwd);
            this.tabGameServerSettings.Location = new System.Drawing.Point(154, 4);
            this.tabGameServerSettings.Name = "tabGameServerSettings";
            this.tabGameServerSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabGameServerSettings.Size = new System.Drawing.Size(610, 161);
            this.tabGameServerSettings.TabIndex = 1;
            this.tabGameServerSettings.Text = "tabGameServerSettings";
            this.tabGameServerSettings.UseVisualStyleBackColor = true;
            // 
            // lblGameServerIP
            // 
            this.lblGameServerIP.AutoSize = true;
            this.lblGameServerIP.Location = new System.Drawing.Point(6, 6);
            this.lblGameServerIP.Name = "lblGameServerIP";
            this.lblGameServerIP.Size = new System.Drawing.Size(86, 13);
            this.lblGameServerIP.TabIndex = 16;
            this.lblGameServerIP.Text = "lblGameServerIP";
            // 
            // txtGameServerIP
            // 
            this.txtGameServerIP.Location = new System.Drawing.Point(113, 3);
            this.txtGameServerIP.Name = "txtGameServerIP";
            this.txtGameServerIP.Size = new System.Drawing.Size(460, 20);
            this.txtGameServerIP.TabIndex = 5;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(6, 32);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(36, 13);
            this.lblPort.TabIndex = 15;
            this.lblPort.Text = "lblPort";
            // 
            // txtGameServerPort
            // 
            this.txtGameServerPort.Location = new System.Drawing.Point(113, 29);
            this.txtGameServerPort.Name = "txtGameServerPort";
            this.txtGameServerPort.Size = new System.Drawing.Size(39, 20);
            this.txtGameServerPort.TabIndex = 6;
            this.txtGameServerPort.Text = "2302";
            this.txtGameServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGameServerPort_KeyPress);
            // 
            // lblGamePassWord
            // 
            this.lblGamePassWord.AutoSize = true;
            this.lblGamePassWord.Location = new System.Drawing.Point(6, 58);
            this.lblGamePassWord.Name = "lblGamePassWord";
            this.lblGamePassWord.Size = new System.Drawing.Size(94, 13);
            this.lblGamePassWord.TabIndex = 8;
            this.lblGamePassWord.Text = "lblGamePassWord";
            // 
            // txtGamePwd
            // 
            this.txtGamePwd.Location = new System.Drawing.Point(113, 55);
            this.txtGamePwd.Name = "txtGamePwd";
            this.txtGamePwd.Size = new System.Drawing.Size(460, 20);
            this.txtGamePwd.TabIndex = 7;
            // 
            // tabTeamSpeakServerSettings
            // 
            this.tabTeamSpeakServerSettings.BackColor = System.Drawing.Color.Transparent;
            this.tabTeamSpeakServerSettings.Controls.Add(this.txtTSChannelPwd);
            this.tabTeamSpeakServerSettings.Controls.Add(this.txtTSChannel);
            this.tabTeamSpeakServerSettings.Controls.Add(this.lblTSChannelPwd);
            this.tabTeamSpeakServerSettings.Controls.Add(this.lblTSChannel);
            this.tabTeamSpeakServerSettings.Controls.Add(this.lblTSServer);
            this.tabTeamSpeakServerSettings.Controls.Add(this.txtTSPwd);
            this.tabTeamSpeakServerSettings.Controls.Add(this.lblTSPwd);
            this.tabTeamSpeakServerSettings.Controls.Add(this.chkTSAnonimous);
            this.tabTeamSpeakServerSettings.Controls.Add(this.txtTSIP);
            this.tabTeamSpeakServerSettings.Controls.Add(this.lblTSLogin);
            this.tabTeamSpeakServerSettings.Controls.Add(this.txtTSPort);
            this.tabTeamSpeakServerSettings.Controls.Add(this.txtTSLogin);
            this.tabTeamSpeakServerSettings.Controls.Add(this.lblTsPort);
            this.tabTeamSpeakServerSettings.Controls.Add(this.txtTSNick);
            this.tabTeamSpeakServerSettings.Controls.Add(this.lblTSNick);
            this.tabTeamSpeakServerSettings.Location = new System.Drawing.Point(154, 4);
            this.tabTeamSpeakServerSettings.Name = "tabTeamSpeakServerSettings";
            this.tabTeamSpeakServerSettings.Size = new System.Drawing.Size(610, 161);
            this.tabTeamSpeakServerSettings.TabIndex = 2;
            this.tabTeamSpeakServerSettings.Text = "tabTeamSpeakServerSettings";
            this.tabTeamSpeakServerSettings.UseVisualStyleBackColor = true;
            // 
            // txtTSChannelPwd
            // 
            this.txtTSChannelPwd.Location = new System.Drawing.Point(113, 134);
            this.txtTSChannelPwd.Name = "txtTSChannelPwd";
            this.txtTSChannelPwd.Size = new System.Drawing.Size(336, 20);
            this.txtTSChannelPwd.TabIndex = 34;
            // 
            // txtTSChannel
            // 
            this.txtTSChannel.Location = new System.Drawing.Point(113, 108);
            this.txtTSChannel.Name = "txtTSChannel";
            this.txtTSChannel.Size = new System.Drawing.Size(336, 20);
            this.txtTSChannel.TabIndex = 33;
            // 
            // lblTSChannelPwd
            // 
            this.lblTSChannelPwd.AutoSize = true;
            this.lblTSChannelPwd.Location = new System.Drawing.Point(3, 137);
            this.lblTSChannelPwd.Name = "lblTSChannelPwd";
            this.lblTSChannelPwd.Size = new System.Drawing.Size(91, 13);
            this.lblTSChannelPwd.TabIndex = 32;
            this.lblTSChannelPwd.Text = "lblTSChannelPwd";
            // 
            // lblTSChannel
            // 
            this.lblTSChannel.AutoSize = true;
            this.lblTSChannel.Location = new System.Drawing.Point(3, 111);
            this.lblTSChannel.Name = "lblTSChannel";
            this.lblTSChannel.Size = new System.Drawing.Size(70, 13);
            this.lblTSChannel.TabIndex = 31;
            this.lblTSChannel.Text = "lblTSChannel";
            // 
            // lblTSServer
            // 
            this.lblTSServer.AutoSize = true;
            this.lblTSServer.Location = new System.Drawing.Point(3, 6);
            this.lblTSServer.Name = "lblTSServer";
            this.lblTSServer.Size = new System.Drawing.Size(62, 13);
            this.lblTSServer.TabIndex = 22;
            this.lblTSServer.Text = "lblTSServer";
            // 
            // txtTSPwd
            // 
            this.txtTSPwd.Location = new System.Drawing.Point(113, 81);
            this.txtTSPwd.Name = "txtTSPwd";
            this.txtTSPwd.Size = new System.Drawing.Size(336, 20);
            this.txtTSPwd.TabIndex = 13;
            // 
            // lblTSPwd
            // 
            this.lblTSPwd.AutoSize = true;
            this.lblTSPwd.Location = new System.Drawing.Point(3, 84);
            this.lblTSPwd.Name = "lblTSPwd";
            this.lblTSPwd.Size = new System.Drawing.Size(52, 13);
            this.lblTSPwd.TabIndex = 30;
            this.lblTSPwd.Text = "lblTSPwd";
            // 
            // chkTSAnonimous
            // 
            this.chkTSAnonimous.AutoSize = true;
            this.chkTSAnonimous.Location = new System.Drawing.Point(455, 31);
            this.chkTSAnonimous.Name = "chkTSAnonimous";
            this.chkTSAnonimous.Size = new System.Drawing.Size(110, 17);
            this.chkTSAnonimous.TabIndex = 11;
            this.chkTSAnonimous.Text = "chkTSAnonimous";
            this.chkTSAnonimous.UseVisualStyleBackColor = true;
            // 
            // txtTSIP
            // 
            this.txtTSIP.Location = new System.Drawing.Point(113, 3);
            this.txtTSIP.Name = "txtTSIP";
            this.txtTSIP.Size = new System.Drawing.Size(127, 20);
            this.txtTSIP.TabIndex = 8;
            // 
            // lblTSLogin
            // 
            this.lblTSLogin.AutoSize = true;
            this.lblTSLogin.Location = new System.Drawing.Point(3, 58);
            this.lblTSLogin.Name = "lblTSLogin";
            this.lblTSLogin.Size = new System.Drawing.Size(57, 13);
            this.lblTSLogin.TabIndex = 29;
            this.lblTSLogin.Text = "lblTSLogin";
            // 
            // txtTSPort
            // 
            this.txtTSPort.Location = new System.Drawing.Point(294, 3);
            this.txtTSPort.Name = "txtTSPort";
            this.txtTSPort.Size = new System.Drawing.Size(39, 20);
            this.txtTSPort.TabIndex = 9;
            this.txtTSPort.Text = "8767";
            // 
            // txtTSLogin
            // 
            this.txtTSLogin.Location = new System.Drawing.Point(113, 55);
            this.txtTSLogin.Name = "txtTSLogin";
            this.txtTSLogin.Size = new System.Drawing.Size(336, 20);
            this.txtTSLogin.TabIndex = 12;
            // 
            // lblTsPort
            // 
            this.lblTsPort.AutoSize = true;
            this.lblTsPort.Location = new System.Drawing.Point(246, 6);
            this.lblTsPort.Name = "lblTsPort";
            this.lblTsPort.Size = new System.Drawing.Size(48, 13);
            this.lblTsPort.TabIndex = 24;
            this.lblTsPort.Text = "lblTsPort";
            // 
            // txtTSNick
            // 
            this.txtTSNick.Location = new System.Drawing.Point(113, 29);
            this.txtTSNick.Name = "txtTSNick";
            this.txtTSNick.Size = new System.Drawing.Size(336, 20);
            this.txtTSNick.TabIndex = 10;
            // 
            // lblTSNick
            // 
            this.lblTSNick.AutoSize = true;
            this.lblTSNick.Location = new System.Drawing.Point(3, 32);
            this.lblTSNick.Name = "lblTSNick";
            this.lblTSNick.Size = new System.Drawing.Size(53, 13);
            this.lblTSNick.TabIndex = 6;
            this.lblTSNick.Text = "lblTSNick";
            // 
            // btnDownloadAllMods
            // 
            this.btnDownloadAllMods.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloadAllMods.Location = new System.Drawing.Point(630, 175);
            this.btnDownloadAllMods.Name = "btnDownloadAllMods";
            this.btnDownloadAllMods.Size = new System.Drawing.Size(138, 49);
            this.btnDownloadAllMods.TabIndex = 16;
            this.btnDownloadAllMods.Text = "btnDownloadAllMods";
            this.btnDownloadAllMods.UseVisualStyleBackColor = true;
            this.btnDownloadAllMods.Click += new System.EventHandler(this.btnDownloadAllMods_Click);
            // 
            // dgvAddonFolders
            // 
            this.dgvAddonFolders.AllowUserToAddRows = false;
            this.dgvAddonFolders.AllowUserToDeleteRows = false;
            this.dgvAddonFolders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAddonFolders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FolderDownload,
            this.URL,
            this.FolderName});
            this.dgvAddonFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAddonFolders.Location = new System.Drawing.Point(0, 0);
            this.dgvAddonFolders.MultiSelect = false;
            this.dgvAddonFolders.Name = "dgvAddonFolders";
            this.dgvAddonFolders.RowHeadersVisible = false;
            this.dgvAddonFolders.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAddonFolders.Size = new System.Drawing.Size(826, 382);
            this.dgvAddonFolders.TabIndex = 2;
            this.dgvAddonFolders.TabStop = false;
            this.dgvAddonFolders.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAddonFolders_CellClick);
            // 
            // FolderDownload
            // 
            this.FolderDownload.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.FolderDownload.DataPropertyName = "Download";
            this.FolderDownload.HeaderText = "Download";
            this.FolderDownload.Name = "FolderDownload";
            this.FolderDownload.Width = 61;
            // 
            // URL
            // 
            this.URL.DataPropertyName = "URL";
            this.URL.HeaderText = "URL";
            this.URL.Name = "URL";
            this.URL.ReadOnly = true;
            this.URL.Visible = false;
            // 
            // FolderName
            // 
            this.FolderName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FolderName.DataPropertyName = "FolderName";
            this.FolderName.HeaderText = "Foldername";
            this.FolderName.Name = "FolderName";
            this.FolderName.ReadOnly = true;
            // 
            // tabSynchronize
            // 
            this.tabSynchronize.Controls.Add(this.grpSynchronizer);
            this.tabSynchronize.Location = new System.Drawing.Point(4, 22);
            this.tabSynchronize.Name = "tabSynchronize";
            this.tabSynchronize.Padding = new System.Windows.Forms.Padding(3);
            this.tabSynchronize.Size = new System.Drawing.Size(838, 639);
            this.tabSynchronize.TabIndex = 0;
            this.tabSynchronize.Text = "tabSynchronize";
            this.tabSynchronize.UseVisualStyleBackColor = true;
            // 
            // tabLaunch
            // 
            this.tabLaunch.Controls.Add(this.grpLaunch);
            this.tabLaunch.Location = new System.Drawing.Point(4, 22);
            this.tabLaunch.Name = "tabLaunch";
            this.tabLaunch.Size = new System.Drawing.Size(838, 639);
            this.tabLaunch.TabIndex = 3;
            this.tabLaunch.Text = "tabLaunch";
            this.tabLaunch.UseVisualStyleBackColor = true;
            // 
            // grpLaunch
            // 
            this.grpLaunch.Controls.Add(this.grpLaunchParameters);
            this.grpLaunch.Controls.Add(this.txtModSequence);
            this.grpLaunch.Controls.Add(this.btnMonitorServer);
            this.grpLaunch.Controls.Add(this.dgvGameSpyPlayers);
            this.grpLaunch.Controls.Add(this.txtGameSpyServerInfo);
            this.grpLaunch.Controls.Add(this.btnQueryGameServer);
            this.grpLaunch.Controls.Add(this.btnRefresh);
            this.grpLaunch.Controls.Add(this.lblSelectMods);
            this.grpLaunch.Controls.Add(this.chlLaunchArma);
            this.grpLaunch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLaunch.Location = new System.Drawing.Point(0, 0);
            this.grpLaunch.Name = "grpLaunch";
            this.grpLaunch.Size = new System.Drawing.Size(838, 639);
            this.grpLaunch.TabIndex = 0;
            this.grpLaunch.TabStop = false;
            // 
            // grpLaunchParameters
            // 
            this.grpLaunchParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLaunchParameters.Controls.Add(this.chkLTS);
            this.grpLaunchParameters.Controls.Add(this.chkLTSOverlay);
            this.grpLaunchParameters.Controls.Add(this.chkLAuto);
            this.grpLaunchParameters.Controls.Add(this.chkLAutoIfRoom);
            this.grpLaunchParameters.Controls.Add(this.chkLTIR);
            this.grpLaunchParameters.Controls.Add(this.chkLConnectLocal);
            this.grpLaunchParameters.Controls.Add(this.txtLaunchExtraParam);
            this.grpLaunchParameters.Controls.Add(this.btnLaunchArma);
            this.grpLaunchParameters.Controls.Add(this.chkLExtraParameter);
            this.grpLaunchParameters.Controls.Add(this.txtLaunchMaxMem);
            this.grpLaunchParameters.Controls.Add(this.chkLWithPwd);
            this.grpLaunchParameters.Controls.Add(this.chkLMaxMem);
            this.grpLaunchParameters.Controls.Add(this.chkLWorld);
            this.grpLaunchParameters.Controls.Add(this.chkLNoSplash);
            this.grpLaunchParameters.Location = new System.Drawing.Point(537, 315);
            this.grpLaunchParameters.Name = "grpLaunchParameters";
            this.grpLaunchParameters.Size = new System.Drawing.Size(295, 241);
            this.grpLaunchParameters.TabIndex = 18;
            this.grpLaunchParameters.TabStop = false;
            this.grpLaunchParameters.Text = "Launch Parameters";
            // 
            // chkLTS
            // 
            this.chkLTS.AutoSize = true;
            this.chkLTS.Location = new System.Drawing.Point(6, 156);
            this.chkLTS.Name = "chkLTS";
            this.chkLTS.Size = new System.Drawing.Size(64, 17);
            this.chkLTS.TabIndex = 13;
            this.chkLTS.Text = "chkLTS";
            this.chkLTS.UseVisualStyleBackColor = true;
            // 
            // chkLTSOverlay
            // 
            this.chkLTSOverlay.AutoSize = true;
            this.chkLTSOverlay.Location = new System.Drawing.Point(6, 178);
            this.chkLTSOverlay.Name = "chkLTSOverlay";
            this.chkLTSOverlay.Size = new System.Drawing.Size(100, 17);
            this.chkLTSOverlay.TabIndex = 14;
            this.chkLTSOverlay.Text = "chkLTSOverlay";
            this.chkLTSOverlay.UseVisualStyleBackColor = true;
            // 
            // chkLAuto
            // 
            this.chkLAuto.AutoSize = true;
            this.chkLAuto.Location = new System.Drawing.Point(155, 19);
            this.chkLAuto.Name = "chkLAuto";
            this.chkLAuto.Size = new System.Drawing.Size(72, 17);
            this.chkLAuto.TabIndex = 6;
            this.chkLAuto.Text = "chkLAuto";
            this.chkLAuto.UseVisualStyleBackColor = true;
            // 
            // chkLAutoIfRoom
            // 
            this.chkLAutoIfRoom.AutoSize = true;
            this.chkLAutoIfRoom.Location = new System.Drawing.Point(155, 41);
            this.chkLAutoIfRoom.Name = "chkLAutoIfRoom";
            this.chkLAutoIfRoom.Size = new System.Drawing.Size(106, 17);
            this.chkLAutoIfRoom.TabIndex = 8;
            this.chkLAutoIfRoom.Text = "chkLAutoIfRoom";
            this.chkLAutoIfRoom.UseVisualStyleBackColor = true;
            // 
            // chkLTIR
            // 
            this.chkLTIR.AutoSize = true;
            this.chkLTIR.Location = new System.Drawing.Point(155, 156);
            this.chkLTIR.Name = "chkLTIR";
            this.chkLTIR.Size = new System.Drawing.Size(68, 17);
            this.chkLTIR.TabIndex = 15;
            this.chkLTIR.Text = "chkLTIR";
            this.chkLTIR.UseVisualStyleBackColor = true;
            // 
            // chkLConnectLocal
            // 
            this.chkLConnectLocal.AutoSize = true;
            this.chkLConnectLocal.Location = new System.Drawing.Point(155, 63);
            this.chkLConnectLocal.Name = "chkLConnectLocal";
            this.chkLConnectLocal.Size = new System.Drawing.Size(116, 17);
            this.chkLConnectLocal.TabIndex = 10;
            this.chkLConnectLocal.Text = "chkLConnectLocal";
            this.chkLConnectLocal.UseVisualStyleBackColor = true;
            // 
            // txtLaunchExtraParam
            // 
            this.txtLaunchExtraParam.Location = new System.Drawing.Point(6, 130);
            this.txtLaunchExtraParam.Name = "txtLaunchExtraParam";
            this.txtLaunchExtraParam.Size = new System.Drawing.Size(255, 20);
            this.txtLaunchExtraParam.TabIndex = 12;
            // 
            // btnLaunchArma
            // 
            this.btnLaunchArma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLaunchArma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLaunchArma.Location = new System.Drawing.Point(6, 201);
            this.btnLaunchArma.Name = "btnLaunchArma";
            this.btnLaunchArma.Size = new System.Drawing.Size(272, 34);
            this.btnLaunchArma.TabIndex = 17;
            this.btnLaunchArma.Text = "btnLaunchArma";
            this.btnLaunchArma.UseVisualStyleBackColor = true;
            this.btnLaunchArma.Click += new System.EventHandler(this.btnLaunchArma_Click);
            // 
            // chkLExtraParameter
            // 
            this.chkLExtraParameter.AutoSize = true;
            this.chkLExtraParameter.Location = new System.Drawing.Point(6, 107);
            this.chkLExtraParameter.Name = "chkLExtraParameter";
            this.chkLExtraParameter.Size = new System.Drawing.Size(122, 17);
            this.chkLExtraParameter.TabIndex = 11;
            this.chkLExtraParameter.Text = "chkLExtraParameter";
            this.chkLExtraParameter.UseVisualStyleBackColor = true;
            // 
            // txtLaunchMaxMem
            // 
            this.txtLaunchMaxMem.Location = new System.Drawing.Point(108, 40);
            this.txtLaunchMaxMem.Name = "txtLaunchMaxMem";
            this.txtLaunchMaxMem.Size = new System.Drawing.Size(44, 20);
            this.txtLaunchMaxMem.TabIndex = 5;
            this.txtLaunchMaxMem.Text = "512";
            this.txtLaunchMaxMem.TextChanged += new System.EventHandler(this.txtLaunchMaxMem_TextChanged);
            this.txtLaunchMaxMem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLaunchMaxMem_KeyPress);
            // 
            // chkLWithPwd
            // 
            this.chkLWithPwd.AutoSize = true;
            this.chkLWithPwd.Location = new System.Drawing.Point(6, 85);
            this.chkLWithPwd.Name = "chkLWithPwd";
            this.chkLWithPwd.Size = new System.Drawing.Size(93, 17);
            this.chkLWithPwd.TabIndex = 9;
            this.chkLWithPwd.Text = "chkLWithPwd";
            this.chkLWithPwd.UseVisualStyleBackColor = true;
            // 
            // chkLMaxMem
            // 
            this.chkLMaxMem.AutoSize = true;
            this.chkLMaxMem.Location = new System.Drawing.Point(6, 41);
            this.chkLMaxMem.Name = "chkLMaxMem";
            this.chkLMaxMem.Size = new System.Drawing.Size(93, 17);
            this.chkLMaxMem.TabIndex = 4;
            this.chkLMaxMem.Text = "chkLMaxMem";
            this.chkLMaxMem.UseVisualStyleBackColor = true;
            // 
            // chkLWorld
            // 
            this.chkLWorld.AutoSize = true;
            this.chkLWorld.Location = new System.Drawing.Point(6, 63);
            this.chkLWorld.Name = "chkLWorld";
            this.chkLWorld.Size = new System.Drawing.Size(78, 17);
            this.chkLWorld.TabIndex = 7;
            this.chkLWorld.Text = "chkLWorld";
            this.chkLWorld.UseVisualStyleBackColor = true;
            // 
            // chkLNoSplash
            // 
            this.chkLNoSplash.AutoSize = true;
            this.chkLNoSplash.Checked = true;
            this.chkLNoSplash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLNoSplash.Location = new System.Drawing.Point(6, 19);
            this.chkLNoSplash.Name = "chkLNoSplash";
            this.chkLNoSplash.Size = new System.Drawing.Size(96, 17);
            this.chkLNoSplash.TabIndex = 2;
            this.chkLNoSplash.Text = "chkLNoSplash";
            this.chkLNoSplash.UseVisualStyleBackColor = true;
            // 
            // txtModSequence
            // 
            this.txtModSequence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtModSequence.Location = new System.Drawing.Point(8, 598);
            this.txtModSequence.Multiline = true;
            this.txtModSequence.Name = "txtModSequence";
            this.txtModSequence.Size = new System.Drawing.Size(523, 38);
            this.txtModSequence.TabIndex = 15;
            // 
            // btnMonitorServer
            // 
            this.btnMonitorServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMonitorServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMonitorServer.Location = new System.Drawing.Point(537, 286);
            this.btnMonitorServer.Name = "btnMonitorServer";
            this.btnMonitorServer.Size = new System.Drawing.Size(144, 23);
            this.btnMonitorServer.TabIndex = 3;
            this.btnMonitorServer.Text = "btnMonitorServer";
            this.btnMonitorServer.UseVisualStyleBackColor = true;
            this.btnMonitorServer.Click += new System.EventHandler(this.btnMonitorServer_Click);
            // 
            // dgvGameSpyPlayers
            // 
            this.dgvGameSpyPlayers.AllowUserToAddRows = false;
            this.dgvGameSpyPlayers.AllowUserToDeleteRows = false;
            this.dgvGameSpyPlayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGameSpyPlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGameSpyPlayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Player,
            this.Kills,
            this.Deaths});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGameSpyPlayers.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGameSpyPlayers.Location = new System.Drawing.Point(238, 32);
            this.dgvGameSpyPlayers.Name = "dgvGameSpyPlayers";
            this.dgvGameSpyPlayers.ReadOnly = true;
            this.dgvGameSpyPlayers.RowHeadersVisible = false;
            this.dgvGameSpyPlayers.RowTemplate.Height = 18;
            this.dgvGameSpyPlayers.Size = new System.Drawing.Size(293, 564);
            this.dgvGameSpyPlayers.TabIndex = 11;
            this.dgvGameSpyPlayers.TabStop = false;
            // 
            // Player
            // 
            this.Player.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Player.DataPropertyName = "Player";
            this.Player.HeaderText = "Player";
            this.Player.Name = "Player";
            this.Player.ReadOnly = true;
            // 
            // Kills
            // 
            this.Kills.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Kills.DataPropertyName = "kills";
            this.Kills.HeaderText = "Kills";
            this.Kills.Name = "Kills";
            this.Kills.ReadOnly = true;
            this.Kills.Width = 35;
            // 
            // Deaths
            // 
            this.Deaths.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Deaths.DataPropertyName = "deaths";
            this.Deaths.HeaderText = "Deaths";
            this.Deaths.Name = "Deaths";
            this.Deaths.ReadOnly = true;
            this.Deaths.Width = 50;
            // 
            // txtGameSpyServerInfo
            // 
            this.txtGameSpyServerInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGameSpyServerInfo.Location = new System.Drawing.Point(537, 32);
            this.txtGameSpyServerInfo.Multiline = true;
            this.txtGameSpyServerInfo.Name = "txtGameSpyServerInfo";
            this.txtGameSpyServerInfo.Size = new System.Drawing.Size(295, 208);
            this.txtGameSpyServerInfo.TabIndex = 10;
            this.txtGameSpyServerInfo.TabStop = false;
            // 
            // btnQueryGameServer
            // 
            this.btnQueryGameServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQueryGameServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQueryGameServer.Location = new System.Drawing.Point(537, 246);
            this.btnQueryGameServer.Name = "btnQueryGameServer";
            this.btnQueryGameServer.Size = new System.Drawing.Size(295, 34);
            this.btnQueryGameServer.TabIndex = 1;
            this.btnQueryGameServer.Text = "btnQueryGameServer";
            this.btnQueryGameServer.UseVisualStyleBackColor = true;
            this.btnQueryGameServer.Click += new System.EventHandler(this.btnQueryGameServer_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(686, 286);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(144, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblSelectMods
            // 
            this.lblSelectMods.AutoSize = true;
            this.lblSelectMods.Location = new System.Drawing.Point(8, 16);
            this.lblSelectMods.Name = "lblSelectMods";
            this.lblSelectMods.Size = new System.Drawing.Size(73, 13);
            this.lblSelectMods.TabIndex = 1;
            this.lblSelectMods.Text = "lblSelectMods";
            // 
            // chlLaunchArma
            // 
            this.chlLaunchArma.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chlLaunchArma.CheckOnClick = true;
            this.chlLaunchArma.FormattingEnabled = true;
            this.chlLaunchArma.Location = new System.Drawing.Point(8, 32);
            this.chlLaunchArma.Name = "chlLaunchArma";
            this.chlLaunchArma.Size = new System.Drawing.Size(221, 559);
            this.chlLaunchArma.TabIndex = 0;
            this.chlLaunchArma.TabStop = false;
            // 
            // tabUpload
            // 
            this.tabUpload.Controls.Add(this.grpMd5Calc);
            this.tabUpload.Location = new System.Drawing.Point(4, 22);
            this.tabUpload.Name = "tabUpload";
            this.tabUpload.Padding = new System.Windows.Forms.Padding(3);
            this.tabUpload.Size = new System.Drawing.Size(838, 639);
            this.tabUpload.TabIndex = 1;
            this.tabUpload.Text = "tabUpload";
            this.tabUpload.UseVisualStyleBackColor = true;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.grpCacheSettings);
            this.tabSettings.Controls.Add(this.grpVarious);
            this.tabSettings.Controls.Add(this.grpAdvancedSettings);
            this.tabSettings.Controls.Add(this.grpGameDirDefrag);
            this.tabSettings.Controls.Add(this.grpModsExtraInfo);
            this.tabSettings.Controls.Add(this.grpExternalApplicationPaths);
            this.tabSettings.Controls.Add(this.grpPassWordGenerator);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(838, 639);
            this.tabSettings.TabIndex = 4;
            this.tabSettings.Text = "tabSettings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // grpCacheSettings
            // 
            this.grpCacheSettings.Controls.Add(this.btnOpenCacheQuery);
            this.grpCacheSettings.Controls.Add(this.chkUseQuickAutoRefreshCache);
            this.grpCacheSettings.Controls.Add(this.btnOpenCacheGenerator);
            this.grpCacheSettings.Controls.Add(this.lblRefreshCacheAfterDays);
            this.grpCacheSettings.Controls.Add(this.numCacheKeepDays);
            this.grpCacheSettings.Controls.Add(this.chkUseCacheAutoRefresh);
            this.grpCacheSettings.Controls.Add(this.chkUseCache);
            this.grpCacheSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCacheSettings.Location = new System.Drawing.Point(3, 573);
            this.grpCacheSettings.Name = "grpCacheSettings";
            this.grpCacheSettings.Size = new System.Drawing.Size(832, 66);
            this.grpCacheSettings.TabIndex = 6;
            this.grpCacheSettings.TabStop = false;
            this.grpCacheSettings.Text = "grpCacheSettings";
            // 
            // btnOpenCacheQuery
            // 
            this.btnOpenCacheQuery.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOpenCacheQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenCacheQuery.Location = new System.Drawing.Point(660, 38);
            this.btnOpenCacheQuery.Name = "btnOpenCacheQuery";
            this.btnOpenCacheQuery.Size = new System.Drawing.Size(166, 23);
            this.btnOpenCacheQuery.TabIndex = 6;
            this.btnOpenCacheQuery.Text = "btnOpenCacheQuery";
            this.btnOpenCacheQuery.UseVisualStyleBackColor = true;
            this.btnOpenCacheQuery.Click += new System.EventHandler(this.btnOpenCacheQuery_Click);
            // 
            // chkUseQuickAutoRefreshCache
            // 
            this.chkUseQuickAutoRefreshCache.AutoSize = true;
            this.chkUseQuickAutoRefreshCache.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseQuickAutoRefreshCache.Location = new System.Drawing.Point(334, 19);
            this.chkUseQuickAutoRefreshCache.Name = "chkUseQuickAutoRefreshCache";
            this.chkUseQuickAutoRefreshCache.Size = new System.Drawing.Size(181, 17);
            this.chkUseQuickAutoRefreshCache.TabIndex = 5;
            this.chkUseQuickAutoRefreshCache.Text = "chkUseQuickAutoRefreshCache";
            this.chkUseQuickAutoRefreshCache.UseVisualStyleBackColor = true;
            this.chkUseQuickAutoRefreshCache.CheckedChanged += new System.EventHandler(this.chkUseQuickAutoRefreshCache_CheckedChanged);
            // 
            // btnOpenCacheGenerator
            // 
            this.btnOpenCacheGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenCacheGenerator.Location = new System.Drawing.Point(660, 13);
            this.btnOpenCacheGenerator.Name = "btnOpenCacheGenerator";
            this.btnOpenCacheGenerator.Size = new System.Drawing.Size(166, 23);
            this.btnOpenCacheGenerator.TabIndex = 4;
            this.btnOpenCacheGenerator.Text = "btnOpenCacheGenerator";
            this.btnOpenCacheGenerator.UseVisualStyleBackColor = true;
            this.btnOpenCacheGenerator.Click += new System.EventHandler(this.btnOpenCacheManager_Click);
            // 
            // lblRefreshCacheAfterDays
            // 
            this.lblRefreshCacheAfterDays.AutoSize = true;
            this.lblRefreshCacheAfterDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefreshCacheAfterDays.Location = new System.Drawing.Point(331, 43);
            this.lblRefreshCacheAfterDays.Name = "lblRefreshCacheAfterDays";
            this.lblRefreshCacheAfterDays.Size = new System.Drawing.Size(131, 13);
            this.lblRefreshCacheAfterDays.TabIndex = 3;
            this.lblRefreshCacheAfterDays.Text = "lblRefreshCacheAfterDays";
            // 
            // numCacheKeepDays
            // 
            this.numCacheKeepDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numCacheKeepDays.Location = new System.Drawing.Point(494, 39);
            this.numCacheKeepDays.Name = "numCacheKeepDays";
            this.numCacheKeepDays.Size = new System.Drawing.Size(43, 20);
            this.numCacheKeepDays.TabIndex = 2;
            this.numCacheKeepDays.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numCacheKeepDays.ValueChanged += new System.EventHandler(this.numCacheKeepDays_ValueChanged);
            // 
            // chkUseCacheAutoRefresh
            // 
            this.chkUseCacheAutoRefresh.AutoSize = true;
            this.chkUseCacheAutoRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseCacheAutoRefresh.Location = new System.Drawing.Point(9, 42);
            this.chkUseCacheAutoRefresh.Name = "chkUseCacheAutoRefresh";
            this.chkUseCacheAutoRefresh.Size = new System.Drawing.Size(153, 17);
            this.chkUseCacheAutoRefresh.TabIndex = 1;
            this.chkUseCacheAutoRefresh.Text = "chkUseAutoRefreshCache";
            this.chkUseCacheAutoRefresh.UseVisualStyleBackColor = true;
            this.chkUseCacheAutoRefresh.CheckedChanged += new System.EventHandler(this.chkUseCacheAutoRefresh_CheckedChanged);
            // 
            // chkUseCache
            // 
            this.chkUseCache.AutoSize = true;
            this.chkUseCache.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseCache.Location = new System.Drawing.Point(9, 19);
            this.chkUseCache.Name = "chkUseCache";
            this.chkUseCache.Size = new System.Drawing.Size(94, 17);
            this.chkUseCache.TabIndex = 0;
            this.chkUseCache.Text = "chkUseCache";
            this.chkUseCache.UseVisualStyleBackColor = true;
            this.chkUseCache.CheckedChanged += new System.EventHandler(this.chkUseCache_CheckedChanged);
            // 
            // grpVarious
            // 
            this.grpVarious.Controls.Add(this.btnDeleteServersDat);
            this.grpVarious.Controls.Add(this.chkTryLocalCopy);
            this.grpVarious.Controls.Add(this.cmbLanguage);
            this.grpVarious.Controls.Add(this.chkAutoDownload);
            this.grpVarious.Controls.Add(this.chkEnableOpenServerHlp);
            this.grpVarious.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpVarious.Location = new System.Drawing.Point(3, 414);
            this.grpVarious.Name = "grpVarious";
            this.grpVarious.Size = new System.Drawing.Size(832, 73);
            this.grpVarious.TabIndex = 5;
            this.grpVarious.TabStop = false;
            this.grpVarious.Text = "grpVarious";
            // 
            // btnDeleteServersDat
            // 
            this.btnDeleteServersDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteServersDat.Location = new System.Drawing.Point(334, 36);
            this.btnDeleteServersDat.Name = "btnDeleteServersDat";
            this.btnDeleteServersDat.Size = new System.Drawing.Size(215, 23);
            this.btnDeleteServersDat.TabIndex = 4;
            this.btnDeleteServersDat.Text = "btnDeleteServersDat";
            this.btnDeleteServersDat.UseVisualStyleBackColor = true;
            this.btnDeleteServersDat.Click += new System.EventHandler(this.btnDeleteServersDat_Click);
            // 
            // chkTryLocalCopy
            // 
            this.chkTryLocalCopy.AutoSize = true;
            this.chkTryLocalCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTryLocalCopy.Location = new System.Drawing.Point(9, 42);
            this.chkTryLocalCopy.Name = "chkTryLocalCopy";
            this.chkTryLocalCopy.Size = new System.Drawing.Size(109, 17);
            this.chkTryLocalCopy.TabIndex = 3;
            this.chkTryLocalCopy.Text = "chkTryLocalCopy";
            this.chkTryLocalCopy.UseVisualStyleBackColor = true;
            this.chkTryLocalCopy.CheckedChanged += new System.EventHandler(this.chkTryLocalCopy_CheckedChanged);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "English",
            "Deutsch",
            "Français",
            "Nederlands",
            "Español",
            "Norsk"});
            this.cmbLanguage.Location = new System.Drawing.Point(697, 40);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(129, 21);
            this.cmbLanguage.TabIndex = 2;
            // 
            // chkAutoDownload
            // 
            this.chkAutoDownload.AutoSize = true;
            this.chkAutoDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoDownload.Location = new System.Drawing.Point(9, 19);
            this.chkAutoDownload.Name = "chkAutoDownload";
            this.chkAutoDownload.Size = new System.Drawing.Size(114, 17);
            this.chkAutoDownload.TabIndex = 1;
            this.chkAutoDownload.Text = "chkAutoDownload";
            this.chkAutoDownload.UseVisualStyleBackColor = true;
            // 
            // chkEnableOpenServerHlp
            // 
            this.chkEnableOpenServerHlp.AutoSize = true;
            this.chkEnableOpenServerHlp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableOpenServerHlp.Location = new System.Drawing.Point(354, 13);
            this.chkEnableOpenServerHlp.Name = "chkEnableOpenServerHlp";
            this.chkEnableOpenServerHlp.Size = new System.Drawing.Size(150, 17);
            this.chkEnableOpenServerHlp.TabIndex = 0;
            this.chkEnableOpenServerHlp.Text = "chkEnableOpenServerHlp";
            this.chkEnableOpenServerHlp.UseVisualStyleBackColor = true;
            this.chkEnableOpenServerHlp.Visible = false;
            // 
            // grpAdvancedSettings
            // 
            this.grpAdvancedSettings.Controls.Add(this.btnInstallDSCheckSignatures);
            this.grpAdvancedSettings.Controls.Add(this.btnInstallDSSignFile);
            this.grpAdvancedSettings.Controls.Add(this.btnInstallDSCreateKey);
            this.grpAdvancedSettings.Controls.Add(this.lblCompressionAlgorithm);
            this.grpAdvancedSettings.Controls.Add(this.cmbCompression);
            this.grpAdvancedSettings.Controls.Add(this.chkEnableUpload);
            this.grpAdvancedSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAdvancedSettings.Location = new System.Drawing.Point(3, 493);
            this.grpAdvancedSettings.Name = "grpAdvancedSettings";
            this.grpAdvancedSettings.Size = new System.Drawing.Size(832, 74);
            this.grpAdvancedSettings.TabIndex = 4;
            this.grpAdvancedSettings.TabStop = false;
            this.grpAdvancedSettings.Text = "grpAdvancedSettings";
            // 
            // lblCompressionAlgorithm
            // 
            this.lblCompressionAlgorithm.AutoSize = true;
            this.lblCompressionAlgorithm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionAlgorithm.Location = new System.Drawing.Point(614, 26);
            this.lblCompressionAlgorithm.Name = "lblCompressionAlgorithm";
            this.lblCompressionAlgorithm.Size = new System.Drawing.Size(120, 13);
            this.lblCompressionAlgorithm.TabIndex = 2;
            this.lblCompressionAlgorithm.Text = "lblCompressionAlgorithm";
            // 
            // cmbCompression
            // 
            this.cmbCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompression.FormattingEnabled = true;
            this.cmbCompression.Items.AddRange(new object[] {
            ".zip",
            ".7z"});
            this.cmbCompression.Location = new System.Drawing.Point(764, 23);
            this.cmbCompression.Name = "cmbCompression";
            this.cmbCompression.Size = new System.Drawing.Size(62, 21);
            this.cmbCompression.TabIndex = 1;
            // 
            // chkEnableUpload
            // 
            this.chkEnableUpload.AutoSize = true;
            this.chkEnableUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableUpload.Location = new System.Drawing.Point(9, 25);
            this.chkEnableUpload.Name = "chkEnableUpload";
            this.chkEnableUpload.Size = new System.Drawing.Size(111, 17);
            this.chkEnableUpload.TabIndex = 0;
            this.chkEnableUpload.Text = "chkEnableUpload";
            this.chkEnableUpload.UseVisualStyleBackColor = true;
            // 
            // grpGameDirDefrag
            // 
            this.grpGameDirDefrag.Controls.Add(this.btnDefragGameDir);
            this.grpGameDirDefrag.Controls.Add(this.btnInstallContig);
            this.grpGameDirDefrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpGameDirDefrag.Location = new System.Drawing.Point(3, 261);
            this.grpGameDirDefrag.Name = "grpGameDirDefrag";
            this.grpGameDirDefrag.Size = new System.Drawing.Size(832, 52);
            this.grpGameDirDefrag.TabIndex = 2;
            this.grpGameDirDefrag.TabStop = false;
            this.grpGameDirDefrag.Text = "grpGameDirDefrag";
            // 
            // btnDefragGameDir
            // 
            this.btnDefragGameDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefragGameDir.Location = new System.Drawing.Point(113, 19);
            this.btnDefragGameDir.Name = "btnDefragGameDir";
            this.btnDefragGameDir.Size = new System.Drawing.Size(215, 23);
            this.btnDefragGameDir.TabIndex = 0;
            this.btnDefragGameDir.Text = "btnDefragGameDir";
            this.btnDefragGameDir.UseVisualStyleBackColor = true;
            this.btnDefragGameDir.Click += new System.EventHandler(this.btnDefragGameDir_Click);
            // 
            // btnInstallContig
            // 
            this.btnInstallContig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstallContig.Location = new System.Drawing.Point(334, 19);
            this.btnInstallContig.Name = "btnInstallContig";
            this.btnInstallContig.Size = new System.Drawing.Size(215, 23);
            this.btnInstallContig.TabIndex = 1;
            this.btnInstallContig.Text = "btnInstallContig";
            this.btnInstallContig.UseVisualStyleBackColor = true;
            this.btnInstallContig.Click += new System.EventHandler(this.btnInstallContig_Click);
            // 
            // grpModsExtraInfo
            // 
            this.grpModsExtraInfo.Controls.Add(this.txtAddonsExtraInfoURL);
            this.grpModsExtraInfo.Controls.Add(this.lblModInfoSearchPath);
            this.grpModsExtraInfo.Controls.Add(this.btnUseArmaInfoModInfo);
            this.grpModsExtraInfo.Controls.Add(this.btnUseArmaHolicModInfo);
            this.grpModsExtraInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpModsExtraInfo.Location = new System.Drawing.Point(3, 180);
            this.grpModsExtraInfo.Name = "grpModsExtraInfo";
            this.grpModsExtraInfo.Size = new System.Drawing.Size(832, 75);
            this.grpModsExtraInfo.TabIndex = 1;
            this.grpModsExtraInfo.TabStop = false;
            this.grpModsExtraInfo.Text = "grpModsExtraInfo";
            // 
            // txtAddonsExtraInfoURL
            // 
            this.txtAddonsExtraInfoURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddonsExtraInfoURL.Location = new System.Drawing.Point(113, 19);
            this.txtAddonsExtraInfoURL.Name = "txtAddonsExtraInfoURL";
            this.txtAddonsExtraInfoURL.Size = new System.Drawing.Size(713, 20);
            this.txtAddonsExtraInfoURL.TabIndex = 0;
            this.txtAddonsExtraInfoURL.TextChanged += new System.EventHandler(this.txtAddonsExtraInfoURL_TextChanged);
            // 
            // lblModInfoSearchPath
            // 
            this.lblModInfoSearchPath.AutoSize = true;
            this.lblModInfoSearchPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModInfoSearchPath.Location = new System.Drawing.Point(7, 22);
            this.lblModInfoSearchPath.Name = "lblModInfoSearchPath";
            this.lblModInfoSearchPath.Size = new System.Drawing.Size(112, 13);
            this.lblModInfoSearchPath.TabIndex = 48;
            this.lblModInfoSearchPath.Text = "lblModInfoSearchPath";
            // 
            // btnUseArmaInfoModInfo
            // 
            this.btnUseArmaInfoModInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUseArmaInfoModInfo.Location = new System.Drawing.Point(334, 44);
            this.btnUseArmaInfoModInfo.Name = "btnUseArmaInfoModInfo";
            this.btnUseArmaInfoModInfo.Size = new System.Drawing.Size(215, 23);
            this.btnUseArmaInfoModInfo.TabIndex = 2;
            this.btnUseArmaInfoModInfo.Text = "btnUseArmaInfoModInfo";
            this.btnUseArmaInfoModInfo.UseVisualStyleBackColor = true;
            this.btnUseArmaInfoModInfo.Click += new System.EventHandler(this.btnUseArmaInfoModInfo_Click);
            // 
            // btnUseArmaHolicModInfo
            // 
            this.btnUseArmaHolicModInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUseArmaHolicModInfo.Location = new System.Drawing.Point(113, 44);
            this.btnUseArmaHolicModInfo.Name = "btnUseArmaHolicModInfo";
            this.btnUseArmaHolicModInfo.Size = new System.Drawing.Size(215, 23);
            this.btnUseArmaHolicModInfo.TabIndex = 1;
            this.btnUseArmaHolicModInfo.Text = "btnUseArmaHolicModInfo";
            this.btnUseArmaHolicModInfo.UseVisualStyleBackColor = true;
            this.btnUseArmaHolicModInfo.Click += new System.EventHandler(this.btnUseArmaHolicModInfo_Click);
            // 
            // grpExternalApplicationPaths
            // 
            this.grpExternalApplicationPaths.Controls.Add(this.btnBrowseArmaDir);
            this.grpExternalApplicationPaths.Controls.Add(this.txtArmaEXEPath);
            this.grpExternalApplicationPaths.Controls.Add(this.lblArmaDir);
            this.grpExternalApplicationPaths.Controls.Add(this.txtArmaDir);
            this.grpExternalApplicationPaths.Controls.Add(this.btnDetectArmaExePath);
            this.grpExternalApplicationPaths.Controls.Add(this.lblTSPath);
            this.grpExternalApplicationPaths.Controls.Add(this.btnBrowseTIRPath);
            this.grpExternalApplicationPaths.Controls.Add(this.txtTeamSpeakPath);
            this.grpExternalApplicationPaths.Controls.Add(this.btnBrowseTSOverlayPath);
            this.grpExternalApplicationPaths.Controls.Add(this.btnDetectArmaDir);
            this.grpExternalApplicationPaths.Controls.Add(this.btnBrowseTSPath);
            this.grpExternalApplicationPaths.Controls.Add(this.btnDetectTSPath);
            this.grpExternalApplicationPaths.Controls.Add(this.lblTSOverlayPath);
            this.grpExternalApplicationPaths.Controls.Add(this.txtTSOverlayPath);
            this.grpExternalApplicationPaths.Controls.Add(this.btnDetectTSOverlayPath);
            this.grpExternalApplicationPaths.Controls.Add(this.lblTIRPath);
            this.grpExternalApplicationPaths.Controls.Add(this.btnBrowseArmaExe);
            this.grpExternalApplicationPaths.Controls.Add(this.txtTIRPath);
            this.grpExternalApplicationPaths.Controls.Add(this.btnDetectTirPath);
            this.grpExternalApplicationPaths.Controls.Add(this.lblArmaExeLocation);
            this.grpExternalApplicationPaths.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpExternalApplicationPaths.Location = new System.Drawing.Point(3, 3);
            this.grpExternalApplicationPaths.Name = "grpExternalApplicationPaths";
            this.grpExternalApplicationPaths.Size = new System.Drawing.Size(832, 171);
            this.grpExternalApplicationPaths.TabIndex = 0;
            this.grpExternalApplicationPaths.TabStop = false;
            this.grpExternalApplicationPaths.Text = "grpExternalApplicationPaths";
            // 
            // btnBrowseArmaDir
            // 
            this.btnBrowseArmaDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseArmaDir.Location = new System.Drawing.Point(743, 24);
            this.btnBrowseArmaDir.Name = "btnBrowseArmaDir";
            this.btnBrowseArmaDir.Size = new System.Drawing.Size(83, 23);
            this.btnBrowseArmaDir.TabIndex = 2;
            this.btnBrowseArmaDir.Text = "btnBrowseArmaDir";
            this.btnBrowseArmaDir.UseVisualStyleBackColor = true;
            this.btnBrowseArmaDir.Click += new System.EventHandler(this.btnBrowseArmaDir_Click);
            // 
            // txtArmaEXEPath
            // 
            this.txtArmaEXEPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArmaEXEPath.Location = new System.Drawing.Point(165, 53);
            this.txtArmaEXEPath.Name = "txtArmaEXEPath";
            this.txtArmaEXEPath.Size = new System.Drawing.Size(484, 20);
            this.txtArmaEXEPath.TabIndex = 3;
            this.txtArmaEXEPath.TextChanged += new System.EventHandler(this.txtArmaEXEPath_TextChanged);
            // 
            // lblArmaDir
            // 
            this.lblArmaDir.AutoSize = true;
            this.lblArmaDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArmaDir.Location = new System.Drawing.Point(6, 29);
            this.lblArmaDir.Name = "lblArmaDir";
            this.lblArmaDir.Size = new System.Drawing.Size(54, 13);
            this.lblArmaDir.TabIndex = 29;
            this.lblArmaDir.Text = "lblArmaDir";
            // 
            // txtArmaDir
            // 
            this.txtArmaDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArmaDir.Location = new System.Drawing.Point(165, 26);
            this.txtArmaDir.Name = "txtArmaDir";
            this.txtArmaDir.Size = new System.Drawing.Size(484, 20);
            this.txtArmaDir.TabIndex = 0;
            this.txtArmaDir.TextChanged += new System.EventHandler(this.txtArmaDir_TextChanged);
            // 
            // btnDetectArmaExePath
            // 
            this.btnDetectArmaExePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetectArmaExePath.Location = new System.Drawing.Point(655, 51);
            this.btnDetectArmaExePath.Name = "btnDetectArmaExePath";
            this.btnDetectArmaExePath.Size = new System.Drawing.Size(83, 23);
            this.btnDetectArmaExePath.TabIndex = 4;
            this.btnDetectArmaExePath.Text = "btnDetectArmaExePath";
            this.btnDetectArmaExePath.UseVisualStyleBackColor = true;
            this.btnDetectArmaExePath.Click += new System.EventHandler(this.btnDetectArmaExePath_Click);
            // 
            // lblTSPath
            // 
            this.lblTSPath.AutoSize = true;
            this.lblTSPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTSPath.Location = new System.Drawing.Point(6, 83);
            this.lblTSPath.Name = "lblTSPath";
            this.lblTSPath.Size = new System.Drawing.Size(53, 13);
            this.lblTSPath.TabIndex = 31;
            this.lblTSPath.Text = "lblTSPath";
            // 
            // btnBrowseTIRPath
            // 
            this.btnBrowseTIRPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseTIRPath.Location = new System.Drawing.Point(743, 131);
            this.btnBrowseTIRPath.Name = "btnBrowseTIRPath";
            this.btnBrowseTIRPath.Size = new System.Drawing.Size(83, 23);
            this.btnBrowseTIRPath.TabIndex = 14;
            this.btnBrowseTIRPath.Text = "btnBrowseTIRPath";
            this.btnBrowseTIRPath.UseVisualStyleBackColor = true;
            this.btnBrowseTIRPath.Click += new System.EventHandler(this.btnBrowseTIRPath_Click);
            // 
            // txtTeamSpeakPath
            // 
            this.txtTeamSpeakPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTeamSpeakPath.Location = new System.Drawing.Point(165, 80);
            this.txtTeamSpeakPath.Name = "txtTeamSpeakPath";
            this.txtTeamSpeakPath.Size = new System.Drawing.Size(484, 20);
            this.txtTeamSpeakPath.TabIndex = 6;
            this.txtTeamSpeakPath.TextChanged += new System.EventHandler(this.txtTeamSpeakPath_TextChanged);
            // 
            // btnBrowseTSOverlayPath
            // 
            this.btnBrowseTSOverlayPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseTSOverlayPath.Location = new System.Drawing.Point(743, 104);
            this.btnBrowseTSOverlayPath.Name = "btnBrowseTSOverlayPath";
            this.btnBrowseTSOverlayPath.Size = new System.Drawing.Size(83, 23);
            this.btnBrowseTSOverlayPath.TabIndex = 11;
            this.btnBrowseTSOverlayPath.Text = "btnBrowseTSOverlayPath";
            this.btnBrowseTSOverlayPath.UseVisualStyleBackColor = true;
            this.btnBrowseTSOverlayPath.Click += new System.EventHandler(this.btnBrowseTSOverlayPath_Click);
            // 
            // btnDetectArmaDir
            // 
            this.btnDetectArmaDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetectArmaDir.Location = new System.Drawing.Point(655, 24);
            this.btnDetectArmaDir.Name = "btnDetectArmaDir";
            this.btnDetectArmaDir.Size = new System.Drawing.Size(83, 23);
            this.btnDetectArmaDir.TabIndex = 1;
            this.btnDetectArmaDir.Text = "btnDetectArmaDir";
            this.btnDetectArmaDir.UseVisualStyleBackColor = true;
            this.btnDetectArmaDir.Click += new System.EventHandler(this.btnDetectArmaDir_Click);
            // 
            // btnBrowseTSPath
            // 
            this.btnBrowseTSPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseTSPath.Location = new System.Drawing.Point(743, 77);
            this.btnBrowseTSPath.Name = "btnBrowseTSPath";
            this.btnBrowseTSPath.Size = new System.Drawing.Size(83, 23);
            this.btnBrowseTSPath.TabIndex = 8;
            this.btnBrowseTSPath.Text = "btnBrowseTSPath";
            this.btnBrowseTSPath.UseVisualStyleBackColor = true;
            this.btnBrowseTSPath.Click += new System.EventHandler(this.btnBrowseTSPath_Click);
            // 
            // btnDetectTSPath
            // 
            this.btnDetectTSPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetectTSPath.Location = new System.Drawing.Point(655, 78);
            this.btnDetectTSPath.Name = "btnDetectTSPath";
            this.btnDetectTSPath.Size = new System.Drawing.Size(83, 23);
            this.btnDetectTSPath.TabIndex = 7;
            this.btnDetectTSPath.Text = "btnDetectTSPath";
            this.btnDetectTSPath.UseVisualStyleBackColor = true;
            this.btnDetectTSPath.Click += new System.EventHandler(this.btnDetectTSPath_Click);
            // 
            // lblTSOverlayPath
            // 
            this.lblTSOverlayPath.AutoSize = true;
            this.lblTSOverlayPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTSOverlayPath.Location = new System.Drawing.Point(6, 110);
            this.lblTSOverlayPath.Name = "lblTSOverlayPath";
            this.lblTSOverlayPath.Size = new System.Drawing.Size(89, 13);
            this.lblTSOverlayPath.TabIndex = 35;
            this.lblTSOverlayPath.Text = "lblTSOverlayPath";
            // 
            // txtTSOverlayPath
            // 
            this.txtTSOverlayPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTSOverlayPath.Location = new System.Drawing.Point(165, 107);
            this.txtTSOverlayPath.Name = "txtTSOverlayPath";
            this.txtTSOverlayPath.Size = new System.Drawing.Size(484, 20);
            this.txtTSOverlayPath.TabIndex = 9;
            this.txtTSOverlayPath.TextChanged += new System.EventHandler(this.txtTSOverlayPath_TextChanged);
            // 
            // btnDetectTSOverlayPath
            // 
            this.btnDetectTSOverlayPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetectTSOverlayPath.Location = new System.Drawing.Point(655, 105);
            this.btnDetectTSOverlayPath.Name = "btnDetectTSOverlayPath";
            this.btnDetectTSOverlayPath.Size = new System.Drawing.Size(83, 23);
            this.btnDetectTSOverlayPath.TabIndex = 10;
            this.btnDetectTSOverlayPath.Text = "btnDetectTSOverlayPath";
            this.btnDetectTSOverlayPath.UseVisualStyleBackColor = true;
            this.btnDetectTSOverlayPath.Click += new System.EventHandler(this.btnDetectTSOverlayPath_Click);
            // 
            // lblTIRPath
            // 
            this.lblTIRPath.AutoSize = true;
            this.lblTIRPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTIRPath.Location = new System.Drawing.Point(6, 138);
            this.lblTIRPath.Name = "lblTIRPath";
            this.lblTIRPath.Size = new System.Drawing.Size(57, 13);
            this.lblTIRPath.TabIndex = 42;
            this.lblTIRPath.Text = "lblTIRPath";
            // 
            // btnBrowseArmaExe
            // 
            this.btnBrowseArmaExe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseArmaExe.Location = new System.Drawing.Point(743, 51);
            this.btnBrowseArmaExe.Name = "btnBrowseArmaExe";
            this.btnBrowseArmaExe.Size = new System.Drawing.Size(83, 23);
            this.btnBrowseArmaExe.TabIndex = 5;
            this.btnBrowseArmaExe.Text = "btnBrowseArmaExe";
            this.btnBrowseArmaExe.UseVisualStyleBackColor = true;
            this.btnBrowseArmaExe.Click += new System.EventHandler(this.btnBrowsArmaExe_Click);
            // 
            // txtTIRPath
            // 
            this.txtTIRPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTIRPath.Location = new System.Drawing.Point(165, 134);
            this.txtTIRPath.Name = "txtTIRPath";
            this.txtTIRPath.Size = new System.Drawing.Size(484, 20);
            this.txtTIRPath.TabIndex = 12;
            this.txtTIRPath.TextChanged += new System.EventHandler(this.txtTIRPath_TextChanged);
            // 
            // btnDetectTirPath
            // 
            this.btnDetectTirPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetectTirPath.Location = new System.Drawing.Point(655, 132);
            this.btnDetectTirPath.Name = "btnDetectTirPath";
            this.btnDetectTirPath.Size = new System.Drawing.Size(83, 23);
            this.btnDetectTirPath.TabIndex = 13;
            this.btnDetectTirPath.Text = "btnDetectTirPath";
            this.btnDetectTirPath.UseVisualStyleBackColor = true;
            this.btnDetectTirPath.Click += new System.EventHandler(this.btnDetectTirPath_Click);
            // 
            // lblArmaExeLocation
            // 
            this.lblArmaExeLocation.AutoSize = true;
            this.lblArmaExeLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArmaExeLocation.Location = new System.Drawing.Point(6, 56);
            this.lblArmaExeLocation.Name = "lblArmaExeLocation";
            this.lblArmaExeLocation.Size = new System.Drawing.Size(100, 13);
            this.lblArmaExeLocation.TabIndex = 45;
            this.lblArmaExeLocation.Text = "lblArmaExeLocation";
            // 
            // grpPassWordGenerator
            // 
            this.grpPassWordGenerator.Controls.Add(this.lblPutPwdInModfolders);
            this.grpPassWordGenerator.Controls.Add(this.txtOutputModPWD);
            this.grpPassWordGenerator.Controls.Add(this.txtGenModPWD);
            this.grpPassWordGenerator.Controls.Add(this.lblPWD);
            this.grpPassWordGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPassWordGenerator.Location = new System.Drawing.Point(3, 319);
            this.grpPassWordGenerator.Name = "grpPassWordGenerator";
            this.grpPassWordGenerator.Size = new System.Drawing.Size(832, 89);
            this.grpPassWordGenerator.TabIndex = 3;
            this.grpPassWordGenerator.TabStop = false;
            this.grpPassWordGenerator.Text = "grpPassWordGenerator";
            // 
            // lblPutPwdInModfolders
            // 
            this.lblPutPwdInModfolders.AutoSize = true;
            this.lblPutPwdInModfolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPutPwdInModfolders.Location = new System.Drawing.Point(110, 45);
            this.lblPutPwdInModfolders.Name = "lblPutPwdInModfolders";
            this.lblPutPwdInModfolders.Size = new System.Drawing.Size(115, 13);
            this.lblPutPwdInModfolders.TabIndex = 3;
            this.lblPutPwdInModfolders.Text = "lblPutPwdInModfolders";
            // 
            // txtOutputModPWD
            // 
            this.txtOutputModPWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputModPWD.Location = new System.Drawing.Point(113, 61);
            this.txtOutputModPWD.Name = "txtOutputModPWD";
            this.txtOutputModPWD.Size = new System.Drawing.Size(381, 20);
            this.txtOutputModPWD.TabIndex = 1;
            // 
            // txtGenModPWD
            // 
            this.txtGenModPWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGenModPWD.Location = new System.Drawing.Point(113, 22);
            this.txtGenModPWD.Name = "txtGenModPWD";
            this.txtGenModPWD.Size = new System.Drawing.Size(381, 20);
            this.txtGenModPWD.TabIndex = 0;
            this.txtGenModPWD.TextChanged += new System.EventHandler(this.txtGenModPWD_TextChanged);
            // 
            // lblPWD
            // 
            this.lblPWD.AutoSize = true;
            this.lblPWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPWD.Location = new System.Drawing.Point(7, 22);
            this.lblPWD.Name = "lblPWD";
            this.lblPWD.Size = new System.Drawing.Size(43, 13);
            this.lblPWD.TabIndex = 0;
            this.lblPWD.Text = "lblPWD";
            // 
            // tabBrowser
            // 
            this.tabBrowser.Location = new System.Drawing.Point(4, 22);
            this.tabBrowser.Name = "tabBrowser";
            this.tabBrowser.Padding = new System.Windows.Forms.Padding(3);
            this.tabBrowser.Size = new System.Drawing.Size(838, 639);
            this.tabBrowser.TabIndex = 5;
            this.tabBrowser.Text = "tabBrowser";
            this.tabBrowser.UseVisualStyleBackColor = true;
            // 
            // TrayIcon
            // 
            this.TrayIcon.ContextMenuStrip = this.cmsTrayIcon;
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Text = "Dorvevan\'s Arma Addon Sync";
            this.TrayIcon.DoubleClick += new System.EventHandler(this.TrayIcon_DoubleClick);
            // 
            // cmsTrayIcon
            // 
            this.cmsTrayIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TrayIconRestore,
            this.TrayIconClose});
            this.cmsTrayIcon.Name = "cmsTrayIcon";
            this.cmsTrayIcon.Size = new System.Drawing.Size(124, 48);
            // 
            // TrayIconRestore
            // 
            this.TrayIconRestore.Name = "TrayIconRestore";
            this.TrayIconRestore.Size = new System.Drawing.Size(123, 22);
            this.TrayIconRestore.Text = "Restore";
            this.TrayIconRestore.Click += new System.EventHandler(this.TrayIconRestore_Click);
            // 
            // TrayIconClose
            // 
            this.TrayIconClose.Name = "TrayIconClose";
            this.TrayIconClose.Size = new System.Drawing.Size(123, 22);
            this.TrayIconClose.Text = "Close";
            this.TrayIconClose.Click += new System.EventHandler(this.TrayIconClose_Click);
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemUpdate,
            this.MenuItemApplicationFolder,
            this.cmbServers,
            this.btnAddServer,
            this.btnStatusToolStripMenuItem,
            this.btnAboutToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(846, 25);
            this.MainMenu.TabIndex = 7;
            this.MainMenu.Text = "menuStrip1";
            // 
            // MenuItemUpdate
            // 
            this.MenuItemUpdate.Name = "MenuItemUpdate";
            this.MenuItemUpdate.Size = new System.Drawing.Size(102, 21);
            this.MenuItemUpdate.Text = "MenuItemUpdate";
            this.MenuItemUpdate.Click += new System.EventHandler(this.MenuItemUpdate_Click);
            // 
            // MenuItemApplicationFolder
            // 
            this.MenuItemApplicationFolder.Name = "MenuItemApplicationFolder";
            this.MenuItemApplicationFolder.Size = new System.Drawing.Size(149, 21);
            this.MenuItemApplicationFolder.Text = "MenuItemApplicationFolder";
            this.MenuItemApplicationFolder.Click += new System.EventHandler(this.MenuItemApplicationFolder_Click);
            // 
            // cmbServers
            // 
            this.cmbServers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbServers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbServers.Name = "cmbServers";
            this.cmbServers.Size = new System.Drawing.Size(300, 21);
            this.cmbServers.Text = "cmbServers";
            // 
            // btnAddServer
            // 
            this.btnAddServer.Name = "btnAddServer";
            this.btnAddServer.Size = new System.Drawing.Size(86, 21);
            this.btnAddServer.Text = "btnAddServer";
            this.btnAddServer.Click += new System.EventHandler(this.btnAddServer_Click);
            // 
            // btnStatusToolStripMenuItem
            // 
            this.btnStatusToolStripMenuItem.Name = "btnStatusToolStripMenuItem";
            this.btnStatusToolStripMenuItem.Size = new System.Drawing.Size(12, 21);
            // 
            // btnAboutToolStripMenuItem
            // 
            this.btnAboutToolStripMenuItem.Name = "btnAboutToolStripMenuItem";
            this.btnAboutToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            this.btnAboutToolStripMenuItem.Text = "btnAbout";
            this.btnAboutToolStripMenuItem.Click += new System.EventHandler(this.btnAboutToolStripMenuItem_Click);
            // 
            // btnInstallDSCreateKey
            // 
            this.btnInstallDSCreateKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstallDSCreateKey.Location = new System.Drawing.Point(126, 21);
            this.btnInstallDSCreateKey.Name = "btnInstallDSCreateKey";
            this.btnInstallDSCreateKey.Size = new System.Drawing.Size(155, 23);
            this.btnInstallDSCreateKey.TabIndex = 3;
            this.btnInstallDSCreateKey.Text = "btnInstallDSCreateKey";
            this.btnInstallDSCreateKey.UseVisualStyleBackColor = true;
            this.btnInstallDSCreateKey.Click += new System.EventHandler(this.btnInstallDSCreateKey_Click);
            // 
            // btnInstallDSSignFile
            // 
            this.btnInstallDSSignFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstallDSSignFile.Location = new System.Drawing.Point(126, 45);
            this.btnInstallDSSignFile.Name = "btnInstallDSSignFile";
            this.btnInstallDSSignFile.Size = new System.Drawing.Size(155, 23);
            this.btnInstallDSSignFile.TabIndex = 4;
            this.btnInstallDSSignFile.Text = "btnInstallDSSignFile";
            this.btnInstallDSSignFile.UseVisualStyleBackColor = true;
            this.btnInstallDSSignFile.Click += new System.EventHandler(this.btnInstallDSSignFile_Click);
            // 
            // btnInstallDSCheckSignatures
            // 
            this.btnInstallDSCheckSignatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstallDSCheckSignatures.Location = new System.Drawing.Point(334, 21);
            this.btnInstallDSCheckSignatures.Name = "btnInstallDSCheckSignatures";
            this.btnInstallDSCheckSignatures.Size = new System.Drawing.Size(155, 23);
            this.btnInstallDSCheckSignatures.TabIndex = 5;
            this.btnInstallDSCheckSignatures.Text = "btnInstallDSCheckSignatures";
            this.btnInstallDSCheckSignatures.UseVisualStyleBackColor = true;
            this.btnInstallDSCheckSignatures.Click += new System.EventHandler(this.btnInstallDSCheckSignatures_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 691);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.MainTab);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorvevan\'s Arma Addon Synchroniser";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.grpMd5Calc.ResumeLayout(false);
            this.splitUpload.Panel1.ResumeLayout(false);
            this.splitUpload.Panel1.PerformLayout();
            this.splitUpload.Panel2.ResumeLayout(false);
            this.splitUpload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilesForUpload)).EndInit();
            this.grpSynchronizer.ResumeLayout(false);
            this.SplitSync.Panel1.ResumeLayout(false);
            this.SplitSync.Panel1.PerformLayout();
            this.SplitSync.Panel2.ResumeLayout(false);
            this.SplitSync.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilesForDownload)).EndInit();
            this.MainTab.ResumeLayout(false);
            this.tabServers.ResumeLayout(false);
            this.grpServers.ResumeLayout(false);
            this.splitServers.Panel1.ResumeLayout(false);
            this.splitServers.Panel2.ResumeLayout(false);
            this.splitServers.ResumeLayout(false);
            this.grpCurrentServer.ResumeLayout(false);
            this.grpImportExport.ResumeLayout(false);
            this.tabMainServerDetails.ResumeLayout(false);
            this.tabAddonServerSettings.ResumeLayout(false);
            this.tabAddonServerSettings.PerformLayout();
            this.grpWebServerAuthentication.ResumeLayout(false);
            this.grpWebServerAuthentication.PerformLayout();
            this.tabGameServerSettings.ResumeLayout(false);
            this.tabGameServerSettings.PerformLayout();
            this.tabTeamSpeakServerSettings.ResumeLayout(false);
            this.tabTeamSpeakServerSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddonFolders)).EndInit();
            this.tabSynchronize.ResumeLayout(false);
            this.tabLaunch.ResumeLayout(false);
            this.grpLaunch.ResumeLayout(false);
            this.grpLaunch.PerformLayout();
            this.grpLaunchParameters.ResumeLayout(false);
            this.grpLaunchParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGameSpyPlayers)).EndInit();
            this.tabUpload.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.grpCacheSettings.ResumeLayout(false);
            this.grpCacheSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCacheKeepDays)).EndInit();
            this.grpVarious.ResumeLayout(false);
            this.grpVarious.PerformLayout();
            this.grpAdvancedSettings.ResumeLayout(false);
            this.grpAdvancedSettings.PerformLayout();
            this.grpGameDirDefrag.ResumeLayout(false);
            this.grpModsExtraInfo.ResumeLayout(false);
            this.grpModsExtraInfo.PerformLayout();
            this.grpExternalApplicationPaths.ResumeLayout(false);
            this.grpExternalApplicationPaths.PerformLayout();
            this.grpPassWordGenerator.ResumeLayout(false);
            this.grpPassWordGenerator.PerformLayout();
            this.cmsTrayIcon.ResumeLayout(false);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
