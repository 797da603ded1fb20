/*
 * Drives the main window of a tool that keeps game add-on folders in step with a server's web
 * repository. Choosing a saved server fills the form and fetches that server's mod folder list on
 * ModFolderThread; the fetcher's event is posted back to the UI thread, which builds the folder
 * grid and may queue every folder for download. Checking compares a local folder with the server,
 * and downloading runs DorvevanPboDownloader on DownloadThread, whose progress and completion
 * events come back through Invoke and move on through the ModsToDownload queue. SwitchButtons
 * brackets each long step: off at the start, on again when it ends. Server admins can zip and
 * checksum folders for upload, and other handlers store settings, manage the server list file and
 * install outside tools; started with -auto, the form only runs the repository generator and
 * closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using SubSonic;
using ICSharpCode.SharpZipLib.Zip;
using CH.Galletia.Dorvevan.GameTools.GameServerInfo;
using ArmaAddonSynchroniser.Properties;
using System.Deployment.Application;

namespace ArmaAddonSynchroniser
{
    public partial class MainForm : Form
    {
        string GameStatus;
        /// <summary>
        /// Loaded from ServerList.dat in MainForm_Load when that file exists, otherwise empty.
        /// Saving and removing serialize this one instance, and deleting the file replaces it with
        /// a new empty list.
        /// </summary>
        DorvevanServerList myServerList = new DorvevanServerList();
        /// <summary>
        /// Starts as an empty server, so code that reads it before any selection has an object to
        /// read; SelectServer replaces it with the list's entry of the chosen name.
        /// </summary>
        DorvevanServer mySelectedServer = new DorvevanServer();
        /// <summary>
        /// One fetcher is shared by every server selection. SelectServer attaches its completion
        /// handler each time, and AfterModFolderDownload or UnlockServer detaches it again.
        /// </summary>
        DorvevanModFolderFetcher myModFoldersFetcher = new DorvevanModFolderFetcher();
        /// <summary>
        /// Looks up localised texts by key: control names, message keys such as msgSelectModfolder,
        /// and menu names. GetString without a culture argument resolves against the thread's UI
        /// culture, which MainForm_Load sets.
        /// </summary>
        System.Resources.ResourceManager m_ResourceManager = new System.Resources.ResourceManager(typeof(global::ArmaAddonSynchroniser.ArmaAddonSynchroniser).FullName, Assembly.GetExecutingAssembly());
        /// <summary>
        /// A queue of mod folder names to download one after another. btnDownloadAllMods_Click
        /// fills it, DownloadOneModfolder removes the folder it works on, and AfterDownload takes
        /// the next head until the queue is empty.
        /// </summary>
        ArrayList ModsToDownload = new ArrayList();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Row colours for the upload grid. The constructor sets them, and
        /// dgvFilesForUpload_RowPrePaint picks one by status.
        /// </summary>
        DataGridViewCellStyle StyleOk = new DataGridViewCellStyle();
        DataGridViewCellStyle StyleNewLocal = new DataGridViewCellStyle();
        DataGridViewCellStyle StyleNew = new DataGridViewCellStyle();
        bool TimerRunning = false;
        /// <summary>
        /// Becomes the UI culture of the UI thread on load, so resource lookups return the en-US
        /// texts, or their fallback, whatever the system language.
        /// </summary>
        public System.Globalization.CultureInfo CurrentCulture = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Per-user folder under local application data. It holds ServerList.dat and the tools that
        /// InstallTool copies.
        /// </summary>
        string ArmaAddonSyncDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync";
        /// <summary>
        /// Set by -auto. When true, MainForm_Load hands the four values below to the repository
        /// generator and closes the form without loading settings or servers.
        /// </summary>
        bool AutoRun = false;
        string AutoRunInputFolder = "";
        string AutoRunOutputFolder = "";
        string AutoRunWebpage = "";
        string AutoRunModSequence = "";

        /// <summary>
        /// These delegates carry calls from the download and fetch threads onto the UI thread
        /// through Invoke or BeginInvoke.
        /// </summary>
        delegate void UpdateProgressCallBack(int PercentDone);
        delegate void DownloadStartedCallBack(string FileName);
        delegate void ModFoldersDownloadCallBack();
        delegate void UnlockServerCallBack();
        delegate void QueryServerCallBack(QueryFinishedArguments e);

        /// <summary>
        /// Only the options matched below are read and anything else is ignored. When an option
        /// appears twice, the later value replaces the earlier one.
        /// </summary>
        public MainForm(string[] args)
        {
            InitializeComponent();
            StyleOk.BackColor = System.Drawing.Color.PaleGreen;
            StyleNewLocal.BackColor = System.Drawing.Color.LightSkyBlue;
            StyleNew.BackColor = System.Drawing.Color.LightSalmon;
            // The repository generator's batch file starts the program as
            // -auto -input="..." -output="..." -webpage="..." -modsequence="..."
            foreach (string arg in args)
            {
                // Each prefix is cut off by its own length. For "-output=D:\repo", Substring(8)
                // skips the eight characters of "-output=" and leaves "D:\repo". The command-line
                // parser has already removed the quotes from the batch file by the time the value
                // gets here.
                if (arg == "-auto")
                    AutoRun = true;
                else if (arg.StartsWith("-input="))
                    AutoRunInputFolder = arg.Substring(7);
                else if (arg.StartsWith("-output="))
                    AutoRunOutputFolder = arg.Substring(8);
                else if (arg.StartsWith("-webpage="))
                    AutoRunWebpage = arg.Substring(9);
                else if (arg.StartsWith("-modsequence="))
                    AutoRunModSequence = arg.Substring(13);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // This must come before WalkControlsRecursive and the GetString calls below, because
            // they read this thread's UI culture.
            Thread.CurrentThread.CurrentUICulture = CurrentCulture;
            WalkControlsRecursive(this);
            // Menu items and the combo's prompt are set one by one. The recursive walk only visits
            // the Controls tree, which holds no tool strip items, and it only handles labels,
            // buttons, group boxes, tab pages and check boxes.
            MenuItemUpdate.Text = m_ResourceManager.GetString("MenuItemUpdate");
            MenuItemApplicationFolder.Text = m_ResourceManager.GetString("MenuItemApplicationFolder");
            btnAddServer.Text = m_ResourceManager.GetString("btnAddServer");
            btnAboutToolStripMenuItem.Text = m_ResourceManager.GetString("btnAbout");
            cmbServers.Text = m_ResourceManager.GetString("cmbServers");
            DorvevanErrorClass.CheckDirectory(ArmaAddonSyncDir);

            // Automatic mode: the generator runs modally with the command-line values, and the
            // form closes as soon as it returns. No server list, setting or cache refresh is
            // touched.
            if (AutoRun)
            {
                RepositryGenerator myGenerator = new RepositryGenerator();
                myGenerator.AutoRun = true;
                myGenerator.AutoRunInputFolder = AutoRunInputFolder;
                myGenerator.AutoRunOutputFolder = AutoRunOutputFolder;
                myGenerator.AutoRunWebpage = AutoRunWebpage;
                myGenerator.AutoRunModSequence = AutoRunModSequence;
                myGenerator.ShowDialog();
                Close();
                return;
            }

            // Showing a setting in a control whose handler the designer wires (txtArmaDir, chkTryLocalCopy, ...) saves the
            // settings again; the handlers wired below come after, so showing theirs saves nothing.
            txtArmaDir.Text = Settings.Default.GameDir;
            txtArmaEXEPath.Text = Settings.Default.ArmaEXEPath;
            txtTeamSpeakPath.Text = Settings.Default.TeamspeakPath;
            txtTSOverlayPath.Text = Settings.Default.TeamspeakOverlayPath;
            txtTIRPath.Text = Settings.Default.TIRPath;
            txtAddonsExtraInfoURL.Text = Settings.Default.AddonsExtraInfoURL;
            chkUseCache.Checked = Settings.Default.UseCache;
            chkUseCacheAutoRefresh.Checked = Settings.Default.UseAutoRefreshCache;
            chkUseQuickAutoRefreshCache.Checked = Settings.Default.UseQuickAutoRefreshCache;
            chkTryLocalCopy.Checked = Settings.Default.TryLocalCopy;
            numCacheKeepDays.Value = Settings.Default.CacheKeepDays;
            chkEnableUpload.Checked = Settings.Default.ShowUpload;
            chkEnableOpenServerHlp.Checked = Settings.Default.ViewServerHelpFile;
            chkAutoDownload.Checked = Settings.Default.AutoDownloadAll;
            // The stored string must equal one of the combo's items; otherwise nothing is
            // selected.
            cmbCompression.SelectedItem = Settings.Default.DownloadExtension;
            chkLNoSplash.Checked = Settings.Default.LaunchSplash;
            chkLMaxMem.Checked = Settings.Default.LaunchMaxMem;
            txtLaunchMaxMem.Text = Settings.Default.LaunchMaxMemValue;
            chkLWorld.Checked = Settings.Default.LaunchWorld;
            chkLExtraParameter.Checked = Settings.Default.LaunchUseExtraParameter;
            txtLaunchExtraParam.Text = Settings.Default.LaunchExtraParameter;

            // chkEnableUpload's handler asks a Yes/No question, so attaching it before the restore
            // above would raise that question on every start where ShowUpload is true.
            chkEnableUpload.CheckedChanged += new EventHandler(chkEnableUpload_CheckedChanged);
            chkLNoSplash.CheckedChanged += new EventHandler(chkLaunchNoSplash_CheckedChanged);
            chkLMaxMem.CheckedChanged += new EventHandler(chkLaunchMaxMem_CheckedChanged);
            chkLWorld.CheckedChanged += new EventHandler(chkLaunchWorld_CheckedChanged);
            chkLExtraParameter.CheckedChanged += new EventHandler(chkLaunchExtraParameter_CheckedChanged);
            txtLaunchExtraParam.TextChanged += new EventHandler(txtLaunchExtraParam_TextChanged);
            chkEnableOpenServerHlp.CheckedChanged += new EventHandler(chkEnableOpenServerHlp_CheckedChanged);
            chkAutoDownload.CheckedChanged += new EventHandler(chkAutoDownload_CheckedChanged);
            cmbCompression.SelectedIndexChanged += new EventHandler(cmbCompression_SelectedIndexChanged);

            // The upload tab is removed only here, at start. That is why
            // chkEnableUpload_CheckedChanged asks for a restart.
            if (!Settings.Default.ShowUpload)
            {
                MainTab.TabPages.Remove(tabUpload);
            }

            if (File.Exists(ArmaAddonSyncDir + "\\ServerList.dat"))
            {
                myServerList = new DorvevanServerSerializer().DeSerializeNow();
            }
            // Items are added before the selection handler is attached. The handler is attached
            // before the default server is selected, so the selection at start runs SelectServer
            // and its folder fetch.
            cmbServers.Items.AddRange(myServerList.Servers.ToArray());
            cmbServers.SelectedIndexChanged += new EventHandler(cmbServers_SelectedIndexChanged);
            DorvevanServer myDefaultServer = myServerList.FindServerByName(Settings.Default.DefaultServer);
            // FindServerByName's result is used only when the combo holds it, so an unknown or
            // empty default name leaves nothing selected.
            if (cmbServers.Items.Contains(myDefaultServer))
            {
                cmbServers.SelectedItem = myDefaultServer;
            }

            // The checksum cache of the game folder is refreshed when it is older than the days to keep.
            if (Settings.Default.UseCache && Settings.Default.UseAutoRefreshCache && Settings.Default.CacheLastRefresh.AddDays((double)Settings.Default.CacheKeepDays) < DateTime.Now)
            {
                // With CacheKeepDays 7 and a last refresh ten days ago, the last refresh plus 7
                // days lies in the past and the generator runs; after five days it does not. The
                // generator is shown modeless in its automatic mode, so the main window stays
                // usable.
                CacheGenerator myCacheGenerator = new CacheGenerator();
                myCacheGenerator.BasePath = Settings.Default.GameDir;
                myCacheGenerator.AutoRun = true;
                myCacheGenerator.Show();
            }
        }

        /// <summary>
        /// Translates captions recursively. A control of one of the listed kinds takes the resource
        /// string named after its Name when such a string exists, and keeps its designer text
        /// otherwise. The children of every control are visited, whether or not the control itself
        /// was translated.
        /// </summary>
        private void WalkControlsRecursive(Control Container)
        {
            foreach (Control C in Container.Controls)
            {
                if ((C is Label || C is Button || C is GroupBox || C is TabPage || C is CheckBox) && m_ResourceManager.GetString(C.Name) != null)
                {
                    C.Text = m_ResourceManager.GetString(C.Name);
                }
                if (C.Controls.Count > 0)
                {
                    WalkControlsRecursive(C);
                }
            }
        }


        /// <summary>
        /// Runs on the UI thread only. PercentDone has to lie between the progress bar's Minimum
        /// and Maximum, or setting Value throws.
        /// </summary>
        private void UpdateProgress(int PercentDone)
        {
            prgDownloadCurrentFile.Value = PercentDone;
            lblPercentageComplete.Text = PercentDone.ToString() + " %";
        }

        private void myDownloader_ProgressChanged(object sender, DownloadEventArgs e)
        {
            // Raised on the download thread. Invoke blocks that thread until the UI thread has
            // updated the bar and label.
            UpdateProgressCallBack d = new UpdateProgressCallBack(UpdateProgress);
            Invoke(d, new object[] { e.PercentDone });
        }

        /// <summary>
        /// Called from MainForm_FormClosing. Abort raises a ThreadAbortException inside the running
        /// download.
        /// </summary>
        private void StopThread()
        {
            // Only DownloadThread is aborted here. ModFolderThread, the folder fetch, is not
            // touched.
            if (DownloadThread != null)
                if (DownloadThread.IsAlive)
                    DownloadThread.Abort();
        }


        private void DownloadStarted(string FileName)
        {

            // msgDownloading is a format string whose {0} takes the file name.
            lblCurrentFile.Text = string.Format(m_ResourceManager.GetString("msgDownloading"), FileName);
        }

        private void myDownloader_DownloadStarted(object sender, DownloadStartEventArgs e)
        {
            DownloadStartedCallBack d = new DownloadStartedCallBack(DownloadStarted);
            Invoke(d, new object[] { e.FileName });

        }


        /// <summary>
        /// Upload check: compares the local folder with the server folder and shows the result in
        /// the upload grid. The guard tests txtDirectory while the work uses txtLocalFolder; the
        /// two TextChanged handlers keep them equal. The third argument is true here and false in
        /// the download paths. Afterwards any Zips folder in the local folder is deleted.
        /// </summary>
        private void btnCheckUploadFiles_Click(object sender, EventArgs e)
        {
            SwitchButtons(false);
            if (ArmaIsRunning(m_ResourceManager))
            {
                SwitchButtons(true);
                return;
            }
            if (txtAddonURL.Text == "" || txtDirectory.Text == "")
            {
                SwitchButtons(true);
                MessageBox.Show(m_ResourceManager.GetString("msgSelectModfolder"));
                return;
            }
            string AddonURL = txtAddonURL.Text;
            string LocalFolder = txtLocalFolder.Text;
            dgvFilesForUpload.DataSource = Synchronise.BuildFileList(AddonURL, LocalFolder, true, txtAddonUserName.Text, txtAddonPassWord.Text);
            RemoveZipDir(txtLocalFolder.Text + @"\Zips");
            SwitchButtons(true);
        }

        /// <summary>
        /// Builds the upload set in a fixed order: refresh the file list, unmark rows that exist
        /// only locally, zip the marked files into Zips, write checksums, then rename the checksum
        /// file in Zips to Rem_MD5Sum.xml.
        /// </summary>
        private void btnZipFiles_Click(object sender, EventArgs e)
        {
            SwitchButtons(false);

            if (ArmaIsRunning(m_ResourceManager))
            {
                SwitchButtons(true);
                return;
            }
            if (txtAddonURL.Text == "" || txtDirectory.Text == "")
            {
                SwitchButtons(true);
                MessageBox.Show(m_ResourceManager.GetString("msgSelectModfolder"));
                return;
            }

            DorvevanCheckFileNames.CheckDirectory(txtLocalFolder.Text);
            // An empty grid gets a fresh list bound to it. When rows are present, the list is
            // built again but the returned table is not bound, so the marks the user set in the
            // grid stay in force.
            if (dgvFilesForUpload.Rows.Count == 0)
            {
                dgvFilesForUpload.PerformLayout();
                dgvFilesForUpload.DataSource = Synchronise.BuildFileList(txtAddonURL.Text, txtLocalFolder.Text, false, txtAddonUserName.Text, txtAddonPassWord.Text);

            }
            else
            {
                Synchronise.BuildFileList(txtAddonURL.Text, txtLocalFolder.Text, false, txtAddonUserName.Text, txtAddonPassWord.Text);
            }
            // This runs before the zipper reads the table, so rows with status "new local" are not
            // packed even when they are marked.
            RemoveInvalidMarkedFiles((DataTable)dgvFilesForUpload.DataSource);

            DorvevanPboZipper myZipper = new DorvevanPboZipper();
            myZipper.DestinationDir = txtLocalFolder.Text;
            myZipper.ZipDir = txtLocalFolder.Text + @"\Zips";
            myZipper.DT = (DataTable)dgvFilesForUpload.DataSource;
            myZipper.StartZipping();
            CalcMD5.CalcMD5SumsForDirectory(txtDirectory.Text, false, false);
            // File.Move throws if MD5Sum.xml is not in Zips at this point or if Rem_MD5Sum.xml
            // already exists there.
            File.Move(myZipper.ZipDir + @"\MD5Sum.xml", myZipper.ZipDir + @"\Rem_MD5Sum.xml");
            SwitchButtons(true);

        }

        /// <summary>
        /// Returns at once for a null or empty table. Only field values change inside the loop,
        /// which the row enumeration allows.
        /// </summary>
        private void RemoveInvalidMarkedFiles(DataTable myDT)
        {

            if (myDT == null || myDT.Rows.Count == 0)
                return;

            foreach (DataRow myRow in myDT.Rows)
            {

                // A boolean prints as "True", hence the lower-casing. Rows marked "new local" are
                // unmarked and never zipped.
                if (myRow["Download"].ToString().ToLower() == "true" && myRow["Status"].ToString() == "new local")
                {
                    myRow["Download"] = false;
                }
            }

        }

        /// <summary>
        /// Counts processes with this program's process name. The current process is one of them,
        /// so a count above one means another copy is running.
        /// </summary>
        public static bool AlreadyRunning()
        {
            string curProcess = Process.GetCurrentProcess().ProcessName;
            Process[] procs = Process.GetProcessesByName(curProcess);

            return procs.Length > 1;
        }

        /// <summary>
        /// Returns true when the caller must stop. If processes named "arma" exist, the user is
        /// asked: Yes asks each one to close its main window and waits, with no timeout, for it to
        /// exit, then returns false; No returns true.
        /// </summary>
        static bool ArmaIsRunning(System.Resources.ResourceManager m_ResourceManager)
        {
            String ProcName = "arma";
            Process[] procs = Process.GetProcessesByName(ProcName);
            if (procs.Length > 0)
            {
                DialogResult result1 = MessageBox.Show(m_ResourceManager.GetString("msgArmaIsRunning"), m_ResourceManager.GetString("msgWarningArmaIsRunning"), MessageBoxButtons.YesNo);
                if (result1 == DialogResult.Yes)
                {
                    foreach (Process p in procs)
                    {
                        p.CloseMainWindow();
                        p.WaitForExit();
                    }
                    return false;
                }
                else
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Deletes the folder and everything in it. Any failure, including a folder that does not
        /// exist, is logged instead of thrown, and the caller carries on.
        /// </summary>
        private void RemoveZipDir(string Directory)
        {
            try
            {
                System.IO.Directory.Delete(Directory, true);
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
            }

        }

        /// <summary>
        /// A click on a folder row, in any column except the first (the check box), points the sync
        /// tab at that folder and starts a check of it.
        /// </summary>
        private void dgvAddonFolders_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                return;
            }
            if (dgvAddonFolders.Rows.Count > 0)
            {
                string M_URL = dgvAddonFolders.CurrentRow.Cells["URL"].Value.ToString();

                // A mods URL naming a .txt list is cut back to its directory. "a/b/list.txt"
                // splits into a, b and list.txt; the loop joins all but the last with "/" and
                // leaves "a/b", to which "/" and the folder name are appended below.
                if (M_URL.Contains(".txt"))
                {
                    char[] delim = { '/' };
                    string[] U_Split = M_URL.Split(delim);
                    M_URL = "";
                    for (int U_Count = 0; U_Count < U_Split.Length - 1; U_Count++)
                    {
                        M_URL += U_Split[U_Count];
                        if (U_Count != U_Split.Length - 2)
                        {
                            M_URL += "/";
                        }
                    }
                }

                txtAddonURL.Text = M_URL + "/" + dgvAddonFolders.CurrentRow.Cells["FolderName"].Value.ToString();
                // The local folder is the game folder plus the server's local name for the remote
                // folder.
                txtDirectory.Text = txtArmaDir.Text + @"\" + mySelectedServer.RemoteToLocalName(dgvAddonFolders.CurrentRow.Cells["FolderName"].Value.ToString());
                // One empty table with the file grids' three columns is bound to both grids, so
                // results from another folder disappear. Both grids share this one instance until
                // one of them is rebound.
                DataTable EmptyDT = new DataTable();
                EmptyDT.Columns.Add("Download", System.Type.GetType("System.Boolean"));
                EmptyDT.Columns.Add("FileName", System.Type.GetType("System.String"));
                EmptyDT.Columns.Add("Status", System.Type.GetType("System.String"));
                dgvFilesForDownload.DataSource = EmptyDT;
                dgvFilesForUpload.DataSource = EmptyDT;
                MainTab.SuspendLayout();
                MainTab.SelectedTab = tabSynchronize;
                MainTab.BringToFront();
                MainTab.ResumeLayout();
                // btnCheckFiles reads txtLocalFolder, which txtDirectory's handler has just set.
                btnCheckFiles.PerformClick();
            }

        }


        private void cmbServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectServer(cmbServers.Text);
        }

        /// <summary>
        /// Loads a server into the form. It resets per-server settings and grids, copies the
        /// server's fields into the text boxes, starts the folder fetch on a background thread with
        /// the buttons off, and presets the launch check boxes.
        /// </summary>
        private void SelectServer(string ServerName)
        {
            // Cleared and saved before the fetch, so AfterModFolderDownload shows the website
            // button only if LastHelpFile has been filled again in the meantime.
            Properties.Settings.Default.LastModFolderSequence = "";
            Properties.Settings.Default.LastHelpFile = "";
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
            DataTable myDT = (DataTable)dgvFilesForDownload.DataSource;
            if (myDT != null)
            {
                myDT.Clear();
            }
            DataTable myDT2 = (DataTable)dgvFilesForUpload.DataSource;
            if (myDT2 != null)
            {
                myDT2.Clear();
            }

            // The launch tab stays selected if the user is on it. Any other tab returns to the
            // servers tab.
            if (MainTab.SelectedTab != tabLaunch)
            {
                MainTab.SelectTab(tabServers);
            }
            mySelectedServer = myServerList.FindServerByName(ServerName);
            // The handler is added on every selection and removed in AfterModFolderDownload, or in
            // UnlockServer when there was nothing to fetch.
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            myModFoldersFetcher.ModFoldersDownloaded += new DownloadListCompleteHandler(mySelectedServer_ModFoldersDownloaded);

            txtServerName.Text = mySelectedServer.Name;
            txtServerURL.Text = mySelectedServer.ModsUrl;
            txtGameServerPort.Text = mySelectedServer.GamePort.ToString();
            txtGameServerIP.Text = mySelectedServer.GameIp;
            txtGamePwd.Text = mySelectedServer.GamePwd;
            txtDirectory.Text = string.Empty;
            txtAddonURL.Text = string.Empty;

            txtTSIP.Text = mySelectedServer.TSIp;
            txtTSLogin.Text = mySelectedServer.TSUser;
            txtTSNick.Text = mySelectedServer.TSNick;
            txtTSPort.Text = mySelectedServer.TSPort.ToString();
            txtTSPwd.Text = mySelectedServer.TSPwd;
            txtTSChannel.Text = mySelectedServer.TSChannel;
            txtTSChannelPwd.Text = mySelectedServer.TSChannelPwd;

            chkTSAnonimous.Checked = mySelectedServer.TSAnonimous;

            txtModPwd.Text = mySelectedServer.ModsPwd;
            txtModSequence.Text = mySelectedServer.ModSequence;

            txtAddonUserName.Text = mySelectedServer.UserName;
            txtAddonPassWord.Text = mySelectedServer.PassWord;

            // An empty table with the folder grid's three columns. It stays bound until
            // AfterModFolderDownload binds the fetched list.
            DataTable EmptyDT = new DataTable();
            EmptyDT.Columns.Add("Download", System.Type.GetType("System.Boolean"));
            EmptyDT.Columns.Add("URL", System.Type.GetType("System.String"));
            EmptyDT.Columns.Add("FolderName", System.Type.GetType("System.String"));
            dgvAddonFolders.DataSource = EmptyDT;

            // The buttons stay off until the fetch ends in AfterModFolderDownload or UnlockServer.
            SwitchButtons(false);
            ModFolderThread = new Thread(StartModFolderDownload);
            // A fetch still running does not keep the program alive once the window is closed.
            ModFolderThread.IsBackground = true;
            ModFolderThread.Start();

            // Runs at once with the new server's GameModFolders. AfterModFolderDownload runs it
            // again once the folder list has arrived.
            CheckMods(false);
            dgvGameSpyPlayers.DataSource = null;
            txtGameSpyServerInfo.Text = "";

            // Launch options are preset from the server: the password when one is stored, TS when
            // both its address and program path are filled, and the overlay only together with TS.
            // Separately, each option is enabled only when its program file stored in the settings
            // exists, so a box can be checked and yet disabled.
            if (txtGamePwd.Text.Trim() == "")
            {
                chkLWithPwd.Checked = false;
            }
            else
            {
                chkLWithPwd.Checked = true;
            }
            // TS
            if (txtTSIP.Text.Trim() != "" && txtTeamSpeakPath.Text != "")
            {
                chkLTS.Checked = true;
            }
            else
            {
                chkLTS.Checked = false;
            }
            if (chkLTS.Checked && txtTSOverlayPath.Text != "")
            {
                chkLTSOverlay.Checked = true;
            }
            else
            {
                chkLTSOverlay.Checked = false;
            }
            if (!System.IO.File.Exists(Properties.Settings.Default.TeamspeakPath))
            {
                chkLTS.Enabled = false;
            }
            else
            {
                chkLTS.Enabled = true;
            }
            if (!System.IO.File.Exists(Properties.Settings.Default.TeamspeakOverlayPath))
            {
                chkLTSOverlay.Enabled = false;
            }
            else
            {
                chkLTSOverlay.Enabled = true;
            }
            if (!System.IO.File.Exists(Properties.Settings.Default.TIRPath))
            {
                chkLTIR.Enabled = false;
            }
            else
            {
                chkLTIR.Enabled = true;
            }
            // Cleared for the new server, and the website button is hidden; AfterModFolderDownload
            // may show the button again.
            GameStatus = string.Empty;
            btnVisitWebsite.Visible = false;

        }

        /// <summary>
        /// Runs on ModFolderThread. With no mods URL, the folder list becomes empty and the buttons
        /// are unlocked through the UI thread. Otherwise the fetcher gets this server's URL and
        /// credentials, and its ModFoldersDownloaded event leads to AfterModFolderDownload.
        /// </summary>
        private void StartModFolderDownload()
        {

            if (mySelectedServer.ModsUrl == null || mySelectedServer.ModsUrl.Trim() == "")
            {
                mySelectedServer.ModFolders = new ArrayList();
                UnlockServerInvoker(this);

            }

            else
            {
                myModFoldersFetcher.ModsUrl = mySelectedServer.ModsUrl;
                myModFoldersFetcher.UserName = mySelectedServer.UserName;
                myModFoldersFetcher.PassWord = mySelectedServer.PassWord;

                myModFoldersFetcher.GetModFolders();
                myModFoldersFetcher.ModsUrl = string.Empty;
            }

        }

        /// <summary>
        /// Runs on the UI thread after a fetch, and only this path takes over the fetched folders.
        /// Whether or not the password check passes, it ends with a folder table in the grid, a
        /// fresh CheckMods and, when AutoDownloadAll is set, the whole list queued.
        /// </summary>
        private void AfterModFolderDownload()
        {
            SwitchButtons(true);
            myModFoldersFetcher.ModFoldersDownloaded -= new DownloadListCompleteHandler(mySelectedServer_ModFoldersDownloaded);
            // The fetcher's ModsPwd is compared with the MD5 of the entered text. An empty ModsPwd
            // means no password, so any entry passes. Otherwise a mismatch, including an empty
            // entry, yields an empty folder list and a warning.
            if (CalcMD5.GetMd5SumFromString(txtModPwd.Text) == myModFoldersFetcher.ModsPwd || myModFoldersFetcher.ModsPwd == "")
            {
                mySelectedServer.ModFolders = myModFoldersFetcher.ModFolders;
            }
            else
            {
                mySelectedServer.ModFolders = new ArrayList();
                MessageBox.Show(m_ResourceManager.GetString("msgInvalidAddonPassword"));
                DorvevanErrorClass.LogError("Invalid addon password entered", Properties.Settings.Default.LogFile);
            }


            DataTable ModFoldersDT = new DataTable();
            ModFoldersDT.Columns.Add("Download", System.Type.GetType("System.Boolean"));
            ModFoldersDT.Columns.Add("URL", System.Type.GetType("System.String"));
            ModFoldersDT.Columns.Add("FolderName", System.Type.GetType("System.String"));
            DataRow myModFolderRow = ModFoldersDT.NewRow();


            // Each fetched folder becomes one row, marked for download and carrying the server's
            // mods URL. The click and download code trims that URL when it names a .txt file.
            foreach (string FN in mySelectedServer.ModFolders)
            {
                myModFolderRow = ModFoldersDT.NewRow();
                myModFolderRow["Download"] = true;
                myModFolderRow["URL"] = mySelectedServer.ModsUrl;
                myModFolderRow["FolderName"] = FN;
                ModFoldersDT.Rows.Add(myModFolderRow);
            }

            dgvAddonFolders.DataSource = ModFoldersDT;

            CheckMods(false);
            if (Properties.Settings.Default.LastHelpFile != "")
            {
                btnVisitWebsite.Visible = true;
            }


            // Queues every marked folder row through btnDownloadAllMods_Click. All rows start
            // marked.
            if (Properties.Settings.Default.AutoDownloadAll)
            {
                btnDownloadAllMods.PerformClick();
            }

        }

        void mySelectedServer_ModFoldersDownloaded(object sender)
        {
            // The fetcher raises this on its own thread. The work is posted to the UI thread and the
            // fetcher waits until it finishes. Not Invoke: under Mono a form that is still loading
            // reports no InvokeRequired, and Invoke would run the work on this thread.
            this.EndInvoke(this.BeginInvoke(new ModFoldersDownloadCallBack(AfterModFolderDownload)));
        }

        /// <summary>
        /// The counterpart of AfterModFolderDownload when no fetch took place: it unlocks the
        /// buttons and detaches the handler that SelectServer attached.
        /// </summary>
        private void UnlockServer()
        {
            SwitchButtons(true);
            myModFoldersFetcher.ModFoldersDownloaded -= new DownloadListCompleteHandler(mySelectedServer_ModFoldersDownloaded);
        }



        private void UnlockServerInvoker(object sender)
        {
            // Posted to the UI thread, as in mySelectedServer_ModFoldersDownloaded.
            this.EndInvoke(this.BeginInvoke(new UnlockServerCallBack(UnlockServer)));
        }





        /// <summary>
        /// Stores the form's values as a server entry under txtServerName and writes the whole list
        /// to disk. An empty name saves nothing.
        /// </summary>
        private void SaveServerList()
        {
            if (txtServerName.Text == "")
                return;

            // Convert.ToInt32 throws on empty or non-numeric text. The caller catches this and logs
            // it, and nothing is saved.
            myServerList.AddServer(txtServerName.Text, txtServerURL.Text, txtGameServerIP.Text,
            Convert.ToInt32(txtGameServerPort.Text), txtGamePwd.Text, mySelectedServer.GameModFolders, txtTSIP.Text,
            Convert.ToInt32(txtTSPort.Text), txtTSNick.Text, txtTSLogin.Text, txtTSPwd.Text,
            chkTSAnonimous.Checked, txtModPwd.Text, txtModSequence.Text, txtAddonUserName.Text, txtAddonPassWord.Text,
                txtTSChannel.Text, txtTSChannelPwd.Text);

            DorvevanServerSerializer myServerSerializer = new DorvevanServerSerializer();

            myServerSerializer.SerializeNow(myServerList);

        }

        /// <summary>
        /// After a save, the combo is refilled and its last entry is selected, which fires
        /// SelectServer and a fresh fetch for that server. A failure, such as a non-numeric port,
        /// is logged, and the combo stays as it was.
        /// </summary>
        private void btnSaveServer_Click(object sender, EventArgs e)
        {
            try
            {
                SaveServerList();
                cmbServers.Items.Clear();
                cmbServers.Items.AddRange(myServerList.Servers.ToArray());
                cmbServers.SelectedIndex = cmbServers.Items.Count - 1;
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
            }
        }

        /// <summary>
        /// Removes the entry named by the combo text and rewrites the file. The combo is refilled
        /// with no selection, so the form keeps showing the removed server's values.
        /// </summary>
        private void btnRemoveServer_Click(object sender, EventArgs e)
        {
            myServerList.RemoveServerByName(cmbServers.Text);
            cmbServers.Items.Clear();
            cmbServers.Items.AddRange(myServerList.Servers.ToArray());
            DorvevanServerSerializer myServerSerializer = new DorvevanServerSerializer();
            myServerSerializer.SerializeNow(myServerList);

        }

        /// <summary>
        /// Works on one queued folder. It uses the same URL trimming and folder mapping as
        /// dgvAddonFolders_CellClick, switches the buttons on, and then clicks the download button
        /// in code.
        /// </summary>
        private void DownloadOneModfolder(string ModFolder)
        {
            string MURL = mySelectedServer.ModsUrl;
            if (MURL.Contains(".txt"))
            {
                char[] delim = { '/' };
                string[] U_Split = MURL.Split(delim);
                MURL = "";
                for (int U_Count = 0; U_Count < U_Split.Length - 1; U_Count++)
                {
                    MURL += U_Split[U_Count];
                    if (U_Count != U_Split.Length - 2)
                    {
                        MURL += "/";
                    }
                }
            }

            txtAddonURL.Text = MURL + "/" + ModFolder;
            txtDirectory.Text = txtArmaDir.Text + @"\" + mySelectedServer.RemoteToLocalName(ModFolder);
            DataTable EmptyDT = new DataTable();
            EmptyDT.Columns.Add("Download", System.Type.GetType("System.Boolean"));
            EmptyDT.Columns.Add("FileName", System.Type.GetType("System.String"));
            EmptyDT.Columns.Add("Status", System.Type.GetType("System.String"));
            dgvFilesForDownload.DataSource = EmptyDT;
            dgvFilesForUpload.DataSource = EmptyDT;
            MainTab.SuspendLayout();
            MainTab.SelectedTab = tabSynchronize;
            MainTab.BringToFront();
            MainTab.ResumeLayout();
            SwitchButtons(true);
            btnDownloadCheckedFiles.PerformClick();
            // The folder leaves the queue here whether or not the click above started a download.
            // Remove drops only the first equal entry.
            ModsToDownload.Remove(ModFolder);
        }

        /// <summary>
        /// Adds every folder row whose check box is set to the queue and starts the first one; the
        /// rest follow from AfterDownload. Entries already in the queue are kept, so a second click
        /// can add a folder twice.
        /// </summary>
        private void btnDownloadAllMods_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow myRow in dgvAddonFolders.Rows)
            {
                // A null flag fails the bool cast.
                if ((bool)myRow.Cells["FolderDownload"].Value)
                    ModsToDownload.Add((string)myRow.Cells["FolderName"].Value);
            }
            if (ModsToDownload.Count > 0)
                DownloadOneModfolder(ModsToDownload[0].ToString());

        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopThread();
            StopQueryThread();
        }


        /// <summary>
        /// Attached only after MainForm_Load, so only user toggles reach it. The setting follows
        /// the answer, not the box's new state: Yes always enables upload and No always disables
        /// it, whether the box was ticked or cleared.
        /// </summary>
        private void chkEnableUpload_CheckedChanged(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show(m_ResourceManager.GetString("msgEnableUpload"), m_ResourceManager.GetString("msgServerAdminsOnly"), MessageBoxButtons.YesNo);
            if (result1 == DialogResult.Yes)
            {
                Properties.Settings.Default.ShowUpload = true;
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Reload();
                MessageBox.Show(m_ResourceManager.GetString("msgPleaseRestart"));
            }
            if (result1 == DialogResult.No)
            {
                Properties.Settings.Default.ShowUpload = false;
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Reload();
            }
        }

        private void btnLoadServerList_Click(object sender, EventArgs e)
        {
            DorvevanServerIO.SelectServerFile();

        }

        private void btnExportServerList_Click(object sender, EventArgs e)
        {
            DorvevanServerIO.SaveServerFile();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            CheckMods(true);
        }

        /// <summary>
        /// Rebuilds the launch list of local mod folders and checks those that belong to the
        /// server. With EqualToServer, the server's ModFolders decide and the mod sequence is
        /// rebuilt from the matches. Otherwise the stored GameModFolders decide and the sequence is
        /// left alone.
        /// </summary>
        private void CheckMods(bool EqualToServer)
        {
            if (!Directory.Exists(Properties.Settings.Default.GameDir))
            {
                MessageBox.Show(m_ResourceManager.GetString("msgInvalidGameDir"));
                return;
            }
            // ItemCheck is detached while items are rebuilt and checked in code, and attached
            // again at the end, so none of these changes reaches chlLaunchArma_ItemCheck. The
            // early return above comes before the detach, so on that path the handler stays
            // attached.
            chlLaunchArma.ItemCheck -= new ItemCheckEventHandler(chlLaunchArma_ItemCheck);
            // Clearing the items also drops their check marks. Each name is added only once.
            chlLaunchArma.Items.Clear();
            foreach (string s in DorvevanFindModFolders.ModFolders())
            {
                if (!chlLaunchArma.Items.Contains(s))
                {
                    chlLaunchArma.Items.Add(s);
                }
            }

            // Indices of matching items are collected here. An index can appear more than once,
            // which only checks the same item again.
            ArrayList tempList = new ArrayList();


            if (EqualToServer)
            {
                // The sequence is rebuilt as names each followed by ";": matching local folders
                // "@a" and "@b" give "@a;@b;".
                txtModSequence.Text = "";
                mySelectedServer.ModSequence = "";
                foreach (string S_Folders in mySelectedServer.ModFolders)
                {
                    int Count = 0;
                    foreach (string FN in chlLaunchArma.Items)
                    {
                        // The local folder must be the server folder's first part: a local "@ace"
                        // matches a server "@ace" or "@ace/addons", not "@acex".
                        int result = (S_Folders + "/").IndexOf(FN + "/");
                        if (result == 0)
                        {
                            tempList.Add(Count);
                            if (!txtModSequence.Text.Contains(FN + ";"))
                                txtModSequence.Text += FN + ";";
                        }
                        Count++;
                    }
                }
                foreach (int i in tempList)
                {
                    chlLaunchArma.SetItemChecked(i, true);
                }
            }
            else
            {

                // With no stored GameModFolders, the list stays fully unchecked, because Clear
                // removed all marks.
                if (mySelectedServer.GameModFolders != null)
                {
                    // first uncheck all items
                    foreach (int i in chlLaunchArma.CheckedIndices)
                    {
                        chlLaunchArma.SetItemChecked(i, false);
                    }
                    foreach (string S_Folders in mySelectedServer.GameModFolders)
                    {
                        int Count = 0;
                        foreach (string FN in chlLaunchArma.Items)
                        {
                            // Here a local name found anywhere in the stored folder counts, not
                            // only at its start: "@ace" matches "x/@ace" and also "@acex".
                            int result = S_Folders.IndexOf(FN);
                            if (result >= 0)
                            {
                                tempList.Add(Count);
                            }
                            Count++;
                        }
                    }
                    foreach (int i in tempList)
                    {
                        chlLaunchArma.SetItemChecked(i, true);
                    }
                }
            }

            chlLaunchArma.ItemCheck += new ItemCheckEventHandler(chlLaunchArma_ItemCheck);
        }

        /// <summary>
        /// The guards of the check, download and zip buttons: the game is not running and a mod folder is chosen.
        /// The buttons stay off when it returns true.
        /// </summary>
        private bool ModFolderReady(string Folder)
        {
            SwitchButtons(false);
            if (ArmaIsRunning(m_ResourceManager))
            {
                SwitchButtons(true);
                return false;
            }
            if (txtAddonURL.Text == "" || Folder == "")
            {
                SwitchButtons(true);
                MessageBox.Show(m_ResourceManager.GetString("msgSelectModfolder"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the chosen folder against the server, shows the result in the download grid, and
        /// then deletes the folder's Zips folder.
        /// </summary>
        private void btnCheckFiles_Click(object sender, EventArgs e)
        {
            if (!ModFolderReady(txtLocalFolder.Text))
                return;
            dgvFilesForDownload.DataSource = Synchronise.BuildFileList(txtAddonURL.Text, txtLocalFolder.Text, false, txtAddonUserName.Text, txtAddonPassWord.Text);
            RemoveZipDir(txtLocalFolder.Text + @"\Zips");
            SwitchButtons(true);
        }

        /// <summary>
        /// Downloads the marked files of the current folder on DownloadThread. The buttons stay off
        /// until AfterDownload.
        /// </summary>
        private void btnDownloadCheckedFiles_Click(object sender, EventArgs e)
        {
            if (!ModFolderReady(txtLocalFolder.Text))
                return;
            // A folder queued by btnDownloadAllMods arrives with an empty list, which is checked first.
            if (dgvFilesForDownload.Rows.Count == 0)
            {
                dgvFilesForDownload.DataSource = Synchronise.BuildFileList(txtAddonURL.Text, txtLocalFolder.Text, false, txtAddonUserName.Text, txtAddonPassWord.Text);
            }
            DataTable DT = (DataTable)dgvFilesForDownload.DataSource;
            // With TryLocalCopy on, matching files found elsewhere in the game folder are copied
            // instead of fetched. SilentMode is on while a queue of folders is being worked
            // through.
            if (Settings.Default.TryLocalCopy && DT != null && DT.Rows.Count > 0)
            {
                DorvevanFileSearcher mySearcher = new DorvevanFileSearcher();
                mySearcher.DT = DT;
                mySearcher.ArmaDirectory = txtArmaDir.Text;
                mySearcher.ModDirectory = txtLocalFolder.Text;
                mySearcher.SilentMode = ModsToDownload.Count > 0;
                mySearcher.CompareAndCopy();
                mySearcher.PrintResult();
                // Files copied from the game folder are not downloaded again.
                foreach (DataRow myRow in DT.Rows)
                {
                    if (mySearcher.FoundMD5List.Contains(myRow["MD5"].ToString()))
                        myRow["Download"] = false;
                }
            }
            // The downloader gets the table, URL, credentials and folders; it writes zips to Zips
            // and unpacks them into the mod folder. Its three events are raised on DownloadThread
            // and reach the UI through Invoke.
            DorvevanPboDownloader myDownloader = new DorvevanPboDownloader();
            myDownloader.DT = DT;
            myDownloader.TargetUrl = txtAddonURL.Text;
            myDownloader.DestinationDir = txtLocalFolder.Text + @"\Zips";
            myDownloader.UnzipDir = txtLocalFolder.Text;
            myDownloader.UserName = txtAddonUserName.Text;
            myDownloader.PassWord = txtAddonPassWord.Text;
            myDownloader.ProgressChanged += new DownloadProgressHandler(myDownloader_ProgressChanged);
            myDownloader.DownloadStarted += new DownloadStartHandler(myDownloader_DownloadStarted);
            myDownloader.AllDownloadsComplete += new DorvevanPboDownloader.AllDownloadsCompleteHandler(myDownloader_AllDownloadsComplete);
            // A foreground thread. StopThread aborts it from MainForm_FormClosing.
            DownloadThread = new Thread(myDownloader.StartDownload);
            DownloadThread.Start();
        }

        private void myDownloader_AllDownloadsComplete(object sender)
        {
            // The downloader has already removed its Zips folder; the files are checked again on the UI thread.
            Invoke(new MethodInvoker(AfterDownload));
        }

        /// <summary>
        /// Re-enables the buttons, checks the folder again so the grid shows its new state, and
        /// then starts the next queued folder, if there is one.
        /// </summary>
        private void AfterDownload()
        {
            SwitchButtons(true);
            lblCurrentFile.Text = m_ResourceManager.GetString("msgDownloadFinished");
            btnCheckFiles.PerformClick();
            if (ModsToDownload.Count > 0)
            {
                DownloadOneModfolder(ModsToDownload[0].ToString());
            }
        }

        private void btnBrowse1_Click(object sender, EventArgs e)
        {
            BrowseFolder(txtLocalFolder, "msgSelectDirectory");
        }

        private void btnBrowse2_Click(object sender, EventArgs e)
        {
            BrowseFolder(txtDirectory, "msgSelectDirectory");
        }

        /// <summary>
        /// Opens a folder chooser at the box's current path, and only OK writes the chosen path
        /// back. Description is a resource key.
        /// </summary>
        private void BrowseFolder(TextBox Target, string Description)
        {
            FolderBrowserDialog FBD = new FolderBrowserDialog();
            FBD.Description = m_ResourceManager.GetString(Description);
            FBD.SelectedPath = Target.Text;
            if (FBD.ShowDialog() == DialogResult.OK)
            {
                Target.Text = FBD.SelectedPath;
            }
        }

        /// <summary>
        /// txtDirectory and txtLocalFolder mirror each other. The inequality test ends the echo:
        /// setting one fires the other's handler, which finds the two equal and does nothing.
        /// </summary>
        private void txtDirectory_TextChanged(object sender, EventArgs e)
        {
            if (txtLocalFolder.Text != txtDirectory.Text)
                txtLocalFolder.Text = txtDirectory.Text;
        }

        private void txtLocalFolder_TextChanged(object sender, EventArgs e)
        {
            if (txtDirectory.Text != txtLocalFolder.Text)
                txtDirectory.Text = txtLocalFolder.Text;
        }

        private void btnZip_Click(object sender, EventArgs e)
        {
            if (!ModFolderReady(txtDirectory.Text))
                return;
            DorvevanCheckFileNames.CheckDirectory(txtDirectory.Text);
            CalcMD5.CalcMD5SumsForDirectoryRepositry(txtDirectory.Text, true, false, txtDirectory.Text + @"\Zips");
            SwitchButtons(true);
        }

        /// <summary>
        /// Colours each upload row by its UplStatus: "ok" green, "new local" blue, "new" or
        /// "changed" salmon. Any other status keeps the row's current style.
        /// </summary>
        private void dgvFilesForUpload_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            string status = dgvFilesForUpload.Rows[e.RowIndex].Cells["UplStatus"].Value.ToString();
            if (status == "ok")
                dgvFilesForUpload.Rows[e.RowIndex].DefaultCellStyle = StyleOk;
            else if (status == "new local")
                dgvFilesForUpload.Rows[e.RowIndex].DefaultCellStyle = StyleNewLocal;
            else if (status == "new" | status == "changed")
                dgvFilesForUpload.Rows[e.RowIndex].DefaultCellStyle = StyleNew;
        }

        private void btnFullRepositryGenerator_Click(object sender, EventArgs e)
        {
            new RepositryGenerator().Show();
        }

        private void btnOpenCacheManager_Click(object sender, EventArgs e)
        {
            CacheGenerator myCacheGenerator = new CacheGenerator();
            myCacheGenerator.BasePath = txtArmaDir.Text;
            myCacheGenerator.Show();
        }

        private void btnOpenCacheQuery_Click(object sender, EventArgs e)
        {
            new CacheQueryTool().Show();
        }

        /// <summary>
        /// After a confirmed delete, the in-memory list is replaced with an empty one and the combo
        /// is cleared. A delete that throws is logged and leaves both untouched.
        /// </summary>
        private void btnDeleteServersDat_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(m_ResourceManager.GetString("btnDeleteServersDat") + "?", "ServerList.dat", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                File.Delete(ArmaAddonSyncDir + "\\ServerList.dat");
                myServerList = new DorvevanServerList();
                cmbServers.Items.Clear();
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
            }
        }

        private void btnVisitWebsite_Click(object sender, EventArgs e)
        {
            LaunchBrowser();
        }

        private void tabMainServerDetails_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The tabs stand on the left, so their captions are drawn here, horizontally.
            TabPage Page = tabMainServerDetails.TabPages[e.Index];
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, Page.Text, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void btnUseArmaHolicModInfo_Click(object sender, EventArgs e)
        {
            txtAddonsExtraInfoURL.Text = "http://www.armaholic.com/list.php?c=addons&s=#KEYWORD#";
        }

        private void btnUseArmaInfoModInfo_Click(object sender, EventArgs e)
        {
            txtAddonsExtraInfoURL.Text = "http://www.armedassault.info/index.php?cat=addons&search=#KEYWORD#";
        }

        private void btnBrowseArmaDir_Click(object sender, EventArgs e)
        {
            BrowseFolder(txtArmaDir, "msgSelectArmaDirectory");
        }

        private void btnBrowsArmaExe_Click(object sender, EventArgs e)
        {
            DorvevanFileDialog.Open(txtArmaEXEPath, "*.exe", m_ResourceManager.GetString("msgSelectArmaExe"));
        }

        private void btnBrowseTSPath_Click(object sender, EventArgs e)
        {
            DorvevanFileDialog.Open(txtTeamSpeakPath, "*.exe", m_ResourceManager.GetString("msgSelectTSExe"));
        }

        private void btnBrowseTSOverlayPath_Click(object sender, EventArgs e)
        {
            DorvevanFileDialog.Open(txtTSOverlayPath, "*.exe", m_ResourceManager.GetString("msgSelectTSOExe"));
        }

        private void btnBrowseTIRPath_Click(object sender, EventArgs e)
        {
            DorvevanFileDialog.Open(txtTIRPath, "*.exe", m_ResourceManager.GetString("msgSelectTIRExe"));
        }

        /// <summary>
        /// Reads the install folder through the Registry helper and tries ReadVista64 when the
        /// first read gives nothing. A thrown error is logged and treated like an empty result,
        /// which shows the warning.
        /// </summary>
        private void btnDetectArmaDir_Click(object sender, EventArgs e)
        {
            string GameDir = null;
            try
            {
                GameDir = Registry.Read("MAIN");
                if (string.IsNullOrEmpty(GameDir))
                    GameDir = Registry.ReadVista64("MAIN");
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.LogError(ex.Message, Settings.Default.LogFile);
            }
            if (string.IsNullOrEmpty(GameDir))
                MessageBox.Show(m_ResourceManager.GetString("msgWarnCannotFindArmaDir"));
            else
                txtArmaDir.Text = GameDir;
        }

        /// <summary>
        /// The game executable is searched for under the chosen game folder; the other programs are
        /// searched for under Program Files.
        /// </summary>
        private void btnDetectArmaExePath_Click(object sender, EventArgs e)
        {
            DetectProgram(txtArmaEXEPath, txtArmaDir.Text, "arma.exe", "msgWarnCannotFindArmaExe");
        }

        private void btnDetectTSPath_Click(object sender, EventArgs e)
        {
            DetectProgram(txtTeamSpeakPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "TeamSpeak.exe", "msgWarnCannotFindTSExe");
        }

        private void btnDetectTSOverlayPath_Click(object sender, EventArgs e)
        {
            DetectProgram(txtTSOverlayPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "TSOverlay.exe", "msgWarnCannotFindTSOExe");
        }

        private void btnDetectTirPath_Click(object sender, EventArgs e)
        {
            DetectProgram(txtTIRPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "TrackIR*.exe", "msgWarnCannotFindTIRExe");
        }

        /// <summary>
        /// DirSearchClean returns an empty string when nothing is found; the warning named by the
        /// resource key is then shown and the box keeps its text.
        /// </summary>
        private void DetectProgram(TextBox Target, string Folder, string FileName, string Warning)
        {
            string Found = new DorvevanFileSearcher().DirSearchClean(Folder, FileName, true);
            if (Found == "")
                MessageBox.Show(m_ResourceManager.GetString(Warning));
            else
                Target.Text = Found;
        }

        /// <summary>
        /// The installation steps are shown before the file chooser. The success message follows
        /// only a completed copy.
        /// </summary>
        private void btnInstallContig_Click(object sender, EventArgs e)
        {
            MessageBox.Show(m_ResourceManager.GetString("msgContigInstallationSteps"));
            if (InstallTool("contig.exe"))
                MessageBox.Show(m_ResourceManager.GetString("msgContigInstalled"));
        }

        /// <summary>
        /// Unlike ArmaIsRunning, this does not offer to close the game; it refuses. It then starts
        /// the installed contig.exe with -s and the game folder followed by \*.*. Close releases
        /// this form's handle to the process without waiting for it or stopping it.
        /// </summary>
        private void btnDefragGameDir_Click(object sender, EventArgs e)
        {
            if (Process.GetProcessesByName("arma").Length > 0)
            {
                MessageBox.Show(m_ResourceManager.GetString("msgCannotDefragArmaRunning"));
                return;
            }
            if (!File.Exists(ArmaAddonSyncDir + "\\contig.exe"))
            {
                MessageBox.Show(m_ResourceManager.GetString("msgPleaseInstallContig"));
                return;
            }
            Process process = new Process();
            try
            {
                process.StartInfo.FileName = ArmaAddonSyncDir + "\\contig.exe";
                process.StartInfo.Arguments = "-s \"" + txtArmaDir.Text + "\\*.*\"";
                process.Start();
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
            }
            finally
            {
                process.Close();
            }
        }

        private void btnInstallDSCheckSignatures_Click(object sender, EventArgs e)
        {
            InstallTool("DSCheckSignatures.exe");
        }

        private void btnInstallDSSignFile_Click(object sender, EventArgs e)
        {
            InstallTool("DSSignFile.exe");
        }

        private void btnInstallDSCreateKey_Click(object sender, EventArgs e)
        {
            InstallTool("DSCreateKey.exe");
        }

        /// <summary>
        /// Lets the user pick an outside tool and copies it into the ArmaAddonSync folder under the name it is started by.
        /// </summary>
        private bool InstallTool(string ToolName)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter offers the exact tool name first and any .exe second. The copy is always
            // saved under ToolName, overwriting an earlier one.
            ofd.Filter = ToolName + "|" + ToolName + "|*.exe|*.exe";
            ofd.Title = ToolName;
            if (ofd.ShowDialog() != DialogResult.OK)
                return false;
            try
            {
                DorvevanErrorClass.CheckDirectory(ArmaAddonSyncDir);
                File.Copy(ofd.FileName, ArmaAddonSyncDir + "\\" + ToolName, true);
                return true;
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
                return false;
            }
        }

        private void btnAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Product name and version come from the assembly's attributes.
            MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, m_ResourceManager.GetString("btnAbout"));
        }
    }
}
