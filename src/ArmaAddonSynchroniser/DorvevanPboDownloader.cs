/*
 * Downloads every row of a table that is marked for download, using a new FileDownloader per file,
 * and forwards its start, progress and completion events with itself as sender. As each file
 * completes, it is extracted into UnzipDir with 7-Zip or zip, depending on ServerCompression.Mode.
 * After the loop the download folder is deleted and AllDownloadsComplete is raised. Callers set
 * DT, TargetUrl, DestinationDir, UnzipDir and any credentials before calling StartDownload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;


namespace ArmaAddonSynchroniser
{
    class DorvevanPboDownloader
    {

        /// <summary>
        /// Rows are read by column name: Download must hold a bool, and FileName and Status are
        /// read as strings.
        /// </summary>
        public DataTable DT;
        public string TargetUrl;
        public string DestinationDir;
        public string UnzipDir;
        /// <summary>
        /// Empty by default; a NetworkCredential is built from these for every file, even when they
        /// are empty.
        /// </summary>
        public string UserName = "";
        public string PassWord = "";
        public event DownloadProgressHandler ProgressChanged;
        public event DownloadStartHandler DownloadStarted;
        public event DownloadCompleteHandler DownloadComplete;
        public event AllDownloadsCompleteHandler AllDownloadsComplete;


        public delegate void AllDownloadsCompleteHandler(object sender);


        /// <summary>
        /// A null table shows a message and returns without raising AllDownloadsComplete. A table
        /// with no rows still creates and deletes the folder and raises the event.
        /// </summary>
        public void StartDownload()
        {
            //don't run if the table is empty
            if (DT == null)
            {
                MessageBox.Show("No Files To download");
                return;
            }

            FileDownloader down;
            // The check step removes the Zips folder, so it is made again here.
            System.IO.Directory.CreateDirectory(DestinationDir);

            foreach (DataRow dr in DT.Rows)
            {
                if ((bool)dr["Download"])
                {
                    string file = dr["FileName"].ToString();
                    
                    // Only rows whose Status is exactly "changed" and whose name contains ".hpp"
                    // in any case, such as "Config.HPP.7z", prompt; answering No skips that file
                    // entirely.
                    if (dr["Status"].ToString() == "changed")
                    {
                        if (file.ToLower().Contains(".hpp"))
                        {
                            DialogResult diagresult = MessageBox.Show("This may be a config file." +
                                "\nIf the addon it configures has changed you may need to overwrite this file." +
                                "\nIf you've edited the file to configure an addon you may choose not to overwrite it." +
                                "\nDo you want to overwrite this file?", "Overwrite config file?", MessageBoxButtons.YesNo);
                            if (DialogResult.No == diagresult)
                            {
                                continue;
                            }
                        }
                    }
                    // A failure on one file is logged and the loop continues with the next row. A
                    // ThreadAbortException is caught separately and is not logged.
                    try
                    {
                        down = new FileDownloader();
                        down.downloadCredentials = new NetworkCredential(UserName, PassWord);
                        down.ProgressChanged += new DownloadProgressHandler(downloader_ProgressChanged);
                        down.DownloadStarted += new DownloadStartHandler(downloader_DownloadStarted);
                        down.DownloadComplete += new DownloadCompleteHandler(downloader_DownloadComplete);
                        // The URL is TargetUrl, a slash, then FileName: base "B" and file
                        // "a.pbo.7z" give "B/a.pbo.7z".
                        down.Download(TargetUrl + "/" + file, DestinationDir);

                        down.ProgressChanged -= new DownloadProgressHandler(downloader_ProgressChanged);
                        down.DownloadStarted -= new DownloadStartHandler(downloader_DownloadStarted);
                        down.DownloadComplete -= new DownloadCompleteHandler(downloader_DownloadComplete);
                    }
                    catch (System.Threading.ThreadAbortException exa)
                    {
                        exa.ToString();
                    }
                    catch (Exception ex)
                    {
                        DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
                    }
                }
            }

            RaiseAllDownloadsComplete(DestinationDir);
        }

        

        /// <summary>
        /// Subscribers are told first, then the archive at DestinationDir\FileName is extracted.
        /// For 7z, every ".7z" is removed from the name, so "x.pbo.7z" becomes UnzipDir\x.pbo. Zip
        /// archives are extracted into UnzipDir with a 4096 buffer.
        /// </summary>
        void downloader_DownloadComplete(object sender, DownloadStartEventArgs e)
        {
            if (DownloadComplete != null)
                DownloadComplete(this, e);
            if (System.IO.File.Exists(DestinationDir + "\\" + e.FileName))
            {
                if (ServerCompression.Mode == ".7z")
                {
                    //Extract 7z
                    SevenZipIt.UnZip(DestinationDir + "\\" + e.FileName, UnzipDir + "\\" + e.FileName.Replace(".7z", ""));
                }
                else
                {
                    ZipIt.UnZip(DestinationDir + "\\" + e.FileName, UnzipDir, 4096);
                }
            }
            else
            {
                MessageBox.Show(DestinationDir + "\\" + e.FileName + " Not found!");
            }
        }

        void downloader_DownloadStarted(object sender, DownloadStartEventArgs e)
        {
            if (DownloadStarted != null)
                DownloadStarted(this, e);
        }

        void downloader_ProgressChanged(object sender, DownloadEventArgs e)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, e);
        }

        private void RaiseAllDownloadsComplete(string DestinationDir)
        {
            //now we no longer want the zip dir we know all the files are there
            //just clean this out so we aren't storing zips all the time
            // Removed before the event: its handler checks the files again, which makes and removes Zips itself.
            RemoveZipDir(DestinationDir);
            if (AllDownloadsComplete != null)
                AllDownloadsComplete(this);
        }

        /// <summary>
        /// The whole folder is deleted recursively; failures such as a missing folder are logged,
        /// not thrown, so AllDownloadsComplete is still raised.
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
    }
}
