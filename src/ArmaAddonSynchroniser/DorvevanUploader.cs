/*
 * Walks the rows of a caller-supplied DataTable, builds a file name for each row whose Download
 * flag is true, and reports completion in a message box.
 */
using System.Windows.Forms;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;

namespace ArmaAddonSynchroniser
{
    class DorvevanUploader
    {
        public DataTable DT;
        public string TargetUrl;
        public string DestinationDir;
        public string UnzipDir;

        public void StartDownload()
        {

            DataRow row;

            // A null table or one with zero rows shows a message and returns before the loop.
            if (this.DT == null || this.DT.Rows.Count == 0)
            {
                MessageBox.Show("No Files To Upload");
                return;
            }

            

            foreach (var DR in DT.Rows)
            {
                row = (DataRow)DR;

              

                /** Not Used Currently */
                if (((bool)row["Download"]) == true)
                {
                    // The row's FileName text gets the DownloadExtension from application settings
                    // appended, so "a" with ".zip" gives "a.zip".
                    string toDownload = row["FileName"].ToString() + Properties.Settings.Default.DownloadExtension;
                }
            }

            MessageBox.Show("Upload Finished");

        }

        

    }
}
