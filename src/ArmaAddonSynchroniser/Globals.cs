/*
 * Path helpers: FileNameFromPath keeps the text after the last backslash (the whole string if
 * none); ParentFolderName returns the parent directory's full path.
 */
using System;
using System.IO;

namespace ArmaAddonSynchroniser
{
    static class Globals
    {
        public static string FileNameFromPath(string Path)
        {
            return Path.Substring(Path.LastIndexOf("\\")+1);
        }

        public static string ParentFolderName(string Path)
        {
            DirectoryInfo FD = new DirectoryInfo(Path);
            return FD.Parent.FullName;
        }
    }
}
