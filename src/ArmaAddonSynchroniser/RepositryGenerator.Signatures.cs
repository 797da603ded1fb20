/*
 * Checks and signs the addon files listed on the signature tab. CheckSignatures first makes sure
 * the builder has a folder list, taking the active rows from the mod-folder grid. It then clears
 * and rebinds the result table and checks the input folder's Addons subfolder followed by each
 * active mod folder. The sign handler works through the checked result rows and re-runs the check,
 * so the grid shows the new state. The checkbox handler only pre-marks rows for re-signing.
 */
using System;
using System.Windows.Forms;
using ArmaAddonSynchroniser;
using System.Resources;
using System.IO;

namespace ArmaAddonSynchroniser
{
    public partial class RepositryGenerator : Form
    {

        void CheckSignatures()
        {

            String Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync\\DSCheckSignatures.exe";

            if (!System.IO.File.Exists(Path))
            {
                MessageBox.Show("DSCheckSignatures.exe is not installed!" + "\nPlease go to the settingstab and click the 'Install DSCheckSignatures' button ");
                return;
            }

            // With no folders loaded yet, GetModFolders fills the list and the grid from the
            // current text boxes. DTModfoldersToArrayList then reduces the list to the rows marked
            // Active.
            if (builder.ModfoldersForRepositry.Count == 0)
            {
                GetModFolders();
            }

            DTModfoldersToArrayList();

            builder.DTFilesThatFailedSigCheck.Clear();
            // The table is emptied and bound before the checks run, so the grid refreshes instead
            // of keeping rows from an earlier run.
            dgvSignatureCheckResults.DataSource = builder.DTFilesThatFailedSigCheck;

            builder.PerformSignatureCheck(txtInputDir.Text + "\\Addons", txtKeysDirectory.Text);

            foreach (String FolderName in builder.ModfoldersForRepositry)
            {
                builder.PerformSignatureCheck(FolderName, txtKeysDirectory.Text);
            }
        }

        private void btnSignUnsignedFiles_Click(object sender, EventArgs e)
        {

            String Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync\\DSSignFile.exe";

            if (!System.IO.File.Exists(Path))
            {
                MessageBox.Show("DSSignFile.exe is not installed!" + "\nPlease go to the settingstab and click the 'Install DSSignFile' button ");
                return;
            }

            DialogResult DR = MessageBox.Show("You are about to sign all checked files with status" + "\n'unsigned' with your private key.\nAre you sure you want to do this?", "Sign files with your private key?", MessageBoxButtons.YesNo);
            if (DR == DialogResult.No)
            { return; }

            try
            {
                String ReturnString = "";

                foreach (DataGridViewRow Row in dgvSignatureCheckResults.Rows)
                {
                    // Rows are tested one by one, and a row whose Check cell holds no Boolean
                    // throws. The catch below then ends the whole pass.
                    if ((Boolean)Row.Cells["Check"].Value && (String)Row.Cells["Status"].Value == "Unsigned")
                    {
                        ReturnString += builder.PerformSignFile(Row.Cells["File"].Value.ToString(), txtPrivateKey.Text) + "\n";
                    }

                    if ((Boolean)Row.Cells["Check"].Value && (String)Row.Cells["Status"].Value == "Signed(missing public key)")
                    {
                        String PboFile = Row.Cells["File"].Value.ToString();
                        // The result row names the signature file, and it is cut back to its .pbo.
                        // For "x\a.pbo.k.bisign", LastIndexOf gives 5, Index is 9, and the
                        // expression reduces to Substring(0, 9), which is "x\a.pbo".
                        Int32 Index = PboFile.LastIndexOf(".pbo") + 4;
                        PboFile = PboFile.Substring(0, PboFile.Length - (PboFile.Length - Index));
                        ReturnString += builder.PerformSignFile(PboFile, txtPrivateKey.Text) + "\n";
                    }

                }
                // Returns silently only when the joined results, trimmed, are exactly "error", as
                // when a single processed row returned that text. Longer results are shown to the
                // user.
                if (ReturnString.Trim() == "error")
                { return; }

                if (ReturnString.Trim() != "")
                {
                    MessageBox.Show(ReturnString);
                }
                else
                {
                    MessageBox.Show("Files signed!");
                }

                CheckSignatures();
            }
            catch (Exception Ex)
            {
                DorvevanErrorClass.LogError(Ex.Message, Properties.Settings.Default.LogFile);
            }
        }

        /// <summary>
        /// Acts only when the box becomes checked. Unchecking leaves existing marks in place.
        /// </summary>
        private void chkResignAddons_CheckedChanged(object sender, EventArgs e)
        {
            if (chkResignAddons.Checked == false)
            {
                return;
            }

            foreach (DataGridViewRow Row in dgvSignatureCheckResults.Rows)
            {
                if ((String)Row.Cells["Status"].Value == "Signed(missing public key)")
                {
                    Row.Cells["Check"].Value = true;
                }

            }
        }

    }
}
