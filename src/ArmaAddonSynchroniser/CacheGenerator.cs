/*
 * Rebuilds the addon cache for one folder in three background stages that run one after another:
 * listing files, computing MD5 sums, then removing records of files that no longer exist. Each
 * stage's RunWorkerCompleted handler runs on the UI thread and starts the next worker, so the
 * order is always find, hash, delete, and then a deduplication query on the AddonsMD5 table.
 * FoldersToDo works as a queue: StartRun takes its head into the text box and BasePath, and the
 * final handler calls StartRun again while entries remain. With AutoRun set, Load starts the run,
 * and once the queue is empty the form closes and saves the refresh time.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.ComponentModel;

namespace ArmaAddonSynchroniser
{
	public class CacheGenerator : System.Windows.Forms.Form
	{
		#region trays
		/// <summary>
		/// Control texts are looked up by control Name, so a resource key must match the designer
		/// name; a name with no entry gives null from GetString.
		/// </summary>
		System.Resources.ResourceManager m_ResourceManager = new System.Resources.ResourceManager("ArmaAddonSynchroniser.ArmaAddonSynchroniser", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// Applied to the UI thread in Load before the texts are loaded, so it must be set before
		/// the form is shown.
		/// </summary>
		public System.Globalization.CultureInfo CurrentCulture = new System.Globalization.CultureInfo("en-US");

		/// <summary>
		/// Queue of folder paths for successive runs; StartRun casts entries to string, so only
		/// strings may be added.
		/// </summary>
		public System.Collections.ArrayList FoldersToDo = new ArrayList();

		/// <summary>
		/// True from StartRun until the delete stage completes; it drives SwitchButtons.
		/// </summary>
		public bool IsRunning = false;
		public bool AutoRun = false;
		#endregion

		#region Global Objects
		/// <summary>
		/// Set in StartRun and read at the end of the delete stage; each queued folder restarts the
		/// timing.
		/// </summary>
		DateTime Start;
		DateTime Stop;
		#endregion

		// Here are the different methods
		#region Thread Workers etc.
		// These are the non UI threads that do the trickty bits.
		private System.ComponentModel.BackgroundWorker bgWorkerFindFiles = new BackgroundWorker();
		/// <summary>
		/// All three workers get their handlers in Load, so RunWorkerAsync must not be called
		/// before the form has loaded.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bgWorkerCalcMD5 = new BackgroundWorker();
		private System.ComponentModel.BackgroundWorker bgWorkerDeleteNonExistingRecords = new BackgroundWorker();
		#endregion

		#region Global Components
		private System.ComponentModel.IContainer components = null;
		#endregion //Global Components;


		#region Global Variables
		private System.Windows.Forms.Button btnCreateCache;
		private System.Windows.Forms.TextBox txtSearchPath;
		private Label lblFindAddonsProgress;
		private ProgressBar prgCalcMD5;
		private Label lblLocalAddonFolder1;
		private Label lblProgress1;
		private Label lblProgress2;
		private Label lblProgress3;
		private Label lblProgress4;
		private ArrayList FoundFiles = new ArrayList();
		private ArrayList FoundFilesMD5 = new ArrayList();

		/// <summary>
		/// Copied into the text box on Load, then read back from it in StartRun; the delete stage
		/// scans this path.
		/// </summary>
		public string BasePath = "";
		#endregion




		public CacheGenerator()
		{
			// Constructor for Cache Generator.
			InitializeComponent();
		}

		/// <summary>
		/// Updating UI elements when setting culture
		/// </summary>
		private void WalkControlsRecursive(Control container)
		{
            foreach (Control c in container.Controls)
            {
                if (c is Label) { c.Text = m_ResourceManager.GetString(c.Name); }
                if (c is Button) { c.Text = m_ResourceManager.GetString(c.Name); }
                if (c is GroupBox) { c.Text = m_ResourceManager.GetString(c.Name); }
                if (c is TabPage) { c.Text = m_ResourceManager.GetString(c.Name); }
                if (c is CheckBox) { c.Text = m_ResourceManager.GetString(c.Name); }
                // Recursion reaches controls inside nested containers, not just the form's direct
                // children.
                if (c.Controls.Count > 0) { WalkControlsRecursive(c); }

            }
		}


		/// <summary>
		/// Disabling these during a run stops a second click from calling RunWorkerAsync on a
		/// worker that is still busy, which throws InvalidOperationException.
		/// </summary>
		private void SwitchButtons(bool Active)
		{
			try
			{
				btnCreateCache.Enabled = Active;
				txtSearchPath.Enabled = Active;
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.LogError(ex.Message, Properties.Settings.Default.LogFile);
			}
		}



		private void btnCreateCache_Click(object sender, System.EventArgs e)
		{
			// Event Handler when the btnCreateCache is pressed
			StartRun();
		}

		public void StartRun()
		{
			try
			{
				IsRunning = true;
                lblProgress1.Text = "";
                lblProgress2.Text = "";
                lblProgress3.Text = "";
                lblProgress4.Text = "";
				SwitchButtons(!IsRunning);
				// The folder in the box is scanned: BasePath as the form loaded it, or one the user typed.
				BasePath = this.txtSearchPath.Text;
				// A queued folder overrides the typed path. For example, with FoldersToDo =
				// ["d:\a", "d:\b"], this run scans d:\a and leaves ["d:\b"] for the next one.
				if (FoldersToDo != null && FoldersToDo.Count > 0)
				{
					this.txtSearchPath.Text = (string)FoldersToDo[0];
					BasePath = (string)FoldersToDo[0];
					FoldersToDo.RemoveAt(0);
				}
				Start = DateTime.Now;
			}
			catch (Exception ex)
			{
				// A setup failure is logged and no worker starts.
				DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				return;
			}

			// The text box now holds the same path as BasePath; "*.*" matches every file name.
			bgWorkerFindFiles.RunWorkerAsync(new AddonsListWorkerInfo(this.txtSearchPath.Text, "*.*"));
		}

		private void CacheGenerator_Load(object sender, System.EventArgs e)
		{
			// Here we go with the CacheGenerator
			// Changing Culture here will change everything according to the CurrentCulture
			Thread.CurrentThread.CurrentUICulture = CurrentCulture;
			WalkControlsRecursive(this);
			// Replaces the designer default "c:\ARMA" with BasePath, even when BasePath is empty.
			this.txtSearchPath.Text = BasePath;

			// Worker Thread setup.
			bgWorkerFindFiles.WorkerReportsProgress = true;
			bgWorkerFindFiles.WorkerSupportsCancellation = true;
			bgWorkerFindFiles.DoWork += new DoWorkEventHandler(bgWorkerFindFiles_DoWork);
			bgWorkerFindFiles.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerFindFiles_RunWorkerCompleted);
			bgWorkerFindFiles.ProgressChanged += new ProgressChangedEventHandler(bgWorkerFindFiles_ProgressChanged);

			bgWorkerCalcMD5.WorkerReportsProgress = true;
			bgWorkerCalcMD5.WorkerSupportsCancellation = true;
			bgWorkerCalcMD5.DoWork += new DoWorkEventHandler(bgWorkerCalcMD5_DoWork);
			bgWorkerCalcMD5.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerCalcMD5_RunWorkerCompleted);
			bgWorkerCalcMD5.ProgressChanged += new ProgressChangedEventHandler(bgWorkerCalcMD5_ProgressChanged);

			bgWorkerDeleteNonExistingRecords.WorkerReportsProgress = true;
			bgWorkerDeleteNonExistingRecords.WorkerSupportsCancellation = true;
			bgWorkerDeleteNonExistingRecords.DoWork += new DoWorkEventHandler(bgWorkerDeleteNonExistingRecords_DoWork);
			bgWorkerDeleteNonExistingRecords.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerDeleteNonExistingRecords_RunWorkerCompleted);
			bgWorkerDeleteNonExistingRecords.ProgressChanged += new ProgressChangedEventHandler(bgWorkerDeleteNonExistingRecords_ProgressChanged);

			// Runs only after all handlers are attached, so the chain of stages is complete.
			if (AutoRun) { StartRun(); }
		}

		private void bgWorkerCalcMD5_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Here we retreive the progress and update the UI

				lblProgress2.Text = "Calculating MD5 sums " + e.ProgressPercentage.ToString() + "%";
				// The bar keeps its default 0 to 100 range, so the MD5 worker must report values
				// inside it.
				prgCalcMD5.Value = e.ProgressPercentage;


		}

		private void bgWorkerCalcMD5_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Delete all the records that do no longer apply
			lblProgress3.Text = "Removing records of files that no longer exist.";
			// The delete stage works from BasePath; the MD5 list in e.Result is not passed on.
			AddonDeleterWorkerInfo adwi = new AddonDeleterWorkerInfo(this.BasePath);
			bgWorkerDeleteNonExistingRecords.RunWorkerAsync(adwi);
		}

		private void bgWorkerCalcMD5_DoWork(object sender, DoWorkEventArgs e)
		{
			// retrieve the ArrayList containing the filenames of the files we need to calc the MD5 sums of.
			MD5ListWorkerInfo mlwi = (MD5ListWorkerInfo)e.Argument;
			// The worker receives the BackgroundWorker so it can call ReportProgress from the
			// background thread.
			MD5ListWorker MLW = new MD5ListWorker(mlwi, bgWorkerCalcMD5);
			MLW.GetMD5List();
			e.Result = MLW.MD5List;
		}


		private void bgWorkerFindFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Report the progress to the user, this actually is the findings the Listworker found.
			lblProgress1.Text = e.ProgressPercentage.ToString() + " files found";

		}

		private void bgWorkerFindFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			FoundFiles = (ArrayList)e.Result;
			// Hands the found file list to the hashing stage; this is the only link between stages
			// one and two.
			bgWorkerCalcMD5.RunWorkerAsync(new MD5ListWorkerInfo(FoundFiles));
		}

		private void bgWorkerFindFiles_DoWork(object sender, DoWorkEventArgs e)
		{
			// retrieving the above created structure in the Argument section as seen above
			AddonsListWorkerInfo alwi = (AddonsListWorkerInfo)e.Argument;
			AddonsListWorker Worker = new AddonsListWorker(alwi, bgWorkerFindFiles);
			Worker.SearchInDir(alwi.sDir, alwi.SearchString);
			e.Result = Worker.FileList;
		}

		private void bgWorkerDeleteNonExistingRecords_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Report the progress to the user, this actually is the number of records the deleter removed.
			lblProgress3.Text = e.ProgressPercentage.ToString() + " obsolete records removed.";
		}

		private void bgWorkerDeleteNonExistingRecords_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Stop = DateTime.Now;
			// For example, Start 10:00:00 and Stop 10:02:30 show "00:02:30".
			TimeSpan TimeRan = Stop - Start;
			lblProgress4.Text = "This operation took " + TimeRan.ToString();

			// Write refresh time to config, once the last queued folder is done
			if (AutoRun && (FoldersToDo == null || FoldersToDo.Count == 0))
			{
				this.Close();
				// Saving and then reloading makes the in-memory settings match the stored values.
				Properties.Settings.Default.CacheLastRefresh = DateTime.Now;
				Properties.Settings.Default.Save();
				Properties.Settings.Default.Reload();
			}
			// check for more items to process
			IsRunning = false;
			// StartRun sets IsRunning back to true, so the SwitchButtons call below keeps the
			// controls disabled while the next folder runs.
			if (FoldersToDo != null && FoldersToDo.Count > 0)
			{
				this.StartRun();
			}

			SwitchButtons(!IsRunning);

			// Keeps, for each (add_md5, add_path) pair, only the row with the highest rowid. For
			// example, if rows 3, 7 and 9 share a pair, rows 3 and 7 are deleted.
			string DedupeQuery = @"delete from AddonsMD5 where rowid in
                            (
                                select rowid from AddonsMD5 as Duplicates where rowid <
                                    (
                                        select max(rowid) from AddonsMD5 as First
                                        where    First.add_md5 = Duplicates.add_md5
                                        and    First.add_path = Duplicates.add_path
                                    )

                            );
                        ";

			try
			{
				// Runs on the UI thread after the next queued folder's find stage may already have
				// started; a failure is only logged.
				SqliteFreeQuery.Run(DedupeQuery, "ArmaAddons");
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
			}
		}



		private void bgWorkerDeleteNonExistingRecords_DoWork(object sender, DoWorkEventArgs e)
		{
			AddonDeleterWorkerInfo adwi = (AddonDeleterWorkerInfo)e.Argument;
			AddonDeleterWorker Worker = new AddonDeleterWorker(adwi, bgWorkerDeleteNonExistingRecords);
			// No e.Result is set; the completion handler needs only the timing and the queue
			// state.
			Worker.DeleteAddons();
		}


		#region Cleanup
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Standard designer dispose: components is released only on an explicit Dispose, not
			// on finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region UI Blob
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CacheGenerator));
			this.btnCreateCache = new System.Windows.Forms.Button();
			this.txtSearchPath = new System.Windows.Forms.TextBox();
			this.lblFindAddonsProgress = new System.Windows.Forms.Label();
			this.prgCalcMD5 = new System.Windows.Forms.ProgressBar();
			this.lblLocalAddonFolder1 = new System.Windows.Forms.Label();
			this.lblProgress1 = new System.Windows.Forms.Label();
			this.lblProgress2 = new System.Windows.Forms.Label();
			this.lblProgress3 = new System.Windows.Forms.Label();
			this.lblProgress4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCreateCache
			// 
			this.btnCreateCache.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnCreateCache.Location = new System.Drawing.Point(605, 4);
			this.btnCreateCache.Name = "btnCreateCache";
			this.btnCreateCache.Size = new System.Drawing.Size(113, 39);
			this.btnCreateCache.TabIndex = 0;
			this.btnCreateCache.Text = "btnCreateCache";
			this.btnCreateCache.UseVisualStyleBackColor = true;
			this.btnCreateCache.Click += new System.EventHandler(this.btnCreateCache_Click);
			// 
			// txtSearchPath
			// 
			this.txtSearchPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
			            | AnchorStyles.Right)));
			this.txtSearchPath.Location = new System.Drawing.Point(187, 1);
			this.txtSearchPath.Name = "txtSearchPath";
			this.txtSearchPath.Size = new System.Drawing.Size(402, 20);
			this.txtSearchPath.TabIndex = 1;
			this.txtSearchPath.Text = "c:\\ARMA";
			// 
			// lblFindAddonsProgress
			// 
			this.lblFindAddonsProgress.AutoSize = true;
			this.lblFindAddonsProgress.Location = new System.Drawing.Point(415, 8);
			this.lblFindAddonsProgress.Name = "lblFindAddonsProgress";
			this.lblFindAddonsProgress.Size = new System.Drawing.Size(0, 13);
			this.lblFindAddonsProgress.TabIndex = 2;
			// 
			// prgCalcMD5
			// 
			this.prgCalcMD5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
			            | AnchorStyles.Right)));
			this.prgCalcMD5.Location = new System.Drawing.Point(2, 24);
			this.prgCalcMD5.Name = "prgCalcMD5";
			this.prgCalcMD5.Size = new System.Drawing.Size(587, 21);
			this.prgCalcMD5.TabIndex = 3;
			// 
			// lblLocalAddonFolder1
			// 
			this.lblLocalAddonFolder1.AutoSize = true;
			this.lblLocalAddonFolder1.Location = new System.Drawing.Point(2, 4);
			this.lblLocalAddonFolder1.Name = "lblLocalAddonFolder1";
			this.lblLocalAddonFolder1.Size = new System.Drawing.Size(61, 13);
			this.lblLocalAddonFolder1.TabIndex = 9;
			this.lblLocalAddonFolder1.Text = "lblAddonDir";
			// 
			// lblProgress1
			// 
			this.lblProgress1.AutoSize = true;
			this.lblProgress1.Location = new System.Drawing.Point(2, 48);
			this.lblProgress1.Name = "lblProgress1";
			this.lblProgress1.Size = new System.Drawing.Size(64, 13);
			this.lblProgress1.TabIndex = 11;
			this.lblProgress1.Text = "lblProgress1";
			// 
			// lblProgress2
			// 
			this.lblProgress2.AutoSize = true;
			this.lblProgress2.Location = new System.Drawing.Point(296, 48);
			this.lblProgress2.Name = "lblProgress2";
			this.lblProgress2.Size = new System.Drawing.Size(64, 13);
			this.lblProgress2.TabIndex = 12;
			this.lblProgress2.Text = "lblProgress2";
			// 
			// lblProgress3
			// 
			this.lblProgress3.AutoSize = true;
			this.lblProgress3.Location = new System.Drawing.Point(2, 70);
			this.lblProgress3.Name = "lblProgress3";
			this.lblProgress3.Size = new System.Drawing.Size(64, 13);
			this.lblProgress3.TabIndex = 13;
			this.lblProgress3.Text = "lblProgress3";
			// 
			// lblProgress4
			// 
			this.lblProgress4.AutoSize = true;
			this.lblProgress4.Location = new System.Drawing.Point(296, 70);
			this.lblProgress4.Name = "lblProgress4";
			this.lblProgress4.Size = new System.Drawing.Size(64, 13);
			this.lblProgress4.TabIndex = 14;
			this.lblProgress4.Text = "lblProgress4";
			// 
			// CacheGenerator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(720, 92);
			this.Controls.Add(this.lblProgress4);
			this.Controls.Add(this.lblProgress3);
			this.Controls.Add(this.lblProgress2);
			this.Controls.Add(this.lblProgress1);
			this.Controls.Add(this.lblLocalAddonFolder1);
			this.Controls.Add(this.prgCalcMD5);
			this.Controls.Add(this.lblFindAddonsProgress);
			this.Controls.Add(this.txtSearchPath);
			this.Controls.Add(this.btnCreateCache);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CacheGenerator";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Addon Synchronizer Cache Generator";
			this.Load += new System.EventHandler(this.CacheGenerator_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
