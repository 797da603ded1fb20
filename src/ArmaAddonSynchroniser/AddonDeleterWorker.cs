using System;
using System.IO;
using System.ComponentModel;
using ArmaAddons;

namespace ArmaAddonSynchroniser
{
    /// <summary>
    /// Removes the MD5 records of files under BasePath that no longer exist. The progress reported is the
    /// number of records removed so far.
    /// </summary>
    class AddonDeleterWorker
    {
        public string BasePath;

        private int Count;

        private BackgroundWorker bgWorker = null;

        public AddonDeleterWorker(AddonDeleterWorkerInfo info, BackgroundWorker bg)
        {
            Count = 0;
            BasePath = info.BasePath;
            bgWorker = bg;
        }

        public void DeleteAddons()
        {
            try
            {
                bgWorker.ReportProgress(Count);

                // A folder that is not there (an unplugged drive, an empty setting) would make every record
                // under it obsolete; the cache is kept instead.
                if (string.IsNullOrEmpty(BasePath) || !Directory.Exists(BasePath))
                    return;

                // The records hold full paths, as AddonsListWorker lists them; the prefix is compared ignoring case.
                string Base = Path.GetFullPath(BasePath).ToLower().TrimEnd('\\', '/');
                dbAddons dbAdd = new dbAddons();
                foreach (AddonsMD5 Rec in dbAdd.FetchByPath(Base + "%"))
                {
                    string RecPath = Rec.AddPath;
                    // LIKE also takes '_' as any character, and "c:\arma%" also matches "c:\arma2\...".
                    if (RecPath == null || RecPath.Length <= Base.Length || !RecPath.StartsWith(Base, StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (RecPath[Base.Length] != '\\' && RecPath[Base.Length] != '/')
                        continue;
                    if (File.Exists(RecPath))
                        continue;

                    if (AddonsMD5.Delete(Rec.AddId) == 1)
                    {
                        Count++;
                        bgWorker.ReportProgress(Count);
                    }
                }
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
            }
        }
    }

    public class AddonDeleterWorkerInfo
    {
        public string BasePath;

        public AddonDeleterWorkerInfo(string BasePath)
        {
            this.BasePath = BasePath;
        }
    }
}
