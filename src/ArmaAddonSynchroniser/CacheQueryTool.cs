/*
 * A Windows Forms dialog for looking at and tidying the addon cache database. Its query tab passes
 * the name, path, MD5 and date filters to dbAddons and binds the returned table to a grid. Its
 * maintenance tab runs fixed SQL against the "ArmaAddons" SQLite database through SqliteFreeQuery,
 * and any exception goes to the configured log file instead of a dialog. On Load it switches the
 * UI thread culture and then replaces control captions with resource strings looked up by control
 * name, so InitializeComponent must already have created the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Resources;


namespace ArmaAddonSynchroniser
{
    public class CacheQueryTool : System.Windows.Forms.Form
    {
        private TabControl tabMain;
        private TabPage tabQuery;
        private SplitContainer splitTabQuery;
        private Label lblAddonMD5;
        private Label lblAddonPath;
        private TextBox txtAddonPath;
        private Label lblAddonName;
        private TextBox txtPboName;
        private DataGridView dgvAddonsResults;
        private Button btnQueryCache;
        private Label lblAddonChangedSince;
        private DateTimePicker dtpAddonDate;
        private TextBox txtAddonMD5;
        private DataGridViewTextBoxColumn Addon;
        private DataGridViewTextBoxColumn Path;
        private DataGridViewTextBoxColumn MD5;
        private DataGridViewTextBoxColumn Date;
        private TabPage tabMaintenance;
        /// <summary>
        /// Looked up with each control's Name as the key; ResourceManager.GetString gives null when
        /// the key is absent.
        /// </summary>
        private ResourceManager m_ResourceManager = new ResourceManager("ArmaAddonSynchroniser.ArmaAddonSynchroniser", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Applied to the UI thread on Load, so GetString, which reads the current UI culture,
        /// resolves the en-US resources.
        /// </summary>
        public CultureInfo CurrentCulture = new CultureInfo("en-US");
        private Label lblDuplicateExplanation;
        private Button btnRemoveDuplicates;
        private Label lblChangeLogExplanation;
        private Button btnRemoveChangeLog;
        private Button btnClearEntireCache;
        private Label lblClearCacheExplanation;
        private Label lblQueryResults;
        private Button btnTestUnZipDir;
        private System.ComponentModel.IContainer components = null;
        

        public CacheQueryTool()
        {
            InitializeComponent();
        }

        private void btnQueryCache_Click(object sender, EventArgs e)
        {
            RunQuery();
            
        }

        /// <summary>
        /// The grid forbids user-added rows, so RowCount has no blank new-row line and equals the
        /// number of rows returned.
        /// </summary>
        private void RunQuery()
        {
            dbAddons dbA = new dbAddons();
            //Addons
            dgvAddonsResults.DataSource = dbA.QueryAddonsDT_Name_MD5_Date(txtPboName.Text, txtAddonMD5.Text, txtAddonPath.Text, dtpAddonDate.Value);

            dbA = null;

            lblQueryResults.Text = dgvAddonsResults.RowCount.ToString() + " results";
        }

        private void CacheQueryTool_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = CurrentCulture;

            WalkControlsRecursive(this);
            // Set after the caption walk so the changed-since filter starts at 1 Jan 1900 when a
            // query runs without the picker being touched.
            dtpAddonDate.Value = new DateTime(1900, 1, 1);
           

        }

        /// <summary>
        /// Depth-first walk with independent type checks; children are visited whatever the
        /// parent's type. For example tabMain is a TabControl and keeps its text, but tabQuery is
        /// reached, its caption is replaced, and the walk goes on through splitTabQuery and Panel1
        /// to the labels. TextBoxes and grid columns are never changed.
        /// </summary>
        private void WalkControlsRecursive(Control container)
        {

            foreach (Control c in container.Controls)
            {
                // loop through controls resource and set from resources local language setting
                if ((c is Label))
                {
                    c.Text = m_ResourceManager.GetString(c.Name);
                }
                if ((c is Button))
                {
                    c.Text = m_ResourceManager.GetString(c.Name);
                }
                if ((c is GroupBox))
                {
                    c.Text = m_ResourceManager.GetString(c.Name);
                }
                if ((c is TabPage))
                {
                    c.Text = m_ResourceManager.GetString(c.Name);
                }
                if ((c is CheckBox))
                {
                    c.Text = m_ResourceManager.GetString(c.Name);
                }
                if ((c.Controls.Count > 0))
                {
                    WalkControlsRecursive(c);
                }
            }
        }

        /// <summary>
        /// Groups rows by add_md5 and add_path and keeps only the highest rowid in each group, e.g.
        /// rowids 3, 7 and 9 with equal MD5 and path leave only 9. If the delete throws, the VACUUM
        /// in the same try is skipped.
        /// </summary>
        private void btnRemoveDuplicates_Click(object sender, EventArgs e)
        {
            //Delete duplicates, keeps the last one as this is the latest
            //meaning if you redownloaded the same file you still have the latost changelog
            string q = @"delete from AddonsMD5 where rowid in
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
                SqliteFreeQuery.Run(q, "ArmaAddons");
                SqliteFreeQuery.Run("VACUUM", "ArmaAddons");
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, global::ArmaAddonSynchroniser.Properties.Settings.Default.LogFile);
            }
        }

        /// <summary>
        /// Groups by add_path alone, so rows for one path with different MD5s are also collapsed:
        /// rowid 2 (MD5 A) and rowid 5 (MD5 B) leave only 5.
        /// </summary>
        private void btnRemoveChangeLog_Click(object sender, EventArgs e)
        {
            //Delete ChangeLog/Replaces, keeps the last one as this is the latest
            //use this if you want the changelog to only show the date it was 1st downloaded
            string q = @"delete from AddonsMD5 where rowid in
                            (
                                select rowid from AddonsMD5 as Duplicates where rowid <
                                    (
                                        select max(rowid) from AddonsMD5 as First
                                        where First.add_path = Duplicates.add_path
                                    )

                            );
                        ";
            try
            {
                SqliteFreeQuery.Run(q, "ArmaAddons");
                //tidy up the database file
                SqliteFreeQuery.Run("VACUUM", "ArmaAddons");
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, global::ArmaAddonSynchroniser.Properties.Settings.Default.LogFile);
            }
        }

        /// <summary>
        /// Each table is emptied by its own call; if one throws, tables already emptied stay empty
        /// and the later deletes and VACUUM do not run.
        /// </summary>
        private void btnClearEntireCache_Click(object sender, EventArgs e)
        {
            try
            {
                //Empty AddonsFiles
                string q = "delete from addonsfiles;";
                SqliteFreeQuery.Run(q, "ArmaAddons");
                q = "delete from addonsMD5;";
                SqliteFreeQuery.Run(q, "ArmaAddons");
                q = "delete from content;";
                SqliteFreeQuery.Run(q, "ArmaAddons");
                //tidy up the database file
                q = "VACUUM";
                SqliteFreeQuery.Run(q, "ArmaAddons");
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, global::ArmaAddonSynchroniser.Properties.Settings.Default.LogFile);
            }
            
        }

        /// <summary>
        /// Wired to a button that InitializeComponent makes invisible; it extracts one fixed .7z
        /// archive to one fixed .pbo path.
        /// </summary>
        private void btnTestUnZipDir_Click(object sender, EventArgs e)
        {
            SevenZipIt.UnZipDir(@"C:\ArmA\@ace_islands\addons\Zips\ace_res_obj.pbo.7z", @"C:\ArmA\@ace_islands\addons\ace_res_obj.pbo");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most captions set here are the control names and are overwritten on Load. The grid
        /// columns bind by DataPropertyName to table columns named Addon, Path, MD5 and Date.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CacheQueryTool));
            this.tabMain = new TabControl();
            this.tabQuery = new TabPage();
            this.splitTabQuery = new SplitContainer();
            this.lblQueryResults = new Label();
            this.btnQueryCache = new Button();
            this.lblAddonChangedSince = new Label();
            this.dtpAddonDate = new DateTimePicker();
            this.txtAddonMD5 = new TextBox();
            this.lblAddonMD5 = new Label();
            this.lblAddonPath = new Label();
            this.txtAddonPath = new TextBox();
            this.lblAddonName = new Label();
            this.txtPboName = new TextBox();
            this.dgvAddonsResults = new DataGridView();
            this.Addon = new DataGridViewTextBoxColumn();
            this.Path = new DataGridViewTextBoxColumn();
            this.MD5 = new DataGridViewTextBoxColumn();
            this.Date = new DataGridViewTextBoxColumn();
            this.tabMaintenance = new TabPage();
            this.btnTestUnZipDir = new Button();
            this.lblClearCacheExplanation = new Label();
            this.btnClearEntireCache = new Button();
            this.lblChangeLogExplanation = new Label();
            this.btnRemoveChangeLog = new Button();
            this.lblDuplicateExplanation = new Label();
            this.btnRemoveDuplicates = new Button();
            this.tabMain.SuspendLayout();
            this.tabQuery.SuspendLayout();
            this.splitTabQuery.Panel1.SuspendLayout();
            this.splitTabQuery.Panel2.SuspendLayout();
            this.splitTabQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddonsResults)).BeginInit();
            this.tabMaintenance.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabQuery);
            this.tabMain.Controls.Add(this.tabMaintenance);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.Location = new Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(846, 691);
            this.tabMain.TabIndex = 0;
            // 
            // tabQuery
            // 
            this.tabQuery.Controls.Add(this.splitTabQuery);
            this.tabQuery.Location = new Point(4, 22);
            this.tabQuery.Name = "tabQuery";
            this.tabQuery.Padding = new Padding(3);
            this.tabQuery.Size = new Size(838, 665);
            this.tabQuery.TabIndex = 0;
            this.tabQuery.Text = "tabQuery";
            this.tabQuery.UseVisualStyleBackColor = true;
            // 
            // splitTabQuery
            // 
            this.splitTabQuery.Dock = DockStyle.Fill;
            this.splitTabQuery.FixedPanel = FixedPanel.Panel1;
            this.splitTabQuery.IsSplitterFixed = true;
            this.splitTabQuery.Location = new Point(3, 3);
            this.splitTabQuery.Name = "splitTabQuery";
            this.splitTabQuery.Orientation = Orientation.Horizontal;
            this.splitTabQuery.Panel1.Controls.Add(this.lblQueryResults);
            this.splitTabQuery.Panel1.Controls.Add(this.btnQueryCache);
            this.splitTabQuery.Panel1.Controls.Add(this.lblAddonChangedSince);
            this.splitTabQuery.Panel1.Controls.Add(this.dtpAddonDate);
            this.splitTabQuery.Panel1.Controls.Add(this.txtAddonMD5);
            this.splitTabQuery.Panel1.Controls.Add(this.lblAddonMD5);
            this.splitTabQuery.Panel1.Controls.Add(this.lblAddonPath);
            this.splitTabQuery.Panel1.Controls.Add(this.txtAddonPath);
            this.splitTabQuery.Panel1.Controls.Add(this.lblAddonName);
            this.splitTabQuery.Panel1.Controls.Add(this.txtPboName);
            this.splitTabQuery.Panel2.Controls.Add(this.dgvAddonsResults);
            this.splitTabQuery.Size = new Size(832, 659);
            this.splitTabQuery.SplitterDistance = 110;
            this.splitTabQuery.TabIndex = 0;
            // 
            // lblQueryResults
            // 
            this.lblQueryResults.AutoSize = true;
            this.lblQueryResults.Location = new Point(92, 88);
            this.lblQueryResults.Name = "lblQueryResults";
            this.lblQueryResults.Size = new Size(80, 13);
            this.lblQueryResults.TabIndex = 9;
            this.lblQueryResults.Text = "lblQueryResults";
            // 
            // btnQueryCache
            // 
            this.btnQueryCache.Location = new Point(620, 39);
            this.btnQueryCache.Name = "btnQueryCache";
            this.btnQueryCache.Size = new Size(207, 46);
            this.btnQueryCache.TabIndex = 8;
            this.btnQueryCache.Text = "btnQuery";
            this.btnQueryCache.UseVisualStyleBackColor = true;
            this.btnQueryCache.Click += new EventHandler(this.btnQueryCache_Click);
            // 
            // lblAddonChangedSince
            // 
            this.lblAddonChangedSince.AutoSize = true;
            this.lblAddonChangedSince.Location = new Point(617, 16);
            this.lblAddonChangedSince.Name = "lblAddonChangedSince";
            this.lblAddonChangedSince.Size = new Size(118, 13);
            this.lblAddonChangedSince.TabIndex = 7;
            this.lblAddonChangedSince.Text = "lblAddonChangedSince";
            // 
            // dtpAddonDate
            // 
            this.dtpAddonDate.Format = DateTimePickerFormat.Short;
            this.dtpAddonDate.Location = new Point(741, 12);
            this.dtpAddonDate.Name = "dtpAddonDate";
            this.dtpAddonDate.Size = new Size(86, 20);
            this.dtpAddonDate.TabIndex = 6;
            // 
            // txtAddonMD5
            // 
            this.txtAddonMD5.Location = new Point(95, 65);
            this.txtAddonMD5.Name = "txtAddonMD5";
            this.txtAddonMD5.Size = new Size(516, 20);
            this.txtAddonMD5.TabIndex = 5;
            // 
            // lblAddonMD5
            // 
            this.lblAddonMD5.AutoSize = true;
            this.lblAddonMD5.Location = new Point(5, 68);
            this.lblAddonMD5.Name = "lblAddonMD5";
            this.lblAddonMD5.Size = new Size(71, 13);
            this.lblAddonMD5.TabIndex = 4;
            this.lblAddonMD5.Text = "lblAddonMD5";
            // 
            // lblAddonPath
            // 
            this.lblAddonPath.AutoSize = true;
            this.lblAddonPath.Location = new Point(5, 42);
            this.lblAddonPath.Name = "lblAddonPath";
            this.lblAddonPath.Size = new Size(70, 13);
            this.lblAddonPath.TabIndex = 3;
            this.lblAddonPath.Text = "lblAddonPath";
            // 
            // txtAddonPath
            // 
            this.txtAddonPath.Location = new Point(95, 39);
            this.txtAddonPath.Name = "txtAddonPath";
            this.txtAddonPath.Size = new Size(516, 20);
            this.txtAddonPath.TabIndex = 2;
            // 
            // lblAddonName
            // 
            this.lblAddonName.AutoSize = true;
            this.lblAddonName.Location = new Point(5, 16);
            this.lblAddonName.Name = "lblAddonName";
            this.lblAddonName.Size = new Size(76, 13);
            this.lblAddonName.TabIndex = 1;
            this.lblAddonName.Text = "lblAddonName";
            // 
            // txtPboName
            // 
            this.txtPboName.Location = new Point(95, 13);
            this.txtPboName.Name = "txtPboName";
            this.txtPboName.Size = new Size(516, 20);
            this.txtPboName.TabIndex = 0;
            // 
            // dgvAddonsResults
            // 
            this.dgvAddonsResults.AllowUserToAddRows = false;
            this.dgvAddonsResults.AllowUserToDeleteRows = false;
            this.dgvAddonsResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAddonsResults.Columns.AddRange(new DataGridViewColumn[] {
            this.Addon,
            this.Path,
            this.MD5,
            this.Date});
            this.dgvAddonsResults.Dock = DockStyle.Fill;
            this.dgvAddonsResults.Location = new Point(0, 0);
            this.dgvAddonsResults.Name = "dgvAddonsResults";
            this.dgvAddonsResults.ReadOnly = true;
            this.dgvAddonsResults.RowHeadersVisible = false;
            this.dgvAddonsResults.Size = new Size(832, 545);
            this.dgvAddonsResults.TabIndex = 0;
            // 
            // Addon
            // 
            this.Addon.DataPropertyName = "Addon";
            this.Addon.HeaderText = "Addon";
            this.Addon.Name = "Addon";
            this.Addon.ReadOnly = true;
            this.Addon.Width = 250;
            // 
            // Path
            // 
            this.Path.DataPropertyName = "Path";
            this.Path.HeaderText = "Path";
            this.Path.Name = "Path";
            this.Path.ReadOnly = true;
            this.Path.Width = 330;
            // 
            // MD5
            // 
            this.MD5.DataPropertyName = "MD5";
            this.MD5.HeaderText = "MD5";
            this.MD5.Name = "MD5";
            this.MD5.ReadOnly = true;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // tabMaintenance
            // 
            this.tabMaintenance.Controls.Add(this.btnTestUnZipDir);
            this.tabMaintenance.Controls.Add(this.lblClearCacheExplanation);
            this.tabMaintenance.Controls.Add(this.btnClearEntireCache);
            this.tabMaintenance.Controls.Add(this.lblChangeLogExplanation);
            this.tabMaintenance.Controls.Add(this.btnRemoveChangeLog);
            this.tabMaintenance.Controls.Add(this.lblDuplicateExplanation);
            this.tabMaintenance.Controls.Add(this.btnRemoveDuplicates);
            this.tabMaintenance.Location = new Point(4, 22);
            this.tabMaintenance.Name = "tabMaintenance";
            this.tabMaintenance.Size = new Size(838, 665);
            this.tabMaintenance.TabIndex = 1;
            this.tabMaintenance.Text = "tabMaintenance";
            this.tabMaintenance.UseVisualStyleBackColor = true;
            // 
            // btnTestUnZipDir
            // 
            this.btnTestUnZipDir.Location = new Point(72, 180);
            this.btnTestUnZipDir.Name = "btnTestUnZipDir";
            this.btnTestUnZipDir.Size = new Size(75, 23);
            this.btnTestUnZipDir.TabIndex = 6;
            this.btnTestUnZipDir.Text = "button1";
            this.btnTestUnZipDir.UseVisualStyleBackColor = true;
            this.btnTestUnZipDir.Visible = false;
            this.btnTestUnZipDir.Click += new EventHandler(this.btnTestUnZipDir_Click);
            // 
            // lblClearCacheExplanation
            // 
            this.lblClearCacheExplanation.AutoSize = true;
            this.lblClearCacheExplanation.Location = new Point(195, 88);
            this.lblClearCacheExplanation.Name = "lblClearCacheExplanation";
            this.lblClearCacheExplanation.Size = new Size(483, 13);
            this.lblClearCacheExplanation.TabIndex = 5;
            this.lblClearCacheExplanation.Text = "Removes all records from the cache database. (This means you'll have to rebuild the entire database)";
            // 
            // btnClearEntireCache
            // 
            this.btnClearEntireCache.Location = new Point(21, 83);
            this.btnClearEntireCache.Name = "btnClearEntireCache";
            this.btnClearEntireCache.Size = new Size(168, 23);
            this.btnClearEntireCache.TabIndex = 4;
            this.btnClearEntireCache.Text = "btnClearEntireCache";
            this.btnClearEntireCache.UseVisualStyleBackColor = true;
            this.btnClearEntireCache.Click += new EventHandler(this.btnClearEntireCache_Click);
            // 
            // lblChangeLogExplanation
            // 
            this.lblChangeLogExplanation.AutoSize = true;
            this.lblChangeLogExplanation.Location = new Point(195, 59);
            this.lblChangeLogExplanation.Name = "lblChangeLogExplanation";
            this.lblChangeLogExplanation.Size = new Size(464, 13);
            this.lblChangeLogExplanation.TabIndex = 3;
            this.lblChangeLogExplanation.Text = "Removes changelog records (file a has changed on date a, date b etc) and keeps the last record";
            // 
            // btnRemoveChangeLog
            // 
            this.btnRemoveChangeLog.Location = new Point(21, 54);
            this.btnRemoveChangeLog.Name = "btnRemoveChangeLog";
            this.btnRemoveChangeLog.Size = new Size(168, 23);
            this.btnRemoveChangeLog.TabIndex = 2;
            this.btnRemoveChangeLog.Text = "btnRemoveChangeLog";
            this.btnRemoveChangeLog.UseVisualStyleBackColor = true;
            this.btnRemoveChangeLog.Click += new EventHandler(this.btnRemoveChangeLog_Click);
            // 
            // lblDuplicateExplanation
            // 
            this.lblDuplicateExplanation.AutoSize = true;
            this.lblDuplicateExplanation.Location = new Point(195, 30);
            this.lblDuplicateExplanation.Name = "lblDuplicateExplanation";
            this.lblDuplicateExplanation.Size = new Size(505, 13);
            this.lblDuplicateExplanation.TabIndex = 1;
            this.lblDuplicateExplanation.Text = "Removes duplicate records of files with the same MD5 and the same path (e.g. you redownloaded the file)";
            // 
            // btnRemoveDuplicates
            // 
            this.btnRemoveDuplicates.Location = new Point(21, 25);
            this.btnRemoveDuplicates.Name = "btnRemoveDuplicates";
            this.btnRemoveDuplicates.Size = new Size(168, 23);
            this.btnRemoveDuplicates.TabIndex = 0;
            this.btnRemoveDuplicates.Text = "btnRemoveDuplicates";
            this.btnRemoveDuplicates.UseVisualStyleBackColor = true;
            this.btnRemoveDuplicates.Click += new EventHandler(this.btnRemoveDuplicates_Click);
            // 
            // CacheQueryTool
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(846, 691);
            this.Controls.Add(this.tabMain);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CacheQueryTool";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cache Query Tool";
            this.Load += new EventHandler(this.CacheQueryTool_Load);
            this.tabMain.ResumeLayout(false);
            this.tabQuery.ResumeLayout(false);
            this.splitTabQuery.Panel1.ResumeLayout(false);
            this.splitTabQuery.Panel1.PerformLayout();
            this.splitTabQuery.Panel2.ResumeLayout(false);
            this.splitTabQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddonsResults)).EndInit();
            this.tabMaintenance.ResumeLayout(false);
            this.tabMaintenance.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
