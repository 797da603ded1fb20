/*
 * Brings a local folder in line with a server by comparing two MD5 lists read back from a Zips
 * subfolder: a remote one downloaded as Rem_MD5Sum.xml and a local one produced by
 * CalcMD5.CalcMD5SumsForDirectory. Run downloads and unpacks each archive whose checksum differs
 * or that exists only on the server, then reports counts. BuildFileList makes the same comparison
 * but only fills a DataTable for display. GetFile is the one download path and writes into a Zips
 * subfolder of the folder it is given. Entries match by name ignoring case, and a file is
 * unchanged only when both name and MD5 agree.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
#endregion

#region Namespace
namespace ArmaAddonSynchroniser
{
    public static class Synchronise
    {
        #region get file from ftp
        /// <summary>
        /// Appends \Zips to DestinationDir, creates it if needed, and downloads TargetUrl + "/" +
        /// FileName with the given credentials. Any exception is logged to the LogFile setting and
        /// not rethrown, so a caller sees a failure only when the expected file is absent
        /// afterwards.
        /// </summary>
        public static void GetFile(string TargetUrl, string DestinationDir, string FileName, string UserName, string PassWord)
        {
            try
            {
                DestinationDir = DestinationDir + "\\Zips";
                if (!Directory.Exists(DestinationDir))
                {
                    Directory.CreateDirectory(DestinationDir);
                }
                FileDownloader Downloader = new FileDownloader();
                Downloader.downloadCredentials = new System.Net.NetworkCredential(UserName, PassWord);
                Downloader.Download(TargetUrl + "/" + FileName, DestinationDir);
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
            }
        }
        #endregion

        #region run synchronisation
        public static void Run(string SourceURL, string DestinationDir, string UserName, string PassWord)
        {
            if (!Directory.Exists(DestinationDir))
            {
                Directory.CreateDirectory(DestinationDir);
            }

            // GetFile saves into DestinationDir\Zips, where CalcMD5SumsForDirectory writes the local list too.
            GetFile(SourceURL, DestinationDir, "\\Rem_MD5Sum.xml", UserName, PassWord);
            
            // The remote list is read before the local one is computed; the local checksums are
            // then read from MD5Sum.xml in the same Zips folder.
            Files FileList = CalcMD5.GetMD5Sums(DestinationDir + "\\Zips\\Rem_MD5Sum.xml");

            CalcMD5.CalcMD5SumsForDirectory(DestinationDir, false, false);

            Files D_FileList = CalcMD5.GetMD5Sums(DestinationDir + "\\Zips\\MD5Sum.xml");
            // A null Items means that XML could not be loaded. The local check comes first, so if
            // both fail only the local message shows, and no files are touched.
            if (D_FileList.Items == null)
            {
                MessageBox.Show("Unable to load local xml");
                return;
            }
            if (FileList.Items == null)
            {
                MessageBox.Show("Unable to load remote xml");
                return;
            }
            int Changed = 0;
            int New = 0;
            int Total = 0;
            // First pass: a local file whose name and MD5 both match a remote entry is left alone,
            // and one whose name exists remotely with another MD5 is fetched again. Local files
            // absent from the server are ignored.
            foreach (FilesFile file in D_FileList.Items)
            {
                if (!CheckLocalFile(file, FileList))
                {
                    if (CheckFileInRemote(file, FileList))
                    {
                        // The archive name comes from the server list, so its path is resolved
                        // under Zips and rejected if it leaves that folder; such entries are
                        // skipped and not counted.
                        if (!StaysInFolder(Directory.GetCurrentDirectory() + "\\Zips", file.Name + Properties.Settings.Default.DownloadExtension))
                        {
                            continue;
                        }
                        // Downloads go under the process's current folder rather than
                        // DestinationDir, so this Zips folder can differ from the one holding the
                        // XML lists.
                        GetFile(SourceURL, Directory.GetCurrentDirectory(), file.Name + Properties.Settings.Default.DownloadExtension, UserName, PassWord);
                        // GetFile saves the archive into the current folder's Zips.
                        string Archive = Directory.GetCurrentDirectory() + "\\Zips\\" + file.Name + Properties.Settings.Default.DownloadExtension;
                        if (File.Exists(Archive))
                        {                            
                            // .7z archives unpack into a subfolder named after the entry; any
                            // other extension unpacks straight into DestinationDir with a 4096
                            // buffer argument.
                            if (Properties.Settings.Default.DownloadExtension == ".7z")
                            {
                                SevenZipIt.UnZip(Archive, DestinationDir + "\\" + file.Name);
                            }
                            else
                            {
                                ZipIt.UnZip(Archive, DestinationDir, 4096);
                            }
                        }
                        else
                        {
                            MessageBox.Show(file.Name + Properties.Settings.Default.DownloadExtension + " Not found!");
                        }
                        // Counted even when the archive was missing after download, so the figure
                        // counts attempts, not successful unpacks.
                        Changed++;
                    }
                }
            }
            // Second pass matches by name only, so a server file with any same-named local entry,
            // changed or not, is skipped here.
            foreach (FilesFile file in FileList.Items)
            {
                // New are the server's files that the folder lacks; changed ones were fetched above.
                if (!CheckFileInRemote(file, D_FileList))
                {
                    if (!StaysInFolder(Directory.GetCurrentDirectory() + "\\Zips", file.Name + Properties.Settings.Default.DownloadExtension))
                    {
                        continue;
                    }
                    GetFile(SourceURL, Directory.GetCurrentDirectory(), file.Name + Properties.Settings.Default.DownloadExtension, UserName, PassWord);
                    // GetFile saves the archive into the current folder's Zips.
                    string Archive = Directory.GetCurrentDirectory() + "\\Zips\\" + file.Name + Properties.Settings.Default.DownloadExtension;
                    if (File.Exists(Archive))
                    {
                        if (Properties.Settings.Default.DownloadExtension == ".7z")
                        {
                            SevenZipIt.UnZip(Archive, DestinationDir + "\\" + file.Name);
                        }
                        else
                        {
                            ZipIt.UnZip(Archive, DestinationDir, 4096);
                        }
                    }
                    else
                    {
                        MessageBox.Show(file.Name + Properties.Settings.Default.DownloadExtension + " Not found!");
                    }
                    // As with Changed, incremented whether or not the archive was found.
                    New++;
                }
            }
            Total = (Changed + New);
            // The figure labelled Changed files is the sum: e.g. 3 updated and 2 new print as 5, 3
            // and 2.
            MessageBox.Show("Synchronisation complete! \r\nChanged files: " + Total + "\r\nUpdated files: " + Changed + "\r\nNew files: " + New);
            // Both lists are removed only after a full run; the early returns above leave them in
            // place.
            File.Delete(DestinationDir + "\\Zips\\Rem_MD5Sum.xml");
            File.Delete(DestinationDir + "\\Zips\\MD5Sum.xml");
        }
        #endregion

        #region Build filelist to view

        /// <summary>
        /// Builds one row per file with Download, FileName, Size, MD5 and Status columns, where
        /// Status is ok, changed, new local or new. When Upload is false each shown name gets
        /// ServerCompression.Mode appended. When it is true names are shown bare and a local list
        /// that fails to load is accepted.
        /// </summary>
        public static DataTable BuildFileList(string SourceURL, string DestinationDir, bool Upload, string UserName, string PassWord)
        {
            DataTable DT = new DataTable();

            DT.Columns.Add("Download", typeof(bool));
            DT.Columns.Add("FileName", typeof(string));
            DT.Columns.Add("Size", typeof(string));
            DT.Columns.Add("MD5", typeof(string));
            DT.Columns.Add("Status", typeof(string));
            Files LocalFiles = new Files();
            Files RemoteFiles = new Files();
            GetFile(SourceURL, DestinationDir, "\\Rem_MD5Sum.xml", UserName, PassWord);
            CalcMD5.CalcMD5SumsForDirectory(DestinationDir, false, false);

            if (!Upload)
            {
                LocalFiles = CalcMD5.GetMD5Sums(DestinationDir + "\\Zips\\MD5Sum.xml");
                RemoteFiles = CalcMD5.GetMD5Sums(DestinationDir + "\\Zips\\Rem_MD5Sum.xml");
                if (LocalFiles.Items == null)
                {
                    MessageBox.Show("Unable to load local xml");
                    return new DataTable();
                }
                if (RemoteFiles.Items == null)
                {
                    MessageBox.Show("Unable to load remote xml");
                    return new DataTable();
                }
            }
            else
            {
                LocalFiles = CalcMD5.GetMD5Sums(DestinationDir + "\\Zips\\MD5Sum.xml");
                RemoteFiles = CalcMD5.GetMD5Sums(DestinationDir + "\\Zips\\Rem_MD5Sum.xml");
                if (LocalFiles.Items == null)
                {
                    // With no local list in upload mode, one entry named LOCAL DIRECTORY IS EMPTY
                    // is listed. Unless the server list has that name, it is shown as new local
                    // and every remote file appears as new.
                    FilesFile EmptyDir = new FilesFile();
                    EmptyDir.MD5 = "bla";
                    EmptyDir.Name = "LOCAL DIRECTORY IS EMPTY";
                    LocalFiles.Items = new FilesFile[] { EmptyDir};
                    
                }
                if (RemoteFiles.Items == null)
                {
                    MessageBox.Show("Unable to load local xml");
                    return new DataTable();
                }
            }

            
            foreach (FilesFile LocalFile in LocalFiles.Items)
            {
                string FileName = LocalFile.Name;
                if (!Upload)
                {
                    FileName = FileName + ServerCompression.Mode;
                }
                // Each local file first gets an ok row. If the checks below find a difference,
                // that row is removed and a replacement is added at the end of the table.
                DataRow DR = DT.NewRow();
                DR["Download"] = false;
                DR["FileName"] = FileName;
                DR["Size"] = "";
                DR["MD5"] = "";
                DR["Status"] = "ok";
                DT.Rows.Add(DR);
                if (!CheckLocalFile(LocalFile, RemoteFiles))
                {
                    if (CheckFileInRemote(LocalFile, RemoteFiles))
                    {
                        DR = DT.NewRow();
                        DR["Download"] = true;
                        DR["FileName"] = FileName;
                        // Size and MD5 come from the first server entry with the same name.
                        DR["Size"] = GetFileSizeFromRemoteFiles(LocalFile, RemoteFiles);
                        DR["MD5"] = GetMD5FromRemoteFiles(LocalFile, RemoteFiles);
                        DR["Status"] = "changed";
                        
                        // ReturnRowInTable returns the first row with this FileName: the ok row
                        // just added, or an earlier row if one already has that name.
                        DT.Rows.Remove(ReturnRowInTable(DT, DR));
                        DT.Rows.Add(DR);
                    }
                    else
                    {
                        DR = DT.NewRow();
                        DR["Download"] = false;

                        DR["FileName"] = FileName;
                        DR["Size"] = "";
                        DR["MD5"] = "";
                        DR["Status"] = "new local";
                        DT.Rows.Remove(ReturnRowInTable(DT, DR));
                        DT.Rows.Add(DR);
                    }

                }

            }
            // Remote entries without a local name-and-MD5 match become new rows. CheckRowInTable
            // drops any whose FileName already has a row, so a file already listed as changed is
            // not added twice.
            foreach (FilesFile RemoteFile in RemoteFiles.Items)
            {

                if (!CheckLocalFile(RemoteFile, LocalFiles))
                {
                    string FileName = RemoteFile.Name;
                    if (!Upload)
                    {
                        FileName = FileName + ServerCompression.Mode;
                    }
                    DataRow DR = DT.NewRow();
                    DR["Download"] = true;
                    DR["FileName"] = FileName;
                    DR["Size"] = RemoteFile.S;
                    DR["MD5"] = RemoteFile.MD5;
                    DR["Status"] = "new";
                    

                    if (!CheckRowInTable(DT, DR))
                    {
                        DT.Rows.Add(DR);
                    }
                }
            }

            // Removes the downloaded remote list and the MD5Sum.xml in DestinationDir before the
            // table is returned.
            File.Delete(DestinationDir + "\\Zips\\Rem_MD5Sum.xml");
            File.Delete(DestinationDir + "\\MD5Sum.xml");

            return DT;
        }

        #endregion

        #region check the row in the table
        /// <summary>
        /// Compares only the FileName column and is case-sensitive, so names that differ just in
        /// case count as different rows.
        /// </summary>
        private static bool CheckRowInTable(DataTable DT, DataRow RowToFind)
        {
            foreach (DataRow DR in DT.Rows)
            {
                if (DR["FileName"].ToString() == RowToFind["FileName"].ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first row with the same FileName. When none matches it returns a new
        /// detached row from DT, which is never added to DT.
        /// </summary>
        private static DataRow ReturnRowInTable(DataTable DT, DataRow RowToFind)
        {
            foreach (DataRow DR in DT.Rows)
            {
                if (DR["FileName"].ToString() == RowToFind["FileName"].ToString())
                {
                    return DR;
                }
            }
            return DT.NewRow();
        }
        #endregion

        #region Declarations
        /// <summary>
        /// Resolves both paths and checks the prefix ignoring case. The base gets a trailing
        /// separator, so a sibling such as Zips2 does not pass as inside Zips. E.g. with base
        /// C:\app\Zips, a name of ..\x.7z resolves to C:\app\x.7z and returns false. Any exception
        /// from GetFullPath, such as from illegal path characters, also returns false.
        /// </summary>
        private static bool StaysInFolder(string BaseDir, string RelativeName)
        {
            try
            {
                // Joined as below, so the separator is the one GetFullPath gives on every system.
                string Base = Path.GetFullPath(BaseDir + "\\");
                string Full = Path.GetFullPath(BaseDir + "\\" + RelativeName);
                return Full.StartsWith(Base, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True only when an entry matches the name ignoring case and the MD5 exactly; a null Items
        /// list counts as no match.
        /// </summary>
        private static bool CheckLocalFile(FilesFile myLocalFile, Files RemoteFiles)
        {
            if (RemoteFiles.Items == null)
            {
                return false;
            }
            foreach (FilesFile RemoteFile in RemoteFiles.Items)
            {
                if (myLocalFile.Name.ToLower() == RemoteFile.Name.ToLower() && myLocalFile.MD5 == RemoteFile.MD5)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Name-only form of CheckLocalFile: true when any entry has the same name ignoring case,
        /// whatever its MD5.
        /// </summary>
        private static bool CheckFileInRemote(FilesFile myLocalFile, Files RemoteFiles)
        {
            if (RemoteFiles.Items == null)
            {
                return false;
            }
            foreach (FilesFile RemoteFile in RemoteFiles.Items)
            {
                if (myLocalFile.Name.ToLower() == RemoteFile.Name.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the MD5 of the first same-named entry, or an empty string when Items is null or
        /// holds no such name.
        /// </summary>
        private static string GetMD5FromRemoteFiles(FilesFile myLocalFile, Files RemoteFiles)
        {
            if (RemoteFiles.Items == null)
            {
                return "";
            }
            foreach (FilesFile RemoteFile in RemoteFiles.Items)
            {
                if (myLocalFile.Name.ToLower() == RemoteFile.Name.ToLower())
                {
                    return RemoteFile.MD5;
                }
            }
            return "";
        }

        /// <summary>
        /// Same lookup as GetMD5FromRemoteFiles, but returns the S value that fills the Size
        /// column.
        /// </summary>
        private static string GetFileSizeFromRemoteFiles(FilesFile myLocalFile, Files RemoteFiles)
        {
            if (RemoteFiles.Items == null)
            {
                return "";
            }
            foreach (FilesFile RemoteFile in RemoteFiles.Items)
            {
                if (myLocalFile.Name.ToLower() == RemoteFile.Name.ToLower())
                {
                    return RemoteFile.S;
                }
            }
            return "";
        }

        #endregion
    }
}
#endregion
