/*
 * Renames files in one directory whose names contain "%" to a cleaned form. CheckDirectory lists
 * the folder, CheckBadFile picks which names to fix, and CleanBadFile moves each one to the name
 * built by CleanBadString. Errors from the scan or from a single rename are written to the
 * configured log file instead of being thrown.
 */
using System.Windows.Forms;
using System.Web;
using System.IO;
namespace ArmaAddonSynchroniser
{
    static class DorvevanCheckFileNames
    {
        /// <summary>
        /// A name needs fixing only when it holds a "%". Names with just spaces or other characters
        /// that CleanBadString replaces are left alone.
        /// </summary>
        private static bool CheckBadFile(string FileName)
        {
            int i = FileName.IndexOf("%");
            if (i >= 0)
                return true;
            else return false;
        }
        public static string CleanBadString(string FileName)
        {
            // Decoding comes first so sequences such as "%20" become the real character, which the
            // replacements below then turn into "_"; e.g. "my%20mod.pbo" becomes "my_mod.pbo".
            // Decoded path separators become "_" too, so the cleaned name stays in its folder.
            FileName = HttpUtility.UrlDecode(FileName);
            FileName = FileName.Replace("/", "_");
            FileName = FileName.Replace("\\", "_");
            // This also covers spaces that UrlDecode made from "+".
            FileName = FileName.Replace(" ", "_");
            FileName = FileName.Replace("$", "_");
            FileName = FileName.Replace("+", "_");
            FileName = FileName.Replace(",", "_");
            FileName = FileName.Replace("&", "_");
            FileName = FileName.Replace(";", "_");
            FileName = FileName.Replace("=", "_");
            FileName = FileName.Replace("?", "_");
            FileName = FileName.Replace("#", "_");
            // A "%" that is still present after decoding is replaced here. An example is a "%" not
            // followed by two hex digits, which UrlDecode leaves as it is.
            FileName = FileName.Replace("%", "_");
            FileName = FileName.Replace("|", "_");
            FileName = FileName.Replace("^", "_");
            FileName = FileName.Replace("~", "_");
            FileName = FileName.Replace("`", "_");
            return FileName;
        }
        /// <summary>
        /// The target stays in the same directory, joined with a backslash. If the move fails, for
        /// example because a file with the cleaned name already exists, the exception is logged and
        /// not rethrown, so CheckDirectory goes on with the next file.
        /// </summary>
        private static void CleanBadFile(string Directory, string FileName)
        {
            try
            {
                File.Move(Directory + "\\" + FileName,
                    Directory + "\\" + CleanBadString(FileName));
            }
            catch (System.Exception ex)
            {
                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
            }
        }
        public static void CheckDirectory(string Directory)
        {
            try
            {
                DirectoryInfo DI = new DirectoryInfo(Directory);
                // GetFiles returns a snapshot array of top-level files only, so renaming files
                // inside the loop does not disturb the enumeration.
                FileInfo[] FIarr = DI.GetFiles("*.*");
                foreach (FileInfo fi in FIarr)
                {
                    if (CheckBadFile(fi.Name))
                    {
                        CleanBadFile(Directory, fi.Name);
                        DorvevanErrorClass.LogError("FileName " + fi.Name + " was bad: corrected filename", Properties.Settings.Default.LogFile);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures such as a missing or unreadable directory end the scan here and are
                // only logged.
                DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
            }

        }
    }
}
