/*
 * Computes MD5 sums as lowercase hex and builds the checksum list of one folder: ListDirectory
 * hashes and sizes each file directly in it, skipping the two list files, and WriteList serialises
 * the result as a Files document. CalcMD5SumsForDirectory writes the local list into a Zips
 * subfolder. The repository variant can first archive each file into an output folder and then
 * writes the server list there. GetMD5Sums reads such a list back and turns any failure into a
 * Files with no items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace ArmaAddonSynchroniser
{
    /// <summary>
    /// MD5 sums of files and strings, and the checksum lists (MD5Sum.xml, Rem_MD5Sum.xml) of addon folders.
    /// </summary>
    public static class CalcMD5
    {
        public static string GetMD5ChecksumForFile(string FileName)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(FileName))
            {
                // ComputeHash reads the stream to its end, so the whole file is hashed without
                // being loaded into memory at once.
                return ToHex(md5.ComputeHash(fs));
            }
        }

        public static string GetMd5SumFromString(string Value)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The string is hashed as its UTF-8 bytes, so non-ASCII text gives the sum of its
                // multi-byte encoding.
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(Value)));
            }
        }

        private static string ToHex(byte[] Hash)
        {
            StringBuilder sb = new StringBuilder();
            // Each byte becomes two lowercase hex digits (10 gives "0a"), so a 16-byte MD5 yields
            // 32 characters.
            foreach (byte b in Hash)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        public static string MD5CalcToFile(FileInfo File, string DestinationDir)
        {
            // Gives one line: the name, the hex MD5 and the length in bytes, separated by single
            // spaces and ending in the platform newline.
            return File.Name + " " + GetMD5ChecksumForFile(File.FullName) + " " + File.Length + Environment.NewLine;
        }

        /// <summary>
        /// Writes the list of the files directly in Directory to Directory\Zips\MD5Sum.xml.
        /// </summary>
        public static void CalcMD5SumsForDirectory(string Directory, bool Compress, bool Recursive)
        {
            System.IO.Directory.CreateDirectory(Directory + "\\Zips");
            WriteList(ListDirectory(Directory), Directory + "\\Zips\\MD5Sum.xml");
        }

        /// <summary>
        /// The repository's copy of one folder: its list as OutputDirectory\Rem_MD5Sum.xml and, with Compress,
        /// every file compressed into OutputDirectory as name + DownloadExtension.
        /// </summary>
        public static void CalcMD5SumsForDirectoryRepositry(string Directory, bool Compress, bool Recursive, string OutputDirectory)
        {
            System.IO.Directory.CreateDirectory(OutputDirectory);
            // The list is taken from the source files, so MD5 and S describe the uncompressed
            // files, not the archives.
            Files List = ListDirectory(Directory);
            if (Compress)
            {
                foreach (FilesFile f in List.Items)
                {
                    // The archive name keeps the full file name, so "a.pbo" with ".zip" becomes
                    // "a.pbo.zip".
                    string DstFile = OutputDirectory + "\\" + f.Name + Properties.Settings.Default.DownloadExtension;
                    // The comparison is exact and case-sensitive; any other extension goes to
                    // ZipIt.
                    if (Properties.Settings.Default.DownloadExtension == ".7z")
                        SevenZipIt.Zip(Directory + "\\" + f.Name, DstFile);
                    else
                        ZipIt.Zip(Directory + "\\" + f.Name, DstFile, 4096);
                }
            }
            WriteList(List, OutputDirectory + "\\Rem_MD5Sum.xml");
        }

        private static Files ListDirectory(string Directory)
        {
            List<FilesFile> Items = new List<FilesFile>();
            foreach (FileInfo fi in new DirectoryInfo(Directory).GetFiles())
            {
                // The lists are skipped so that a folder's own MD5Sum.xml or Rem_MD5Sum.xml never
                // appears in its list; the name test is case-sensitive.
                if (fi.Name == "MD5Sum.xml" || fi.Name == "Rem_MD5Sum.xml")
                    continue;
                FilesFile f = new FilesFile();
                f.Name = fi.Name;
                f.MD5 = GetMD5ChecksumForFile(fi.FullName);
                f.S = fi.Length.ToString();
                Items.Add(f);
            }
            Files List = new Files();
            List.Items = Items.ToArray();
            return List;
        }

        private static void WriteList(Files List, string XmlFile)
        {
            using (StreamWriter sw = new StreamWriter(XmlFile, false))
            {
                new XmlSerializer(typeof(Files)).Serialize(sw, List);
            }
        }

        /// <summary>
        /// Reads a checksum list. A missing or unreadable file gives a Files whose Items is null.
        /// </summary>
        public static Files GetMD5Sums(string XmlFile)
        {
            try
            {
                using (StreamReader sr = new StreamReader(XmlFile))
                {
                    Files List = (Files)new XmlSerializer(typeof(Files)).Deserialize(sr);
                    // With no File elements the serializer leaves Items null; an empty array keeps
                    // a readable empty list apart from the failure case.
                    if (List.Items == null)
                        List.Items = new FilesFile[0];
                    return List;
                }
            }
            catch (Exception)
            {
                return new Files();
            }
        }
    }
}
