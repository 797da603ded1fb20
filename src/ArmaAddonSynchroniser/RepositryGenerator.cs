/*
 * Main form for building an addon repository and managing addon keys. GetModFolders passes the
 * input, output, webpage and mod sequence to the shared RepositryBuilder and shows the folders it
 * finds in the grid, all marked Active. GenerateRepositry copies the active rows back to the
 * builder and runs the build on a BackgroundWorker, which reports to the progress bar. When the
 * build completes, the output folder opens in Explorer. Each text box writes its value to the user
 * settings on every change. When AutoRun and its folder fields are set before the form loads, Load
 * fills the boxes, builds without user input and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using ArmaAddonSynchroniser;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Reflection;

namespace ArmaAddonSynchroniser
{
    public partial class RepositryGenerator : Form
    {
        /// <summary>
        /// Supplies the display text for controls, looked up by control name in
        /// WalkControlsRecursive.
        /// </summary>
        private ResourceManager m_ResourceManager = new System.Resources.ResourceManager("ArmaAddonSynchroniser.ArmaAddonSynchroniser", Assembly.GetExecutingAssembly());
        public CultureInfo CurrentCulture = new CultureInfo("en-US");
        /// <summary>
        /// This one builder is shared by the folder listing, the build, the signature checks and
        /// key creation. Its folder list and paths are whatever the last caller set.
        /// </summary>
        RepositryBuilder builder = new RepositryBuilder();
        BackgroundWorker bgWorkerBuildRepositry = new BackgroundWorker();
        DataTable DTModFolders = new DataTable();

        /// <summary>
        /// These fields must be set before the form is shown, because Load reads them only once.
        /// </summary>
        public Boolean AutoRun = false;
        public String AutoRunInputFolder = "";
        public String AutoRunOutputFolder = "";
        public String AutoRunWebpage = "";
        public String AutoRunModSequence = "";

        public RepositryGenerator()
        {
            InitializeComponent();
        }

        private void btnGenerateRepositry_Click(object sender, EventArgs e)
        {
            GenerateRepositry();
        }

        void GenerateRepositry()
        {
            try
            {
                if (AutoRun)
                { builder.AutoRun = true; }
                // Disabled here and re-enabled in RunWorkerCompleted, which prevents a second
                // RunWorkerAsync while the worker is busy.
                btnGenerateRepositry.Enabled = false;
                // Narrows the builder's folder list to the Active rows before the worker takes the
                // builder.
                DTModfoldersToArrayList();
                lblWorking.Text = "Working... Please be patiënt, this might take a while";
                bgWorkerBuildRepositry.RunWorkerAsync(new RepositryBuilderWorkerInfo(builder));
            }
            catch (Exception Ex)
            {
                DorvevanErrorClass.LogError(Ex.Message, Properties.Settings.Default.LogFile);
            }
        }

        private void btnBrowseInputDir_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog FBD = new System.Windows.Forms.FolderBrowserDialog();
            FBD.Description = "Please select the input folder.";
            FBD.ShowNewFolderButton = false;
            FBD.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (FBD.ShowDialog() == DialogResult.OK)
            {
                txtInputDir.Text = FBD.SelectedPath;
            }
        }

        private void btnBrowseOutputDir_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog FBD = new System.Windows.Forms.FolderBrowserDialog();
            FBD.Description = "Please select the output folder.";
            FBD.ShowNewFolderButton = false;
            FBD.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (FBD.ShowDialog() == DialogResult.OK)
            {
                txtOutputDir.Text = FBD.SelectedPath;
            }
        }

        private void btnGetModFolders_Click(object sender, EventArgs e)
        {
            GetModFolders();
        }

        void GetModFolders()
        {
            try
            {
                dgvModfoldersForRepositry.DataSource = null;
                builder.InputDir = txtInputDir.Text;
                builder.OutputDir = txtOutputDir.Text;

                // SetTextBoxes has already copied the AutoRun values into the boxes. The
                // assignments from the text boxes below therefore give the builder the same mod
                // sequence and webpage.
                if (AutoRun)
                {
                    builder.InputDir = AutoRunInputFolder;
                    builder.OutputDir = AutoRunOutputFolder;
                    builder.Webpage = AutoRunWebpage;
                    builder.ModSequence = AutoRunModSequence;
                }
                builder.ModSequence = txtModSequence.Text;
                builder.Webpage = txtWebpage.Text;

                builder.GetAllModfolders();
                ModFoldersToDataTable();
                // The build is enabled only after a folder list exists. Load disables it for that
                // reason.
                btnGenerateRepositry.Enabled = true;
            }
            catch (Exception Ex)
            {
                DorvevanErrorClass.LogError(Ex.Message, Properties.Settings.Default.LogFile);
            }
        }

        void ModFoldersToDataTable()
        {
            try
            {
                // A new table is built on each call, and every folder starts checked. The column
                // names match the grid columns' DataPropertyName values, so the designer columns
                // bind to them.
                DataTable DT = new DataTable();
                DT.Columns.Add("Active", Type.GetType("System.Boolean"));
                DT.Columns.Add("Folder", Type.GetType("System.String"));
                DataRow DR;

                foreach (String Folder in builder.ModfoldersForRepositry)
                {
                    DR = DT.NewRow();
                    DR["Active"] = true;
                    DR["Folder"] = Folder;
                    DT.Rows.Add(DR);
                }

                dgvModfoldersForRepositry.DataSource = DT;
            }
            catch (Exception Ex)
            {
                DorvevanErrorClass.LogError(Ex.Message, Properties.Settings.Default.LogFile);
            }
        }

        void DTModfoldersToArrayList()
        {
            try
            {
                ArrayList AL = new ArrayList();
                foreach (DataGridViewRow Row in dgvModfoldersForRepositry.Rows)
                {
                    // A cell without a Boolean throws here. The catch then leaves the builder's
                    // previous list untouched, because the list is assigned only after the loop.
                    if ((Boolean)Row.Cells["Active"].Value)
                    {
                        AL.Add(Row.Cells["Folder"].Value.ToString());
                    }
                }
                builder.ModfoldersForRepositry = AL;
            }
            catch (Exception Ex)
            {
                DorvevanErrorClass.LogError(Ex.Message, Properties.Settings.Default.LogFile);
            }
        }

        private void RepositryGenerator_Load(object sender, EventArgs e)
        {
            // The UI culture must be set before the lookup, because GetString uses the current UI
            // culture.
            Thread.CurrentThread.CurrentUICulture = CurrentCulture;
            WalkControlsRecursive(this);
            SetTextBoxes();

            // The handlers are wired before DoAutoRun, which can start the worker straight away.
            bgWorkerBuildRepositry.WorkerReportsProgress = true;
            bgWorkerBuildRepositry.WorkerSupportsCancellation = true;
            bgWorkerBuildRepositry.DoWork += new DoWorkEventHandler(bgWorkerBuildRepositry_DoWork);
            bgWorkerBuildRepositry.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerBuildRepositry_RunWorkerCompleted);
            bgWorkerBuildRepositry.ProgressChanged += new ProgressChangedEventHandler(bgWorkerBuildRepositry_ProgressChanged);

            btnGenerateRepositry.Enabled = false;

            DoAutoRun(AutoRun);
        }

        private void WalkControlsRecursive(Control Container)
        {
            foreach (Control C in Container.Controls)
            {
                // Only these control kinds are relabelled. Text boxes keep their contents, and
                // grid columns are not in Controls.
                if (C is Label || C is Button || C is GroupBox || C is TabPage || C is CheckBox)
                {
                    C.Text = m_ResourceManager.GetString(C.Name);
                }

                if (C.Controls.Count > 0)
                {
                    WalkControlsRecursive(C);
                }
            }
        }

        void bgWorkerBuildRepositry_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pgbProgress.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread, so it can update controls directly. In AutoRun mode the success
        /// box is skipped so nothing waits for input.
        /// </summary>
        void bgWorkerBuildRepositry_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblWorking.Text = "";
            btnGenerateRepositry.Enabled = true;
            if (!AutoRun)
            {
                MessageBox.Show("Repositry generated!");
            }

            ////open folder
            Process P = new Process();
            try
            {
                P.StartInfo.FileName = "explorer.exe";
                P.StartInfo.Arguments = builder.OutputDir;
                P.Start();
            }
            catch (Exception Ex)
            {
                DorvevanErrorClass.Print(Ex, Properties.Settings.Default.LogFile);
            }
            finally { P.Close(); P = null; }

            // Closing the form ends an unattended run.
            if (AutoRun)
            {
                try { this.Close(); }
                catch (Exception Ex) { Ex.ToString(); }
            }
        }

        /// <summary>
        /// Runs on a worker thread. The worker receives the BackgroundWorker so it can report
        /// progress, which arrives in ProgressChanged.
        /// </summary>
        void bgWorkerBuildRepositry_DoWork(object sender, DoWorkEventArgs e)
        {
            RepositryBuilderWorkerInfo WI = (RepositryBuilderWorkerInfo)e.Argument;
            RepositryBuilderWorker builderWorker = new RepositryBuilderWorker(WI, bgWorkerBuildRepositry);
            builderWorker.BuildRepositryAll();
        }

        void SetTextBoxes()
        {
            txtModSequence.Text = Properties.Settings.Default.RepositryModSequence;
            txtInputDir.Text = Properties.Settings.Default.RepositryInputDir;
            txtOutputDir.Text = Properties.Settings.Default.RepositryOutputDir;
            txtWebpage.Text = Properties.Settings.Default.RepositryWebpage;
            txtKeysDirectory.Text = Properties.Settings.Default.RepositryKeysDirectory;
            txtPrivateKey.Text = Properties.Settings.Default.RepositryPrivateKey;

            // AutoRun values replace the saved settings in the boxes, but the key fields keep
            // their saved values.
            if (AutoRun)
            {
                txtModSequence.Text = AutoRunModSequence;
                txtInputDir.Text = AutoRunInputFolder;
                txtOutputDir.Text = AutoRunOutputFolder;
                txtWebpage.Text = AutoRunWebpage;
            }

            // The handlers are attached after the initial values are set, so loading the saved
            // settings does not write them back.
            txtModSequence.TextChanged += new EventHandler(txtModSequence_TextChanged);
            txtInputDir.TextChanged += new EventHandler(txtInputDir_TextChanged);
            txtOutputDir.TextChanged += new EventHandler(txtOutputDir_TextChanged);
            txtWebpage.TextChanged += new EventHandler(txtWebpage_TextChanged);
            txtKeysDirectory.TextChanged += new EventHandler(txtKeysDirectory_TextChanged);
            txtPrivateKey.TextChanged += new EventHandler(txtPrivateKey_TextChanged);
        }

        void txtInputDir_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RepositryInputDir = txtInputDir.Text;
            // Every keystroke saves the setting and reloads it, which keeps the stored value in
            // step with the box.
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }

        void txtOutputDir_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RepositryOutputDir = txtOutputDir.Text;
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }

        void txtWebpage_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RepositryWebpage = txtWebpage.Text;
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }

        void txtKeysDirectory_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RepositryKeysDirectory = txtKeysDirectory.Text;
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }
        void txtModSequence_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RepositryModSequence = txtModSequence.Text;
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }

        void txtPrivateKey_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RepositryPrivateKey = txtPrivateKey.Text;
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }

        public void DoAutoRun(Boolean AutoRun)
        {
            // Runs the same steps as the buttons, in the order they require: fill the inputs, list
            // the folders, then start the build.
            if (AutoRun)
            {
                SetTextBoxes();
                GetModFolders();
                GenerateRepositry();
            }
        }

        private void btnSaveParametersAsBatch_Click(object sender, EventArgs e)
        {
            // Builds a single command line that restarts this program in AutoRun mode with the
            // current inputs. For an input of C:\In, it contains -input="C:\In".
            String ParameterString = "\"" + AppDomain.CurrentDomain.BaseDirectory + "ArmaAddonSynchroniser.exe\" -auto -input=\"" + txtInputDir.Text + "\" -output=\"" + txtOutputDir.Text + "\" -webpage=\"" + txtWebpage.Text + "\" -modsequence=\"" + txtModSequence.Text + "\"";
            // The file is written next to the executable and replaced each time, then opened in
            // Notepad for editing.
            DorvevanErrorClass.LogToFileOverwrite(ParameterString, AppDomain.CurrentDomain.BaseDirectory + "AutoRunArmaSync.bat");

            //open file
            Process P = new Process();
            try
            {
                P.StartInfo.FileName = "notepad.exe";
                P.StartInfo.Arguments = AppDomain.CurrentDomain.BaseDirectory + "AutoRunArmaSync.bat";
                P.Start();
            }
            catch (Exception Ex)
            {
                DorvevanErrorClass.Print(Ex, Properties.Settings.Default.LogFile);
            }
            finally { P.Close(); P = null; }
        }

        private void btnCheckSignatures_Click(object sender, EventArgs e)
        {
            CheckSignatures();
        }

        private void btnBrowsKeysDirectory_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog FBD = new System.Windows.Forms.FolderBrowserDialog();
            FBD.Description = "Please select the folder containing sign keys.";
            FBD.ShowNewFolderButton = false;
            FBD.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (FBD.ShowDialog() == DialogResult.OK)
            {
                txtKeysDirectory.Text = FBD.SelectedPath;
            }
        }

        private void btnDeleteCheckedFiles_Click(object sender, EventArgs e)
        {
            
            DialogResult DR = MessageBox.Show("Warning, this will delete the files that are marked in the grid.\nAre you sure you want to do this?", "Remove checked files?", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (DR == DialogResult.No)
            { return;}

            try
            {
                // Every checked row's file is deleted, whatever its status. The first failed
                // delete or missing Boolean stops the loop and skips both the message and the
                // recheck.
                foreach (DataGridViewRow Row in dgvSignatureCheckResults.Rows)
                {
                    if ((Boolean)Row.Cells["Check"].Value)
                    {
                        System.IO.File.Delete(Row.Cells["File"].Value.ToString());
                    }
                }

                MessageBox.Show("Files removed!");
                // Re-checks so the grid no longer lists the removed files.
                CheckSignatures();
            }
            catch (Exception Ex)
            {
                DorvevanErrorClass.LogError(Ex.Message, Properties.Settings.Default.LogFile);
            }
        }

        private void btnBrowsePrivateKey_Click(object sender, EventArgs e)
        {
            DorvevanFileDialog.Open(this.txtPrivateKey, "*.biprivatekey", "Please select your private key for addon signing.");
        }

        private void btnCreatePrivateKey_Click(object sender, EventArgs e)
        {

            String Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync\\DSCreateKey.exe";
            if (!System.IO.File.Exists(Path))
            {
                MessageBox.Show("DSCreateKey.exe is not installed!" + "\nPlease go to the settingstab and click the 'Install DSCreateKey' button ");
                return;
            }

            if (txtAuthorityName.Text.Trim() == "")
            {
                MessageBox.Show("Please enter a authority name for your key!\nE.g. the name of your server/clan.");
                return;
            }

            String ReturnValue = builder.PerformCreateKey(txtAuthorityName.Text);
            // PerformCreateKey returns "" on success. "error" makes the method return silently,
            // and any other text is shown as the message.
            if (ReturnValue == "error")
            {
                return;
            }

            if (ReturnValue == "")
            {
                MessageBox.Show("Keys created!" + "\nWarning the path to your new key will be autoselected\nas new private key path!" + "\nFuture files you sign will be signed with this new key\nunless you browse to another key in the private key box.");

                //copy keys to keysfolder and private key
                try
                {
                    // Both key files are named after the authority, so "MyClan" gives MyClan.bikey
                    // and MyClan.biprivatekey. They are expected in the program's base directory.
                    String BiKeyName = txtAuthorityName.Text + ".bikey";
                    String BiPrivateKeyName = txtAuthorityName.Text + ".biprivatekey";

                    // The public key goes to the keys folder used by the signature check,
                    // overwriting any file of that name. The private key goes to the ArmaAddonSync
                    // folder under local application data.
                    System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BiKeyName), System.IO.Path.Combine(txtKeysDirectory.Text, BiKeyName), true);
                    System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BiPrivateKeyName), System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync", BiPrivateKeyName), true);

                    // Setting the box also fires its TextChanged handler, which saves this path as
                    // the private-key setting.
                    txtPrivateKey.Text = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync", BiPrivateKeyName);

                }
                catch (Exception Ex)
                {
                    DorvevanErrorClass.Print(Ex, Properties.Settings.Default.LogFile);
                }
            }
            else
            {
                MessageBox.Show(ReturnValue);
            }

        }
    }
}
