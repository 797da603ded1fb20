/*
 * Builds a download repository from an input folder of mods and wraps three external signing
 * tools. GetAllModfolders must run first; it fills ModfoldersForRepositry with every folder that
 * holds files. RepositryBuilderWorker.BuildRepositryAll then clears the output folder and writes
 * modfolders.txt from that list. For each listed folder it mirrors the folder into OutputDir,
 * checks file names and writes MD5 sums, reporting progress through a BackgroundWorker.
 * PerformChecks guards against a missing input folder or an output folder equal to the input. The
 * tool wrappers start executables from the user's local application data folder and read back
 * their output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Text;
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    public class RepositryBuilder
    {
        public string InputDir = "";
        public string OutputDir = "";
        public string Webpage = "";
        public string ModSequence = "";
        public bool AutoRun = false;
        /// <summary>
        /// Rows of boolean Check, Status and File; each PerformSignatureCheck call appends to it,
        /// and nothing here clears it.
        /// </summary>
        public DataTable DTFilesThatFailedSigCheck = new DataTable();
        /// <summary>
        /// Full paths of the folders to mirror, in discovery order; BuildRepositryAll processes
        /// them in this order.
        /// </summary>
        public ArrayList ModfoldersForRepositry = new ArrayList();

        public RepositryBuilder()
        {
            DTFilesThatFailedSigCheck = new DataTable();
            DTFilesThatFailedSigCheck.Columns.Add("Check", System.Type.GetType("System.Boolean"));
            DTFilesThatFailedSigCheck.Columns.Add("Status", System.Type.GetType("System.String"));
            DTFilesThatFailedSigCheck.Columns.Add("File", System.Type.GetType("System.String"));       
        }

        /// <summary>
        /// Collects every folder under Path that directly holds files, excluding paths containing
        /// "\Zips" ("/Zips" where '/' is the separator); empty folders are walked but not listed.
        /// </summary>
        private void GetSubFolders(string Path)
        {
            DirectoryInfo Folder = new DirectoryInfo(Path);
            FileInfo[] files = Folder.GetFiles("*.*");
            // Contains keeps a folder from being listed twice: a child is added by its parent's
            // loop below, and the recursive call on that child then finds it already present. For
            // "@mod" with files only in "@mod\addons": "@mod" is not listed, "addons" is added by
            // the loop, and the recursion on "addons" skips it.
            if (!ModfoldersForRepositry.Contains(Path) && files.Length > 0)
            {
                // System.IO.Path is written in full because the parameter Path hides the class
                // name here.
                if (!Path.Contains(System.IO.Path.DirectorySeparatorChar + "Zips"))  //don't add zips!!!!!!!!!!!!!!!!!!!!!!!!
                    ModfoldersForRepositry.Add(Path);
            }
            DirectoryInfo[] dirs = Folder.GetDirectories("*.*");
            foreach (var dir in dirs)
            {
                FileInfo[] ChildFiles = dir.GetFiles("*.*");
                if ((ChildFiles.Length > 0) && !dir.FullName.Contains(System.IO.Path.DirectorySeparatorChar + "Zips"))
                    ModfoldersForRepositry.Add(dir.FullName);
                // Recursion runs for every child, with or without files, so folders below an empty
                // folder are still reached; folders below a "\Zips" folder are excluded too, as
                // their paths carry that text.
                GetSubFolders(dir.FullName);
            }
        }

        public void GetAllModfolders()
        {
            PerformChecks();
            // A new search starts empty, so no folders of an earlier input folder or search stay.
            ModfoldersForRepositry.Clear();
            ArrayList ModFolders = DorvevanFindModFolders.ModFoldersNoDBE(InputDir);
            foreach (string ModDir in ModFolders)
                GetSubFolders(ModDir);
        }

        public void GenerateModfolderTXT()
        {
            PerformChecks();
            StringBuilder GenerateModfolders = new StringBuilder();
            foreach (string s in ModfoldersForRepositry)
            {
                // Strips InputDir and its separator: InputDir "C:\in" with folder
                // "C:\in\@mod\addons" gives "@mod\addons", written as "@mod/addons". This relies
                // on each listed folder starting with InputDir exactly as spelled.
                string RelativePath = s.Substring(InputDir.Length + 1);
                string NewPath = RelativePath.Replace("\\", "/");
                GenerateModfolders.AppendLine(NewPath);
            }
            // Optional trailer lines follow the folder list: ":hlp:" with the web page, ":seq:"
            // with the mod sequence, and ":.7z:" when the configured download extension is ".7z".
            if (Webpage.Trim() != "")
                GenerateModfolders.AppendLine(":hlp:" + Webpage);

            if (ModSequence.Trim() != "")
                GenerateModfolders.AppendLine(":seq:" + ModSequence);

            if (Properties.Settings.Default.DownloadExtension == ".7z")
            {
                GenerateModfolders.AppendLine(":.7z:");
            }

            // BuildRepositryAll creates OutputDir before calling this, so the list file lands in a
            // fresh folder.
            DorvevanErrorClass.LogToFileOverwrite(GenerateModfolders.ToString(), OutputDir + "\\modfolders.txt");
        }

        public void BuildRepositry(string Path)
        {
                // Maps an input folder to its output twin by text replacement, so
                // "C:\in\@mod\addons" becomes "C:\out\@mod\addons"; every occurrence of InputDir
                // is replaced, matching case.
                Directory.CreateDirectory(Path.Replace(InputDir, OutputDir));
                DorvevanCheckFileNames.CheckDirectory(Path);
                // The same mapped output folder is passed on as the place where the MD5 step
                // writes its results.
                CalcMD5.CalcMD5SumsForDirectoryRepositry(Path, true, false, Path.Replace(InputDir, OutputDir));
        }

        /// <summary>
        /// Quotes one argument so the Windows command-line parser returns it unchanged. Backslashes
        /// stay literal except before a quote, where they are doubled and the quote is escaped;
        /// trailing backslashes are doubled before the closing quote. So C:\keys\ becomes
        /// "C:\keys\\", a"b becomes "a\"b", and null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
                value = "";
            StringBuilder quoted = new StringBuilder("\"");
            // Backslashes are counted rather than copied until the next character decides whether
            // they must be doubled.
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                    quoted.Append('\\', backslashes * 2 + 1);
                else
                    quoted.Append('\\', backslashes);
                quoted.Append(ch);
                backslashes = 0;
            }
            // The trailing run is doubled so the closing quote is not read as escaped.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// Runs DSCheckSignatures.exe on path with the keys folder and turns each non-blank output
        /// line into a row. "Hash of … not loaded" gives Fail, "No signature found for" gives
        /// Unsigned, and "Key not found for signature" gives "Signed(missing public key)" with
        /// Check cleared. A line matching none keeps Status empty, Check set and the whole line as
        /// File.
        /// </summary>
        public void PerformSignatureCheck(string path, string keyspath)
        {
            string filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ArmaAddonSync\DSCheckSignatures.exe";
            Process P1 = new Process();

            ProcessStartInfo PS1 = new ProcessStartInfo(filename);

            PS1.UseShellExecute = false;
            PS1.RedirectStandardInput = true;
            PS1.RedirectStandardOutput = true;
            PS1.RedirectStandardError = true;
            PS1.CreateNoWindow = true;
            PS1.Arguments = QuoteArgument(path) + " " + QuoteArgument(keyspath);
            P1.StartInfo = PS1;
            try
            {
                P1.Start();
                // Lines are read until the tool closes its output, so this call blocks until the
                // tool is done writing.
                using (StreamReader reader = P1.StandardOutput)
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim() == "")
                            continue;
                        DataRow newrow = DTFilesThatFailedSigCheck.NewRow();
                        newrow["Check"] = true;

                        // The three tests run in sequence on the same line, so a later match
                        // overrides a Status set by an earlier one.
                        if (line.ToLower().Contains("hash of "))
                        {
                            newrow["Status"] = "Fail";
                            line = line.Replace("Hash of ", "").Replace(" not loaded", "").Trim();
                        }

                        if (line.ToLower().Contains("no signature found for "))
                        {
                            newrow["Status"] = "Unsigned";
                            line = line.Replace("No signature found for ", "").Trim();
                        }

                        if (line.ToLower().Contains("key not found for signature "))
                        {
                            newrow["Status"] = "Signed(missing public key)";
                            newrow["Check"] = false;
                            line = line.Replace("Key not found for signature ", "").Trim();
                        }
                        newrow["File"] = line;
                        DTFilesThatFailedSigCheck.Rows.Add(newrow);
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown, not only logged: an empty table would read as "every file passed".
                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
            }
            finally
            {
                // Releases the process handle once the tool's output is read.
                P1.Close();
            }
        }

        /// <summary>
        /// Runs DSCreateKey.exe with the authority name. It returns the tool's error output, ""
        /// when that is empty, or "error" when the tool cannot be started. Reading the error stream
        /// to its end waits until the tool closes it.
        /// </summary>
        public string PerformCreateKey(string authority)
        {
            string filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ArmaAddonSync\DSCreateKey.exe";
            Process P1 = new Process();

            ProcessStartInfo PS1 = new ProcessStartInfo(filename);
            PS1.UseShellExecute = false;
            PS1.RedirectStandardInput = true;
            PS1.RedirectStandardOutput = true;
            PS1.RedirectStandardError = true;
            PS1.CreateNoWindow = true;
            PS1.Arguments = QuoteArgument(authority);
            // The tool writes the key pair into its working folder, from where RepositryGenerator copies it.
            PS1.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            P1.StartInfo = PS1;
            try
            {
                P1.Start();
                StreamReader reader = P1.StandardOutput;
                StreamReader errorReader = P1.StandardError;
                string errorText = errorReader.ReadToEnd();
                if (errorText != "")
                    return errorText;
                return ""; 
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.LogError(ex.Message, Properties.Settings.Default.LogFile);
                return "error";
            }
            finally
            {
                P1.Close();
            }
        }

        public string PerformSignFile(string path, string privatekeypath)
        {
            string filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ArmaAddonSync\DSSignFile.exe";
            Process P1 = new Process();

            ProcessStartInfo PS1 = new ProcessStartInfo(filename);
            PS1.UseShellExecute = false;
            PS1.RedirectStandardInput = true;
            PS1.RedirectStandardOutput = true;
            PS1.RedirectStandardError = true;
            PS1.CreateNoWindow = true;
            // The private key comes first and the file to sign second, the reverse of this
            // method's parameter order.
            PS1.Arguments = QuoteArgument(privatekeypath) + " " + QuoteArgument(path);
            P1.StartInfo = PS1;
            try
            {
                P1.Start();
                StreamReader reader = P1.StandardOutput;
                StreamReader errorReader = P1.StandardError;
                string errorText = errorReader.ReadToEnd();
                if (errorText != "")
                    return errorText;
                return "";
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.LogError(ex.Message, Properties.Settings.Default.LogFile);
                return "error";
            }
            finally
            {
                P1.Close();
            }
        }

        /// <summary>
        /// Shows a message if input and output directories match or the input is missing, and
        /// then returns false; the build stops on false, before it deletes the output folder.
        /// </summary>
        public bool PerformChecks()
        {
            if (InputDir.Trim() == OutputDir.Trim())
            {
                MessageBox.Show("Outputdirectory should not be the same as inputdirectory!");
                return false;
            }

            if (!Directory.Exists(InputDir))
            {
                MessageBox.Show("Inputdirectory does not exist!");
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Runs the build on a BackgroundWorker thread; Count tracks how many folders this instance has
    /// finished, for progress.
    /// </summary>
    class RepositryBuilderWorker
    {
        private RepositryBuilder builder;
        private int Count;
        private System.ComponentModel.BackgroundWorker bgWorker = null;

        public RepositryBuilderWorker(RepositryBuilderWorkerInfo info, System.ComponentModel.BackgroundWorker bg)
        {
            Count = 0;
            builder = info.builder;
            bgWorker = bg;
        }

        /// <summary>
        /// Needs ModfoldersForRepositry to be filled by GetAllModfolders beforehand; with an empty
        /// list only modfolders.txt is written.
        /// </summary>
        public void BuildRepositryAll()
        {
            try
            {
                //check if we can run.
                if (!builder.PerformChecks())
                    return;
                if (Directory.Exists(builder.OutputDir))
                {
                    // Without AutoRun the user must confirm, and refusing stops the build with the
                    // output folder untouched; with AutoRun the folder is deleted without asking.
                    if (!builder.AutoRun)
                    {
                        DialogResult res = MessageBox.Show("Are you sure you want to remove folder \n" + builder.OutputDir + " ?", "We are about to delete a folder!", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                            Directory.Delete(builder.OutputDir, true);
                        else
                        {
                             MessageBox.Show("Cannot proceed with repositry creation unless we delete folder.");
                             return; 
                        }
                    }
                    else
                        Directory.Delete(builder.OutputDir, true);
                }
                // Any exception from deleting or creating the folder, such as a locked file, lands
                // in the catch below with the same message.
                Directory.CreateDirectory(builder.OutputDir);
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot create outputdirectory, path name may be invalid!");
                return;
            }
            // Runs only after the output folder exists, since the list file is written into it.
            builder.GenerateModfolderTXT();

            foreach (string ModPath in builder.ModfoldersForRepositry)
            {
                builder.BuildRepositry(ModPath);
                Count++;
                // ReportProgress needs WorkerReportsProgress enabled on the BackgroundWorker, or
                // it throws InvalidOperationException.
                bgWorker.ReportProgress(calcPercentage(Count, builder.ModfoldersForRepositry.Count));
            }
        }

        private int calcPercentage(int Count, int TotalCount)
        {
            // Integer division rounds down, so 2 of 3 folders gives 66; TotalCount is never zero
            // here because the calling loop has at least one folder.
            return (Count * 100) / TotalCount;
        }
    }

    /// <summary>
    /// Bundles the builder so it can be handed to RepositryBuilderWorker's constructor.
    /// </summary>
    public class RepositryBuilderWorkerInfo
    {
        public RepositryBuilder builder;

        public RepositryBuilderWorkerInfo(RepositryBuilder builder)
        {
            this.builder = builder;
        }
    }
}
