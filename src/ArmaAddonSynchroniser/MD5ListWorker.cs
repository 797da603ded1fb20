using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using ArmaAddons;

namespace ArmaAddonSynchroniser
{
    /// <summary>
    /// Stores an MD5 record for every file that AddonsListWorker found. With UseQuickAutoRefreshCache a file
    /// whose newest record still has its write time is not read again.
    /// </summary>
    class MD5ListWorker
    {
        public ArrayList Files;

        // One entry per file handled: ArrayList{string fullPath, string md5}.
        public ArrayList MD5List = new ArrayList();

        private BackgroundWorker bgWorker = null;

        public MD5ListWorker(MD5ListWorkerInfo info, BackgroundWorker bg)
        {
            Files = info.Files;
            bgWorker = bg;
        }

        public void GetMD5List()
        {
            int Total = (Files == null) ? 0 : Files.Count;
            int Done = 0;
            int LastPercent = -1;
            bool Quick = Properties.Settings.Default.UseQuickAutoRefreshCache;
            dbAddons dbAdd = new dbAddons();
            // Each path is read and stored once.
            HashSet<string> Handled = new HashSet<string>();

            for (int i = 0; i < Total; i++)
            {
                string FilePath = "";
                try
                {
                    // Each entry is ArrayList{string fullPath, DateTime lastWrite, float sizeKB}.
                    ArrayList Entry = (ArrayList)Files[i];
                    FilePath = (string)Entry[0];
                    DateTime LastWrite = (DateTime)Entry[1];
                    float SizeKB = (float)Entry[2];

                    if (Handled.Add(FilePath))
                    {
                        string MD5 = null;
                        if (Quick)
                            MD5 = GetUnchangedMD5(dbAdd, FilePath, LastWrite);
                        if (MD5 == null)
                        {
                            MD5 = CalcMD5.GetMD5ChecksumForFile(FilePath);
                            AddonsMD5.Insert(FilePath, MD5, Path.GetFileName(FilePath), LastWrite, SizeKB, false);
                        }

                        ArrayList Pair = new ArrayList();
                        Pair.Add(FilePath);
                        Pair.Add(MD5);
                        MD5List.Add(Pair);
                    }
                }
                catch (Exception ex)
                {
                    // One unreadable file must not stop the others; logged without a dialog per file.
                    DorvevanErrorClass.LogError(ex.Message + " (MD5 of " + FilePath + ")", Properties.Settings.Default.LogFile);
                }

                Done++;
                // The value goes straight into a ProgressBar, so it is a percentage, reported when it changes.
                int Percent = Done * 100 / Total;
                if (Percent != LastPercent)
                {
                    LastPercent = Percent;
                    bgWorker.ReportProgress(Percent);
                }
            }

            if (LastPercent != 100)
                bgWorker.ReportProgress(100);
        }

        /// <summary>
        /// The MD5 of the newest record of this path when that record has the same write time (to the whole
        /// second), else null.
        /// </summary>
        private string GetUnchangedMD5(dbAddons dbAdd, string FilePath, DateTime LastWrite)
        {
            // FetchByPath matches with LIKE, where '_' stands for any character, so the records are checked
            // for the exact path; they come newest first.
            foreach (AddonsMD5 Rec in dbAdd.FetchByPath(FilePath))
            {
                if (!string.Equals(Rec.AddPath, FilePath, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (Rec.AddDate.HasValue && WholeSeconds(Rec.AddDate.Value) == WholeSeconds(LastWrite))
                    return Rec.AddMd5;
                return null;
            }
            return null;
        }

        private static long WholeSeconds(DateTime Time)
        {
            return Time.Ticks / TimeSpan.TicksPerSecond;
        }
    }

    public class MD5ListWorkerInfo
    {
        public ArrayList Files;

        public MD5ListWorkerInfo(ArrayList Files)
        {
            this.Files = Files;
        }
    }
}
