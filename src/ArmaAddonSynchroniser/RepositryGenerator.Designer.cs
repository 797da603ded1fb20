namespace ArmaAddonSynchroniser
{
    partial class RepositryGenerator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepositryGenerator));
            this.lblWorking = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabRepositryGenerator = new System.Windows.Forms.TabPage();
            this.btnSaveAsBatchFile = new System.Windows.Forms.Button();
            this.btnGetModFolders = new System.Windows.Forms.Button();
            this.dgvModfoldersForRepositry = new System.Windows.Forms.DataGridView();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Folder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGenerateRepositry = new System.Windows.Forms.Button();
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.txtModSequence = new System.Windows.Forms.TextBox();
            this.lblModSequence1 = new System.Windows.Forms.Label();
            this.txtWebpage = new System.Windows.Forms.TextBox();
            this.lblWebpage = new System.Windows.Forms.Label();
            this.btnBrowseOutputDir = new System.Windows.Forms.Button();
            this.txtOutputDir = new System.Windows.Forms.TextBox();
            this.lblOutputDir = new System.Windows.Forms.Label();
            this.btnBrowseInputDir = new System.Windows.Forms.Button();
            this.lblInputDir = new System.Windows.Forms.Label();
            this.txtInputDir = new System.Windows.Forms.TextBox();
            this.tabSignFileChecker = new System.Windows.Forms.TabPage();
            this.btnSignUnsignedFiles = new System.Windows.Forms.Button();
            this.grpCreatePrivateKey = new System.Windows.Forms.GroupBox();
            this.lblAuthorityName = new System.Windows.Forms.Label();
            this.btnCreatePrivateKey = new System.Windows.Forms.Button();
            this.txtAuthorityName = new System.Windows.Forms.TextBox();
            this.btnBrowsePrivateKey = new System.Windows.Forms.Button();
            this.lblPrivateKey = new System.Windows.Forms.Label();
            this.txtPrivateKey = new System.Windows.Forms.TextBox();
            this.btnBrowseKeysDirectory = new System.Windows.Forms.Button();
            this.txtKeysDirectory = new System.Windows.Forms.TextBox();
            this.lblKeysDirectory = new System.Windows.Forms.Label();
            this.btnDeleteCheckedFiles = new System.Windows.Forms.Button();
            this.dgvSignatureCheckResults = new System.Windows.Forms.DataGridView();
            this.Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.File = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCheckSignatures = new System.Windows.Forms.Button();
            this.chkResignAddons = new System.Windows.Forms.CheckBox();
            this.tabMain.SuspendLayout();
            this.tabRepositryGenerator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModfoldersForRepositry)).BeginInit();
            this.tabSignFileChecker.SuspendLayout();
            this.grpCreatePrivateKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSignatureCheckResults)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWorking
            // 
            this.lblWorking.AutoSize = true;
            this.lblWorking.Location = new System.Drawing.Point(12, 204);
            this.lblWorking.Name = "lblWorking";
            this.lblWorking.Size = new System.Drawing.Size(0, 13);
            this.lblWorking.TabIndex = 14;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabRepositryGenerator);
            this.tabMain.Controls.Add(this.tabSignFileChecker);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(846, 691);
            this.tabMain.TabIndex = 15;
            // 
            // tabRepositryGenerator
            // 
            this.tabRepositryGenerator.Controls.Add(this.btnSaveAsBatchFile);
            this.tabRepositryGenerator.Controls.Add(this.btnGetModFolders);
            this.tabRepositryGenerator.Controls.Add(this.dgvModfoldersForRepositry);
            this.tabRepositryGenerator.Controls.Add(this.btnGenerateRepositry);
            this.tabRepositryGenerator.Controls.Add(this.pgbProgress);
            this.tabRepositryGenerator.Controls.Add(this.txtModSequence);
            this.tabRepositryGenerator.Controls.Add(this.lblModSequence1);
            this.tabRepositryGenerator.Controls.Add(this.txtWebpage);
            this.tabRepositryGenerator.Controls.Add(this.lblWebpage);
            this.tabRepositryGenerator.Controls.Add(this.btnBrowseOutputDir);
            this.tabRepositryGenerator.Controls.Add(this.txtOutputDir);
            this.tabRepositryGenerator.Controls.Add(this.lblOutputDir);
            this.tabRepositryGenerator.Controls.Add(this.btnBrowseInputDir);
            this.tabRepositryGenerator.Controls.Add(this.lblInputDir);
            this.tabRepositryGenerator.Controls.Add(this.txtInputDir);
            this.tabRepositryGenerator.Location = new System.Drawing.Point(4, 22);
            this.tabRepositryGenerator.Name = "tabRepositryGenerator";
            this.tabRepositryGenerator.Padding = new System.Windows.Forms.Padding(3);
            this.tabRepositryGenerator.Size = new System.Drawing.Size(838, 665);
            this.tabRepositryGenerator.TabIndex = 0;
            this.tabRepositryGenerator.Text = "tabRepositryGenerator";
            this.tabRepositryGenerator.UseVisualStyleBackColor = true;
            // 
            // btnSaveAsBatchFile
            // 
            this.btnSaveAsBatchFile.Location = new System.Drawing.Point(3, 130);
            this.btnSaveAsBatchFile.Name = "btnSaveAsBatchFile";
            this.btnSaveAsBatchFile.Size = new System.Drawing.Size(179, 23);
            this.btnSaveAsBatchFile.TabIndex = 30;
            this.btnSaveAsBatchFile.Text = "btnSaveAsBatchFile";
            this.btnSaveAsBatchFile.UseVisualStyleBackColor = true;
            this.btnSaveAsBatchFile.Click += new System.EventHandler(this.btnSaveParametersAsBatch_Click);
            // 
            // btnGetModFolders
            // 
            this.btnGetModFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetModFolders.Location = new System.Drawing.Point(646, 120);
            this.btnGetModFolders.Name = "btnGetModFolders";
            this.btnGetModFolders.Size = new System.Drawing.Size(183, 35);
            this.btnGetModFolders.TabIndex = 29;
            this.btnGetModFolders.Text = "btnGetModFolders";
            this.btnGetModFolders.UseVisualStyleBackColor = true;
            this.btnGetModFolders.Click += new System.EventHandler(this.btnGetModFolders_Click);
            // 
            // dgvModfoldersForRepositry
            // 
            this.dgvModfoldersForRepositry.AllowUserToAddRows = false;
            this.dgvModfoldersForRepositry.AllowUserToDeleteRows = false;
            this.dgvModfoldersForRepositry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvModfoldersForRepositry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModfoldersForRepositry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Active,
            this.Folder});
            this.dgvModfoldersForRepositry.Location = new System.Drawing.Point(-1, 202);
            this.dgvModfoldersForRepositry.Name = "dgvModfoldersForRepositry";
            this.dgvModfoldersForRepositry.RowHeadersVisible = false;
            this.dgvModfoldersForRepositry.Size = new System.Drawing.Size(840, 466);
            this.dgvModfoldersForRepositry.TabIndex = 28;
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Width = 40;
            // 
            // Folder
            // 
            this.Folder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Folder.DataPropertyName = "Folder";
            this.Folder.HeaderText = "Folder";
            this.Folder.Name = "Folder";
            this.Folder.ReadOnly = true;
            // 
            // btnGenerateRepositry
            // 
            this.btnGenerateRepositry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateRepositry.Location = new System.Drawing.Point(646, 161);
            this.btnGenerateRepositry.Name = "btnGenerateRepositry";
            this.btnGenerateRepositry.Size = new System.Drawing.Size(183, 35);
            this.btnGenerateRepositry.TabIndex = 27;
            this.btnGenerateRepositry.Text = "btnGenerateRepositry";
            this.btnGenerateRepositry.UseVisualStyleBackColor = true;
            this.btnGenerateRepositry.Click += new System.EventHandler(this.btnGenerateRepositry_Click);
            // 
            // pgbProgress
            // 
            this.pgbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbProgress.Location = new System.Drawing.Point(3, 173);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(628, 23);
            this.pgbProgress.TabIndex = 26;
            // 
            // txtModSequence
            // 
            this.txtModSequence.Location = new System.Drawing.Point(192, 102);
            this.txtModSequence.Multiline = true;
            this.txtModSequence.Name = "txtModSequence";
            this.txtModSequence.Size = new System.Drawing.Size(439, 51);
            this.txtModSequence.TabIndex = 25;
            // 
            // lblModSequence1
            // 
            this.lblModSequence1.AutoSize = true;
            this.lblModSequence1.Location = new System.Drawing.Point(28, 105);
            this.lblModSequence1.Name = "lblModSequence1";
            this.lblModSequence1.Size = new System.Drawing.Size(87, 13);
            this.lblModSequence1.TabIndex = 24;
            this.lblModSequence1.Text = "lblModSequence";
            // 
            // txtWebpage
            // 
            this.txtWebpage.Location = new System.Drawing.Point(192, 73);
            this.txtWebpage.Name = "txtWebpage";
            this.txtWebpage.Size = new System.Drawing.Size(439, 20);
            this.txtWebpage.TabIndex = 23;
            // 
            // lblWebpage
            // 
            this.lblWebpage.AutoSize = true;
            this.lblWebpage.Location = new System.Drawing.Point(28, 76);
            this.lblWebpage.Name = "lblWebpage";
            this.lblWebpage.Size = new System.Drawing.Size(64, 13);
            this.lblWebpage.TabIndex = 22;
            this.lblWebpage.Text = "lblWebpage";
            // 
            // btnBrowseOutputDir
            // 
            this.btnBrowseOutputDir.Location = new System.Drawing.Point(649, 43);
            this.btnBrowseOutputDir.Name = "btnBrowseOutputDir";
            this.btnBrowseOutputDir.Size = new System.Drawing.Size(183, 23);
            this.btnBrowseOutputDir.TabIndex = 21;
            this.btnBrowseOutputDir.Text = "btnBrowseOutputDir";
            this.btnBrowseOutputDir.UseVisualStyleBackColor = true;
            this.btnBrowseOutputDir.Click += new System.EventHandler(this.btnBrowseOutputDir_Click);
            // 
            // txtOutputDir
            // 
            this.txtOutputDir.Location = new System.Drawing.Point(192, 43);
            this.txtOutputDir.Name = "txtOutputDir";
            this.txtOutputDir.Size = new System.Drawing.Size(439, 20);
            this.txtOutputDir.TabIndex = 20;
            // 
            // lblOutputDir
            // 
            this.lblOutputDir.AutoSize = true;
            this.lblOutputDir.Location = new System.Drawing.Point(28, 46);
            this.lblOutputDir.Name = "lblOutputDir";
            this.lblOutputDir.Size = new System.Drawing.Size(62, 13);
            this.lblOutputDir.TabIndex = 19;
            this.lblOutputDir.Text = "lblOutputDir";
            // 
            // btnBrowseInputDir
            // 
            this.btnBrowseInputDir.Location = new System.Drawing.Point(649, 15);
            this.btnBrowseInputDir.Name = "btnBrowseInputDir";
            this.btnBrowseInputDir.Size = new System.Drawing.Size(183, 23);
            this.btnBrowseInputDir.TabIndex = 18;
            this.btnBrowseInputDir.Text = "btnBrowseInputDir";
            this.btnBrowseInputDir.UseVisualStyleBackColor = true;
            this.btnBrowseInputDir.Click += new System.EventHandler(this.btnBrowseInputDir_Click);
            // 
            // lblInputDir
            // 
            this.lblInputDir.AutoSize = true;
            this.lblInputDir.Location = new System.Drawing.Point(28, 18);
            this.lblInputDir.Name = "lblInputDir";
            this.lblInputDir.Size = new System.Drawing.Size(54, 13);
            this.lblInputDir.TabIndex = 17;
            this.lblInputDir.Text = "lblInputDir";
            // 
            // txtInputDir
            // 
            this.txtInputDir.Location = new System.Drawing.Point(192, 15);
            this.txtInputDir.Name = "txtInputDir";
            this.txtInputDir.Size = new System.Drawing.Size(439, 20);
            this.txtInputDir.TabIndex = 16;
            // 
            // tabSignFileChecker
            // 
            this.tabSignFileChecker.Controls.Add(this.chkResignAddons);
            this.tabSignFileChecker.Controls.Add(this.btnSignUnsignedFiles);
            this.tabSignFileChecker.Controls.Add(this.grpCreatePrivateKey);
            this.tabSignFileChecker.Controls.Add(this.btnBrowsePrivateKey);
            this.tabSignFileChecker.Controls.Add(this.lblPrivateKey);
            this.tabSignFileChecker.Controls.Add(this.txtPrivateKey);
            this.tabSignFileChecker.Controls.Add(this.btnBrowseKeysDirectory);
            this.tabSignFileChecker.Controls.Add(this.txtKeysDirectory);
            this.tabSignFileChecker.Controls.Add(this.lblKeysDirectory);
            this.tabSignFileChecker.Controls.Add(this.btnDeleteCheckedFiles);
            this.tabSignFileChecker.Controls.Add(this.dgvSignatureCheckResults);
            this.tabSignFileChecker.Controls.Add(this.btnCheckSignatures);
            this.tabSignFileChecker.Location = new System.Drawing.Point(4, 22);
            this.tabSignFileChecker.Name = "tabSignFileChecker";
            this.tabSignFileChecker.Padding = new System.Windows.Forms.Padding(3);
            this.tabSignFileChecker.Size = new System.Drawing.Size(838, 665);
            this.tabSignFileChecker.TabIndex = 1;
            this.tabSignFileChecker.Text = "tabSignFileChecker";
            this.tabSignFileChecker.UseVisualStyleBackColor = true;
            // 
            // btnSignUnsignedFiles
            // 
            this.btnSignUnsignedFiles.Location = new System.Drawing.Point(164, 110);
            this.btnSignUnsignedFiles.Name = "btnSignUnsignedFiles";
            this.btnSignUnsignedFiles.Size = new System.Drawing.Size(152, 23);
            this.btnSignUnsignedFiles.TabIndex = 26;
            this.btnSignUnsignedFiles.Text = "btnSignUnsignedFiles";
            this.btnSignUnsignedFiles.UseVisualStyleBackColor = true;
            this.btnSignUnsignedFiles.Click += new System.EventHandler(this.btnSignUnsignedFiles_Click);
            // 
            // grpCreatePrivateKey
            // 
            this.grpCreatePrivateKey.Controls.Add(this.lblAuthorityName);
            this.grpCreatePrivateKey.Controls.Add(this.btnCreatePrivateKey);
            this.grpCreatePrivateKey.Controls.Add(this.txtAuthorityName);
            this.grpCreatePrivateKey.Location = new System.Drawing.Point(11, 61);
            this.grpCreatePrivateKey.Name = "grpCreatePrivateKey";
            this.grpCreatePrivateKey.Size = new System.Drawing.Size(648, 43);
            this.grpCreatePrivateKey.TabIndex = 25;
            this.grpCreatePrivateKey.TabStop = false;
            this.grpCreatePrivateKey.Text = "grpCreatePrivateKey";
            // 
            // lblAuthorityName
            // 
            this.lblAuthorityName.AutoSize = true;
            this.lblAuthorityName.Location = new System.Drawing.Point(6, 19);
            this.lblAuthorityName.Name = "lblAuthorityName";
            this.lblAuthorityName.Size = new System.Drawing.Size(86, 13);
            this.lblAuthorityName.TabIndex = 25;
            this.lblAuthorityName.Text = "lblAuthorityName";
            // 
            // btnCreatePrivateKey
            // 
            this.btnCreatePrivateKey.Location = new System.Drawing.Point(472, 14);
            this.btnCreatePrivateKey.Name = "btnCreatePrivateKey";
            this.btnCreatePrivateKey.Size = new System.Drawing.Size(170, 23);
            this.btnCreatePrivateKey.TabIndex = 23;
            this.btnCreatePrivateKey.Text = "btnCreatePrivateKey";
            this.btnCreatePrivateKey.UseVisualStyleBackColor = true;
            this.btnCreatePrivateKey.Click += new System.EventHandler(this.btnCreatePrivateKey_Click);
            // 
            // txtAuthorityName
            // 
            this.txtAuthorityName.Location = new System.Drawing.Point(149, 16);
            this.txtAuthorityName.Name = "txtAuthorityName";
            this.txtAuthorityName.Size = new System.Drawing.Size(304, 20);
            this.txtAuthorityName.TabIndex = 24;
            // 
            // btnBrowsePrivateKey
            // 
            this.btnBrowsePrivateKey.Location = new System.Drawing.Point(678, 33);
            this.btnBrowsePrivateKey.Name = "btnBrowsePrivateKey";
            this.btnBrowsePrivateKey.Size = new System.Drawing.Size(152, 23);
            this.btnBrowsePrivateKey.TabIndex = 22;
            this.btnBrowsePrivateKey.Text = "btnBrowsePrivateKey";
            this.btnBrowsePrivateKey.UseVisualStyleBackColor = true;
            this.btnBrowsePrivateKey.Click += new System.EventHandler(this.btnBrowsePrivateKey_Click);
            // 
            // lblPrivateKey
            // 
            this.lblPrivateKey.AutoSize = true;
            this.lblPrivateKey.Location = new System.Drawing.Point(8, 38);
            this.lblPrivateKey.Name = "lblPrivateKey";
            this.lblPrivateKey.Size = new System.Drawing.Size(68, 13);
            this.lblPrivateKey.TabIndex = 21;
            this.lblPrivateKey.Text = "lblPrivateKey";
            // 
            // txtPrivateKey
            // 
            this.txtPrivateKey.Location = new System.Drawing.Point(160, 35);
            this.txtPrivateKey.Name = "txtPrivateKey";
            this.txtPrivateKey.Size = new System.Drawing.Size(499, 20);
            this.txtPrivateKey.TabIndex = 20;
            // 
            // btnBrowseKeysDirectory
            // 
            this.btnBrowseKeysDirectory.Location = new System.Drawing.Point(678, 6);
            this.btnBrowseKeysDirectory.Name = "btnBrowseKeysDirectory";
            this.btnBrowseKeysDirectory.Size = new System.Drawing.Size(152, 23);
            this.btnBrowseKeysDirectory.TabIndex = 19;
            this.btnBrowseKeysDirectory.Text = "btnBrowseKeysDirectory";
            this.btnBrowseKeysDirectory.UseVisualStyleBackColor = true;
            this.btnBrowseKeysDirectory.Click += new System.EventHandler(this.btnBrowsKeysDirectory_Click);
            // 
            // txtKeysDirectory
            // 
            this.txtKeysDirectory.Location = new System.Drawing.Point(160, 9);
            this.txtKeysDirectory.Name = "txtKeysDirectory";
            this.txtKeysDirectory.Size = new System.Drawing.Size(499, 20);
            this.txtKeysDirectory.TabIndex = 4;
            // 
            // lblKeysDirectory
            // 
            this.lblKeysDirectory.AutoSize = true;
            this.lblKeysDirectory.Location = new System.Drawing.Point(8, 11);
            this.lblKeysDirectory.Name = "lblKeysDirectory";
            this.lblKeysDirectory.Size = new System.Drawing.Size(82, 13);
            this.lblKeysDirectory.TabIndex = 3;
            this.lblKeysDirectory.Text = "lblKeysDirectory";
            // 
            // btnDeleteCheckedFiles
            // 
            this.btnDeleteCheckedFiles.Location = new System.Drawing.Point(6, 110);
            this.btnDeleteCheckedFiles.Name = "btnDeleteCheckedFiles";
            this.btnDeleteCheckedFiles.Size = new System.Drawing.Size(152, 23);
            this.btnDeleteCheckedFiles.TabIndex = 2;
            this.btnDeleteCheckedFiles.Text = "btnDeleteCheckedFiles";
            this.btnDeleteCheckedFiles.UseVisualStyleBackColor = true;
            this.btnDeleteCheckedFiles.Click += new System.EventHandler(this.btnDeleteCheckedFiles_Click);
            // 
            // dgvSignatureCheckResults
            // 
            this.dgvSignatureCheckResults.AllowUserToAddRows = false;
            this.dgvSignatureCheckResults.AllowUserToDeleteRows = false;
            this.dgvSignatureCheckResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSignatureCheckResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSignatureCheckResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Check,
            this.Status,
            this.File});
            this.dgvSignatureCheckResults.Location = new System.Drawing.Point(6, 139);
            this.dgvSignatureCheckResults.Name = "dgvSignatureCheckResults";
            this.dgvSignatureCheckResults.RowHeadersVisible = false;
            this.dgvSignatureCheckResults.Size = new System.Drawing.Size(824, 523);
            this.dgvSignatureCheckResults.TabIndex = 1;
            // 
            // Check
            // 
            this.Check.DataPropertyName = "Check";
            this.Check.HeaderText = "Check";
            this.Check.Name = "Check";
            this.Check.Width = 50;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 80;
            // 
            // File
            // 
            this.File.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.File.DataPropertyName = "File";
            this.File.HeaderText = "File";
            this.File.Name = "File";
            this.File.ReadOnly = true;
            // 
            // btnCheckSignatures
            // 
            this.btnCheckSignatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckSignatures.Location = new System.Drawing.Point(678, 98);
            this.btnCheckSignatures.Name = "btnCheckSignatures";
            this.btnCheckSignatures.Size = new System.Drawing.Size(152, 35);
            this.btnCheckSignatures.TabIndex = 0;
            this.btnCheckSignatures.Text = "btnCheckSignatures";
            this.btnCheckSignatures.UseVisualStyleBackColor = true;
            this.btnCheckSignatures.Click += new System.EventHandler(this.btnCheckSignatures_Click);
            // 
            // chkResignAddons
            // 
            this.chkResignAddons.AutoSize = true;
            this.chkResignAddons.Location = new System.Drawing.Point(331, 114);
            this.chkResignAddons.Name = "chkResignAddons";
            this.chkResignAddons.Size = new System.Drawing.Size(113, 17);
            this.chkResignAddons.TabIndex = 27;
            this.chkResignAddons.Text = "chkResignAddons";
            this.chkResignAddons.UseVisualStyleBackColor = true;
            this.chkResignAddons.CheckedChanged += new System.EventHandler(this.chkResignAddons_CheckedChanged);
            // 
            // RepositryGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 691);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.lblWorking);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RepositryGenerator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Repositry Generator";
            this.Load += new System.EventHandler(this.RepositryGenerator_Load);
            this.tabMain.ResumeLayout(false);
            this.tabRepositryGenerator.ResumeLayout(false);
            this.tabRepositryGenerator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModfoldersForRepositry)).EndInit();
            this.tabSignFileChecker.ResumeLayout(false);
            this.tabSignFileChecker.PerformLayout();
            this.grpCreatePrivateKey.ResumeLayout(false);
            this.grpCreatePrivateKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSignatureCheckResults)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblWorking;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabRepositryGenerator;
        private System.Windows.Forms.Button btnSaveAsBatchFile;
        private System.Windows.Forms.Button btnGetModFolders;
        private System.Windows.Forms.DataGridView dgvModfoldersForRepositry;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        private System.Windows.Forms.DataGridViewTextBoxColumn Folder;
        private System.Windows.Forms.Button btnGenerateRepositry;
        private System.Windows.Forms.ProgressBar pgbProgress;
        private System.Windows.Forms.TextBox txtModSequence;
        private System.Windows.Forms.Label lblModSequence1;
        private System.Windows.Forms.TextBox txtWebpage;
        private System.Windows.Forms.Label lblWebpage;
        private System.Windows.Forms.Button btnBrowseOutputDir;
        private System.Windows.Forms.TextBox txtOutputDir;
        private System.Windows.Forms.Label lblOutputDir;
        private System.Windows.Forms.Button btnBrowseInputDir;
        private System.Windows.Forms.Label lblInputDir;
        private System.Windows.Forms.TextBox txtInputDir;
        private System.Windows.Forms.TabPage tabSignFileChecker;
        private System.Windows.Forms.Button btnCheckSignatures;
        private System.Windows.Forms.DataGridView dgvSignatureCheckResults;
        private System.Windows.Forms.Button btnDeleteCheckedFiles;
        private System.Windows.Forms.TextBox txtKeysDirectory;
        private System.Windows.Forms.Label lblKeysDirectory;
        private System.Windows.Forms.Button btnBrowseKeysDirectory;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn File;
        private System.Windows.Forms.Label lblPrivateKey;
        private System.Windows.Forms.TextBox txtPrivateKey;
        private System.Windows.Forms.Button btnBrowsePrivateKey;
        private System.Windows.Forms.Button btnCreatePrivateKey;
        private System.Windows.Forms.GroupBox grpCreatePrivateKey;
        private System.Windows.Forms.TextBox txtAuthorityName;
        private System.Windows.Forms.Label lblAuthorityName;
        private System.Windows.Forms.Button btnSignUnsignedFiles;
        private System.Windows.Forms.CheckBox chkResignAddons;
    }
}
