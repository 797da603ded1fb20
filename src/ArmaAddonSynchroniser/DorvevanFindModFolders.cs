/*
 * Lists the subfolders of a game folder and splits them into mod folders and standard folders.
 * Each folder name is compared, ignoring case, against one of two fixed name lists. ModFolders and
 * DefaultFolders both read the GameDir setting and use CheckModDir to keep opposite halves of its
 * subfolders. ModFoldersNoDBE scans any given folder against the repository list through
 * CheckModDirForRepositry. On an exception each scanner logs it to the LogFile setting and returns
 * an empty list, so a caller cannot tell a failure from a folder with no matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

namespace ArmaAddonSynchroniser
{
    static class DorvevanFindModFolders
    {
        #region return the ArmaNormalDirs
        /// <summary>
        /// Names of the game's standard folders; a subfolder whose name matches one of these,
        /// ignoring case, is not counted as a mod. A new list is built on every call, so a caller
        /// may change the one it gets.
        /// </summary>
        public static ArrayList ArmaNormalDirs()
        {
            ArrayList List = new ArrayList();
            List.Add("AddOns");
            List.Add("Campaigns");
            List.Add("Dta");
            List.Add("Keys");
            List.Add("Missions");
            List.Add("MPMissions");
            List.Add("MPTemplates");
            List.Add("Templates");
            List.Add("BattlEye");            
            return List;
        }

        /// <summary>
        /// Names excluded when scanning a repository folder, compared the same way. This list is
        /// separate from ArmaNormalDirs, so for example AddOns counts as a mod here but not in
        /// ModFolders.
        /// </summary>
        public static ArrayList ArmaNormalDirsForRepositry()
        {
            ArrayList List = new ArrayList();
            
            List.Add("BattlEye");
            List.Add("DBE1");
            List.Add("Zips");
            List.Add("beta");
            return List;
        }
        #endregion

        #region find the modfolders
        //finds all the folders that can be mods.
        public static ArrayList ModFolders()
        {
            try
            {

                DirectoryInfo Folder = new DirectoryInfo(Properties.Settings.Default.GameDir);
                DirectoryInfo[] SubFolders = Folder.GetDirectories();
                ArrayList FoundMods = new ArrayList();
                foreach (DirectoryInfo Dir in SubFolders)
                {
                    if (CheckModDir(Dir.Name))
                    {
                        // Only the bare folder name is kept here, while the other two scanners
                        // return full paths.
                        FoundMods.Add(Dir.Name);

                    }
                }
                // In name order, as NTFS lists folders; other file systems list them unordered.
                FoundMods.Sort(StringComparer.OrdinalIgnoreCase);
                return FoundMods;
            }
            catch (Exception ex)
            {

                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
                return new ArrayList();
            }
        }

        public static ArrayList ModFoldersNoDBE(string InputFolder)
        {
            try
            {
                
                DirectoryInfo Folder = new DirectoryInfo(InputFolder);
                DirectoryInfo[] SubFolders = Folder.GetDirectories();
                ArrayList FoundMods = new ArrayList();
                foreach (DirectoryInfo Dir in SubFolders)
                {
                    if (CheckModDirForRepositry(Dir.Name))
                    {
                        // Each entry is the input path joined with a backslash, e.g. C:\repo and
                        // @mod give C:\repo\@mod; no sort is applied to this list.
                        FoundMods.Add(InputFolder + "\\" + Dir.Name);

                    }
                }
                return FoundMods;
            }
            catch (Exception ex)
            {

                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
                return new ArrayList();
            }
        }

        public static ArrayList DefaultFolders()
        {
            try
            {

                DirectoryInfo Folder = new DirectoryInfo(Properties.Settings.Default.GameDir);
                DirectoryInfo[] SubFolders = Folder.GetDirectories();
                ArrayList FoundFolders = new ArrayList();
                foreach (DirectoryInfo Dir in SubFolders)
                {
                    if (!CheckModDir(Dir.Name))
                    {
                        // Both parts are lower-cased, so a GameDir of C:\Games\Arma with a folder
                        // AddOns yields c:\games\arma\addons.
                        FoundFolders.Add(Properties.Settings.Default.GameDir.ToLower() + "\\" + Dir.Name.ToLower());

                    }
                }
                return FoundFolders;
            }
            catch (Exception ex)
            {

                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
                return new ArrayList();
            }
        }

        //checks if the folder is not a normal arma directory
        private static bool CheckModDir(string DirName)
        {
            // ArmaNormalDirs builds a fresh list on each call, so this runs once per scanned
            // folder; the first matching entry returns false.
            foreach (string DirCheck in ArmaNormalDirs())
            {
                if (DirName.ToLower() == DirCheck.ToLower())
                {
                    return false;
                }
            }
            return true;
        }

        private static bool CheckModDirForRepositry(string DirName)
        {
            foreach (string DirCheck in ArmaNormalDirsForRepositry())
            {
                if (DirName.ToLower() == DirCheck.ToLower())
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
