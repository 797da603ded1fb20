using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    class AddonsListWorker
    {
        public string sDir;
        public string SearchString;
        
        private int Count;

        private BackgroundWorker bgWorker = null;
        public System.Collections.ArrayList FileList = new System.Collections.ArrayList();

        public AddonsListWorker(AddonsListWorkerInfo info, BackgroundWorker bg)
        {
            Count = 0;

            sDir = info.sDir;
            SearchString = info.SearchString;

            bgWorker = bg;
        }

        public void SearchInDir(string sDir, string searchstring)  // SEARCHES RECURSIVELY SUB DIRS // usefull for mods list in modbrowser
        {
            try
            {
                DirectoryInfo d = new DirectoryInfo(sDir);

                FileInfo[] Files = d.GetFiles(searchstring);

                foreach (FileInfo file in Files)
                {
                    // Each entry is a three-item list: full path, write time without
                    // milliseconds, and size in kilobytes as a float.
                    ArrayList Entry = new ArrayList();		
                    Entry.Add(file.FullName);  
                    // Dropping the milliseconds makes times compare to the whole second, so
                    // 12:00:05.730 becomes 12:00:05.000.
                    Entry.Add(file.LastWriteTime.AddMilliseconds(0 - file.LastWriteTime.Millisecond));
                    // A float division, so 1536 bytes gives 1.5 and 512 bytes 0.5.
                    Entry.Add(file.Length / 1024f);
                    FileList.Add(Entry);

                    Count++;
                    // The value reported is the running file count, not a percentage.
                    bgWorker.ReportProgress(Count);
                }

                string[] dirs = Directory.GetDirectories(sDir);  

                foreach (string dir in dirs)
                {
                    // The test is on the whole lower-cased path, so any folder whose path holds
                    // ".svn" or "\zip" ("/zip" where '/' is the separator), such as "\zipped", is skipped
                    // with its subfolders.
                    if (dir.ToLower().Contains(".svn")) continue;
                    if (dir.ToLower().Contains(Path.DirectorySeparatorChar + "zip")) continue;

                    // The recursive call lists the subfolder's own files, each once. Any exception
                    // below ends the walk of this folder and its remaining subfolders, keeping what
                    // was listed so far; it is logged.
                    SearchInDir(dir, searchstring);  // dir (not SDir) contains last found subdir, added with Sdir
                }

            }
            catch (Exception ex)
            {
                DorvevanErrorClass.LogError(ex.Message, Properties.Settings.Default.LogFile);
            }

        }
    }

    public class AddonsListWorkerInfo
    {
        public string sDir;
        public string SearchString;

        public AddonsListWorkerInfo(string sDir, string SearchString)
        {
            this.sDir = sDir;
            this.SearchString = SearchString;
        }
    }
}
