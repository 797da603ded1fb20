/*
 * Compresses and extracts files with SharpZipLib's deflate streams. Zip and UnZip each handle a
 * single entry in a buffered read/write loop. ZipDir walks a whole folder through the recursive
 * GenerateFileList and writes every file, plus a marker for each empty leaf folder, into one
 * archive at best compression and with an optional password. Entry names are made relative to the
 * folder's parent, so the archive keeps the folder's own name as its top level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;

using Microsoft.Win32;
using System.Deployment.Application;
using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    class ZipIt
    {
        /// <summary>
        /// Writes SrcFile as the only entry of a new archive at DstFile. The entry carries the bare
        /// file name, so the source's directory is not stored, and an existing DstFile is replaced.
        /// </summary>
        public static void Zip(string SrcFile, string DstFile, int BufferSize)
        {
            // The using blocks close the streams on an error too, inner first.
            using (FileStream fs = new FileStream(SrcFile, FileMode.Open, FileAccess.Read))
            using (FileStream ofs = new FileStream(DstFile, FileMode.Create, FileAccess.Write))
            using (ZipOutputStream zipOfs = new ZipOutputStream(ofs))
            {
                byte[] buff = new byte[BufferSize];
                ZipEntry ZipEnt = new ZipEntry(Path.GetFileName(SrcFile));

                // The level is set before PutNextEntry so that it applies to the entry being
                // opened.
                zipOfs.SetLevel(Deflater.BEST_COMPRESSION);
                zipOfs.PutNextEntry(ZipEnt);

                int nRead;
                // Copies one buffer at a time until Read returns 0; the last pass writes zero
                // bytes, which adds nothing to the entry.
                do
                {
                    nRead = fs.Read(buff, 0, buff.Length);
                    zipOfs.Write(buff, 0, nRead);
                } while (nRead > 0);

                zipOfs.Close();
                ofs.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Extracts only the archive's first entry, treating DstFile as the destination folder that
        /// the entry's name is resolved under.
        /// </summary>
        public static void UnZip(string SrcFile, string DstFile,int BufferSize)
        {

            // The using blocks close the streams on an error too.
            using (FileStream fs = new FileStream(SrcFile, FileMode.Open, FileAccess.Read))
            using (ZipInputStream zipIfs = new ZipInputStream(fs))
            {
                ZipEntry theEntry = zipIfs.GetNextEntry();

                // Both paths are normalised by GetFullPath before the prefix test, so an entry
                // such as "..\x" resolves outside baseDir and is refused; the trailing separator
                // stops a sibling folder like "out2" from matching "out".
                string baseDir = Path.GetFullPath(DstFile + "\\");
                string outPath = Path.GetFullPath(DstFile + "\\" + theEntry.Name);
                if (!outPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                {
                    zipIfs.Close();
                    fs.Close();
                    throw new ZipException("Entry '" + theEntry.Name + "' is outside the destination folder.");
                }

                using (FileStream ofs = new FileStream(outPath, FileMode.Create, FileAccess.Write))
                {
                    int nRead;
                    byte[] buff = new byte[BufferSize];

                    do
                    {
                        nRead = zipIfs.Read(buff, 0, buff.Length);
                        ofs.Write(buff, 0, nRead);
                    } while (nRead > 0);

                    zipIfs.Close();
                    ofs.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="Path">要压缩的文件夹路径</param>
        /// <param name="outPathAndZipFile">输出的Zip文件</param>
        /// <param name="password">密码</param>
        public static void ZipDir(string Path, string outPathAndZipFile, string password)
        {
            // GenerateFileList returns full paths, files first and then each subfolder's contents,
            // recursively.
            ArrayList FileList = GenerateFileList(Path);     //文件列表
            // Counts the parent path plus its separator so that removing this prefix leaves the
            // folder name. For example, Path "C:\mods\pack" has parent "C:\mods" (7 characters),
            // so TrimLength is 8 and "C:\mods\pack\a.pbo" becomes the entry "pack\a.pbo".
            int TrimLength = (Directory.GetParent(Path)).ToString().Length;
            TrimLength += 1;

            // The using blocks close the zip and the current file on an error too.
            using (ZipOutputStream zipOutStream = new ZipOutputStream(System.IO.File.Create(outPathAndZipFile))) //创建Zip文件
            {
                ZipEntry Ent;
                byte[] buffer = new byte[4096];

                // A password is set only when one is given, so passing String.Empty produces an
                // unencrypted archive.
                if (!(password == String.Empty))
                {
                    zipOutStream.Password = password;
                }
                zipOutStream.SetLevel(Deflater.BEST_COMPRESSION);
                foreach (string File in FileList)
                {
                    Ent = new ZipEntry(File.Remove(0, TrimLength));
                    zipOutStream.PutNextEntry(Ent);
                    // A trailing "/" marks an empty folder from GenerateFileList; it becomes a
                    // directory entry and no file is opened for it.
                    if (!File.EndsWith("/"))
                    {
                        using (FileStream tmpFile = System.IO.File.OpenRead(File))
                        {
                            // Copied in pieces until Read returns 0, so a short read loses nothing and
                            // a large file needs no buffer of its size.
                            int nRead;
                            while ((nRead = tmpFile.Read(buffer, 0, buffer.Length)) > 0)
                                zipOutStream.Write(buffer, 0, nRead);
                            Console.Write(".");
                            tmpFile.Close();
                        }
                    }
                }
                // Finish writes the archive's closing directory records before the stream is
                // closed.
                zipOutStream.Finish();
                zipOutStream.Close();
            }
        }  //Zip End

        /// <summary>
        /// 生成文件列表
        /// </summary>
        /// <param name="Dir"></param>
        /// <returns></returns>
        private static ArrayList GenerateFileList(string Dir)
        {
            ArrayList fileList = new ArrayList();
            bool Empty = true;
            foreach (string file in Directory.GetFiles(Dir)) //添加文件列表
            {
                fileList.Add(file);
                Empty = false;
            }

            // A folder gets its own "/" entry only when it has neither files nor subfolders; a
            // folder holding only subfolders is represented by their entries.
            if (Empty)  //添加空文件夹
            {
                if (Directory.GetDirectories(Dir).Length == 0)
                {
                    fileList.Add(Dir + "/");
                }
            }
            foreach (string dirs in Directory.GetDirectories(Dir))   //添加文件夹列表
            {
                foreach (object obj in GenerateFileList(dirs))
                {
                    fileList.Add(obj);
                }
            }
            return fileList;
        }
    }
}
