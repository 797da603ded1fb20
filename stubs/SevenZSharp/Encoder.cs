// Stand-in for the SevenZSharp library's encoder: writes .7z archives by running "7z a".
using System;
using System.IO;

namespace SevenZSharp
{
    public class Encoder
    {
        internal Encoder()
        {
        }

        /// <summary>
        /// Writes a new .7z archive dstArchive that holds srcFile under its bare file name.
        /// An existing dstArchive is replaced.
        /// </summary>
        public void EncodeSingleFile(string srcFile, string dstArchive)
        {
            string source = SevenZipProcess.FullPath(srcFile);
            string archive = SevenZipProcess.FullPath(dstArchive);
            if (!File.Exists(source))
            {
                throw new FileNotFoundException("File to compress not found: " + source, source);
            }
            PrepareArchivePath(archive);
            // -spd: the name is taken as it is, never as a wildcard.
            SevenZipProcess.Run("a -t7z -spd", archive, source);
        }

        /// <summary>
        /// Writes a new .7z archive outArchive holding everything in dir (files and folders,
        /// hidden ones too), with paths relative to dir. An existing outArchive is replaced.
        /// </summary>
        public void EncodeFromDirectory(string dir, string outArchive)
        {
            string source = SevenZipProcess.FullPath(dir);
            string archive = SevenZipProcess.FullPath(outArchive);
            if (!Directory.Exists(source))
            {
                throw new DirectoryNotFoundException("Folder to compress not found: " + source);
            }
            PrepareArchivePath(archive);
            // "dir/." stores the contents of dir, not dir itself.
            SevenZipProcess.Run("a -t7z -spd", archive, Path.Combine(source, "."));
        }

        private static void PrepareArchivePath(string archive)
        {
            // 7z a would add to an existing archive; an encoder writes a fresh one.
            if (File.Exists(archive))
            {
                File.Delete(archive);
            }
            string folder = Path.GetDirectoryName(archive);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }
    }
}
