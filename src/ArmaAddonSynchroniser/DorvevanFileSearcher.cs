/*
 * Finds local copies of files listed in a data table by matching MD5 hashes, so matching files can
 * be copied into the mod folder instead of downloaded. CompareAndCopy walks the rows marked for
 * download and fills FileList for each row, either from the addon cache database or by a recursive
 * disk search under ArmaDirectory. It then compares each candidate hash with the row's MD5 column.
 * Matches are copied at once in SilentMode or queued in FilesToCopy, and PrintResult must be
 * called afterwards to ask about and perform the queued copies. DirSearchClean is a separate
 * first-match lookup that shares none of this state.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    class DorvevanFileSearcher
    {
        /// <summary>
        /// Candidates for the current row only; cleared at the start of each row and holding at
        /// most one entry per MD5.
        /// </summary>
        private ArrayList FileList = new ArrayList();
        /// <summary>
        /// Gets at most one entry per row, because FileList holds each hash once and a row has a
        /// single MD5.
        /// </summary>
        public ArrayList FoundMD5List = new ArrayList();
        /// <summary>
        /// Pairs of {source, target} paths, queued outside SilentMode for PrintResult.
        /// </summary>
        private ArrayList FilesToCopy = new ArrayList();
        /// <summary>
        /// Each row is read for its Download (bool), FileName and MD5 columns by CompareAndCopy.
        /// </summary>
        public DataTable DT = new DataTable();
        public string ArmaDirectory = "";
        public string ModDirectory = "";
        /// <summary>
        /// Grows by one line per match and is not reset here; PrintResult treats any non-empty text
        /// as "there is something to copy".
        /// </summary>
        public string result = "";
        public bool SilentMode = false;

        //http://support.microsoft.com/kb/303974
        public string DirSearchClean(string sDir, string sFileName, bool nobeta)
        {
            // "" stands for a missing folder, no match and a caught error alike.
            if (!Directory.Exists(sDir))
                return "";

            try
            {
                // The loop body returns on its first pass, so the first file Directory.GetFiles
                // yields wins and nothing below runs when sDir itself holds a match.
                string[] sFiles = Directory.GetFiles(sDir, sFileName);
                
                //first loop look for file
                for (int i = 0; i < sFiles.Length; i++)
                    return sFiles[i];

                //if not found dive into subdfolders
                string[] sSubDir = Directory.GetDirectories(sDir);
                string sSubFile;
                // Each subfolder is searched with its own files first and then its whole subtree
                // before the next sibling is tried. The "beta" test is case-sensitive and runs on
                // the full path, so with sDir "C:\Arma\beta" and nobeta set, every subfolder is
                // skipped and only sDir's own files are searched.
                for (int i = 0; i < sSubDir.Length; i++)
                {
                    // if nobeta enabled then skip directory containing beta
                    if (nobeta)
                        if (sSubDir[i].Contains("beta"))
                            continue;

                    //recognize files
                    string[] sSubDirFiles = Directory.GetFiles(sSubDir[i], sFileName);
                    for (int j = 0; j < sSubDirFiles.Length; j++)
                        return sSubDirFiles[j];

                    //dive into subdirectories
                    sSubFile = DirSearchClean(sSubDir[i], sFileName, nobeta);
                    if (sSubFile != "")
                        return sSubFile;
                }
            }
            catch (Exception ex)
            {
                // A failure inside a recursive call is caught in that call, which returns "" so
                // its caller moves on to the next sibling; a failure at this level ends this level
                // with "".
                DorvevanErrorClass.LogError(ex.Message, Properties.Settings.Default.LogFile);
                return "";
            }
            return "";            
        }

        //http://support.microsoft.com/kb/303974
        private void DirSearch(string sDir, string sFileName)
        {
            // Fills FileList with every file named sFileName below sDir; files lying directly in
            // sDir are not examined, only those in its subfolders at any depth.
            if (!Directory.Exists(sDir))
                return;

            try
            {
                foreach (string d in Directory.GetDirectories(sDir))
                {
                    // The test runs on the full path in any letter case, so a ".svn" folder is
                    // skipped together with its whole subtree.
                    if (d.ToLower().Contains(".svn"))
                        continue;

                    foreach (string f in Directory.GetFiles(d, sFileName))
                    {
                        FilesFile Add = new FilesFile();
                        Add.Name = f;
                        // Every candidate is hashed before the duplicate check, so each file is
                        // read in full; a file whose hash is already listed is dropped, keeping
                        // the first path found for that content.
                        Add.MD5 = CalcMD5.GetMD5ChecksumForFile(f);
                        if (!CheckIfMD5InSearch(Add.MD5))
                            FileList.Add(Add);
                    }
                    DirSearch(d, sFileName);
                }
            }
            catch (System.Exception ex)
            {
                // Logged only: files found before the failure stay in FileList, and the caller's
                // loop goes on with the next sibling folder.
                DorvevanErrorClass.LogError(ex.Message, Properties.Settings.Default.LogFile);
            }
        }

        /// <summary>
        /// Takes candidates from the addon database instead of the disk; stored paths and hashes
        /// are used without rehashing, and entries whose file no longer exists are left out.
        /// </summary>
        private void DirSearchCached(string sFileName)
        {
            try
            {
                dbAddons dbAdd = new dbAddons();
                foreach (ArmaAddons.AddonsMD5 AddMD5 in dbAdd.FetchByName(sFileName))
                {
                    FilesFile Add = new FilesFile();
                    Add.Name = AddMD5.AddPath;
                    Add.MD5 = AddMD5.AddMd5;
                    if (!CheckIfMD5InSearch(Add.MD5))
                        if (File.Exists(Add.Name))
                            FileList.Add(Add);
                }
            }
            catch (System.Exception ex)
            {
                DorvevanErrorClass.LogError(ex.Message, Properties.Settings.Default.LogFile);
            }
        }

        /// <summary>
        /// Linear scan of FileList, so n candidates cost about n²/2 comparisons in all. The
        /// comparison is exact and case-sensitive, so hashes from the cache, the disk search and
        /// the table must share one letter case.
        /// </summary>
        private bool CheckIfMD5InSearch(string MD5)
        {
            try
            {
                if (FileList.Count == 0)
                    return false;

                foreach (FilesFile f in FileList)
                    if (f.MD5 == MD5)
                        return true;
                return false;
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
                return false;
            }
        }

        public void CompareAndCopy()
        {
            // DT starts as an empty table, so this triggers only if a caller sets it to null; an
            // empty table simply does nothing.
            if (DT == null)
            {
                MessageBox.Show("No Files To Copy");
                return;
            }
                
            foreach (DataRow dr in DT.Rows)
            {
                // The cast needs a boolean in the Download column of every row.
                if (!(bool)dr["Download"])
                   continue;
                    

                try
                {
                    // Cleared per row so candidates found for the previous file name cannot match
                    // this row.
                    FileList.Clear();
                    // Removes every occurrence of ServerCompression.Mode from the listed name, so
                    // a compressed entry is looked up under its plain name.
                    string sFileName = dr["FileName"].ToString().Replace(ServerCompression.Mode, "");
                    string sTarget = ModDirectory + "\\" + sFileName;
                    // Names that resolve outside ModDirectory, for example through "..", are
                    // skipped instead of being copied.
                    if (!IsInsideModDirectory(sTarget))
                        continue;

                    if(Properties.Settings.Default.UseCache)
                        DirSearchCached(sFileName);
                    else
                        DirSearch(ArmaDirectory, sFileName);

                    foreach (FilesFile fi in FileList)
                        if (dr["MD5"].ToString() == fi.MD5)
                        {
                            result += "No need to download: "+ sTarget+"\n";
                            if (SilentMode)
                            {
                                // As in PrintResult, a file is not copied onto itself.
                                if (fi.Name.ToLower() != sTarget.ToLower())
                                    File.Copy(fi.Name, sTarget, true);
                            }
                            else
                                FilesToCopy.Add(new string[] { fi.Name, sTarget });
                            FoundMD5List.Add(fi.MD5);
                        }
                }
                catch (Exception ex)
                {
                    // An error on one row is shown, and the loop continues with the next row.
                    DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
                }
            }
        }

        /// <summary>
        /// Resolves both paths and accepts only a target strictly below ModDirectory, ignoring
        /// case. With ModDirectory "C:\Mods": "C:\Mods\..\x.pbo" resolves to "C:\x.pbo" and fails.
        /// "C:\ModsOld\x.pbo" fails because the base keeps its trailing separator. "C:\Mods\"
        /// itself fails the length test.
        /// </summary>
        private bool IsInsideModDirectory(string target)
        {
            string baseDir = Path.GetFullPath(ModDirectory + "\\");
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            string fullTarget = Path.GetFullPath(target);
            return fullTarget.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) && fullTarget.Length > baseDir.Length;
        }

        /// <summary>
        /// Asks once before copying all queued files; nothing happens when no match was found or in
        /// SilentMode. On No, FoundMD5List is emptied, so that the files are downloaded instead.
        /// </summary>
        public void PrintResult()
        {
            if (result != "" && !SilentMode)
            {
                DialogResult dr = MessageBox.Show("Do you want to copy these files?", "Detected existing local files.", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    foreach(string[] s in FilesToCopy)
                    {
                        try
                        {
                            // A pair naming the same path in any letter case is skipped, since
                            // File.Copy throws when the source and target are one file.
                            if (s[0].ToLower() != s[1].ToLower())
                                File.Copy(s[0], s[1], true);
                        }
                        catch (Exception ex)
                        {
                            // A failed copy is shown, and the remaining queued files are still
                            // copied.
                            DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
                        }
                    }
                }
                else
                    FoundMD5List.Clear();
            }
        }
    }
    public static class DorvevanFileInfo
    {
        /// <summary>
        /// Seconds since the file's creation time, in local time. A missing file does not throw
        /// here; it reads as very old.
        /// </summary>
        public static double Age(string FileName)
        {
            FileInfo fi = new FileInfo(FileName);
            return (DateTime.Now - fi.CreationTime).TotalSeconds;
        }
    }
}
