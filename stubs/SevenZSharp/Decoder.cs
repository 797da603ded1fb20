// Stand-in for the SevenZSharp library's decoder: unpacks .7z archives by running "7z x".
using System;
using System.IO;

namespace SevenZSharp
{
    public class Decoder
    {
        internal Decoder()
        {
        }

        /// <summary>
        /// Unpacks an archive that holds exactly one file and writes that file to dstFile
        /// (replacing it). If dstFile is an existing folder, the file is written into it under
        /// its name in the archive. Throws if the archive holds no file or more than one.
        /// </summary>
        public void DecodeSingleFile(string srcArchive, string dstFile)
        {
            string archive = SevenZipProcess.FullPath(srcArchive);
            string target = SevenZipProcess.FullPath(dstFile);
            if (!File.Exists(archive))
            {
                throw new FileNotFoundException("Archive not found: " + archive, archive);
            }
            bool targetIsFolder = Directory.Exists(target);
            string folder = targetIsFolder ? target : Path.GetDirectoryName(target);
            Directory.CreateDirectory(folder);
            // Unpacked beside the target, on the same file system, so that the file is moved and
            // not copied (addon files are large; the temporary folder may be small).
            string tempDir = Path.Combine(folder, ".SevenZSharp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tempDir);
            try
            {
                SevenZipProcess.Run("x -aoa -o" + SevenZipProcess.Quote(tempDir), archive, null);
                string[] files = Directory.GetFiles(tempDir, "*", SearchOption.AllDirectories);
                if (files.Length != 1)
                {
                    throw new InvalidDataException("Archive " + archive + " holds " + files.Length + " files, expected exactly one.");
                }
                if (targetIsFolder)
                {
                    target = Path.Combine(target, Path.GetFileName(files[0]));
                }
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
                File.Move(files[0], target);
            }
            finally
            {
                try
                {
                    Directory.Delete(tempDir, true);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        /// <summary>
        /// Unpacks the whole archive, with its folders, into dstDir (created if missing);
        /// existing files are overwritten.
        /// </summary>
        public void DecodeIntoDirectory(string srcArchive, string dstDir)
        {
            string archive = SevenZipProcess.FullPath(srcArchive);
            string target = SevenZipProcess.FullPath(dstDir);
            if (!File.Exists(archive))
            {
                throw new FileNotFoundException("Archive not found: " + archive, archive);
            }
            Directory.CreateDirectory(target);
            SevenZipProcess.Run("x -aoa -o" + SevenZipProcess.Quote(target), archive, null);
        }
    }
}
