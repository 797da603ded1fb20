/*
 * Static wrappers around SevenZSharp's CompressionEngine for compressing and decompressing single
 * files, compressing a directory, and extracting one file through a temporary directory. Every
 * method calls SetOptions before using the encoder or decoder.
 */
using System;
using System.IO;
using System.Collections;
using SevenZSharp;


namespace ArmaAddonSynchroniser
{
	/// <summary>
	/// Summary description for SevenZipIt.
	/// </summary>
	internal class SevenZipIt
	{
		/// <param name="SrcFile"></param>
		/// <param name="DstFile"></param>
		public static void Zip(string SrcFile, string DstFile)
		{ 
			// An existing destination is deleted first, so the encoder writes a fresh archive.
			if(File.Exists(DstFile))
			{
				File.Delete(DstFile);
			}
			SevenZSharp.CompressionEngine.SetOptions("");
			
			SevenZSharp.CompressionEngine.Current.Encoder.EncodeSingleFile(SrcFile,DstFile);
		}

		public static void UnZip(string SrcFile, string DstFile)
		{
			// An existing output file is deleted before decoding.
			if(File.Exists(DstFile))
			{
				File.Delete(DstFile);
			}
			SevenZSharp.CompressionEngine.SetOptions("");
			
			SevenZSharp.CompressionEngine.Current.Decoder.DecodeSingleFile(SrcFile,DstFile);
		}

		public static void ZipDir(string Path, string outPathAndZipFile)
		{
			SevenZSharp.CompressionEngine.SetOptions("");

			SevenZSharp.CompressionEngine.Current.Encoder.EncodeFromDirectory(Path, outPathAndZipFile);
		}

		public static void UnZipDir(string SrcPath, string DstPath)
		{
			SevenZSharp.CompressionEngine.SetOptions("");
			// For SrcPath "C:\d\a.pbo.7z", FileName becomes "a.pbo" and TmpPath "C:\d\a.pbo".
			// Every ".7z" in the string is removed, not only the suffix.
			string FileName = Globals.FileNameFromPath(SrcPath).Replace(".7z","");
			string TmpPath = SrcPath.Replace(".7z","");
			try
			{
				SevenZSharp.CompressionEngine.Current.Decoder.DecodeIntoDirectory(SrcPath,TmpPath);
				if(File.Exists(DstPath))
				{
					File.Delete(DstPath);
				}
				// Moves the single extracted file out of the temporary directory to DstPath; a
				// file of any other name there is not moved.
				File.Move(TmpPath+"\\"+FileName,DstPath);				
				// Non-recursive delete, so it throws and is logged if anything else remains in the
				// temporary directory.
				Directory.Delete(TmpPath);
			}
			catch(Exception ex)
			{
				DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
			}
		}
		//********************************************************************************
		private static ArrayList GenerateFileList(string Dir)
		{
			ArrayList Flst = new ArrayList();
			bool HasFile = false;
			string[] Files = Directory.GetFiles(Dir); // Getting FileNames
			foreach(string file in Files)  // Loop through FileNames
			{
				Flst.Add(file);
				HasFile = true;
			}
			
			if(!HasFile) //Trailing back slash for saving purposes
			{
				if(Directory.GetDirectories(Dir).Length == 0)
				{
					Flst.Add(Dir+"/");
				}
			}
			
			Files = Directory.GetDirectories(Dir);
			foreach(string subDir in Files)
			{
				string dir = subDir.Substring(subDir.LastIndexOf("\\") + 1).ToUpper();	
				
				foreach(object item in GenerateFileList(subDir))
				{
					Flst.Add(item);
				}
			} 
			return Flst;
		}
	}
}
