/*
 * For each DT row whose boolean "Download" column is true, compresses DestinationDir\FileName into
 * ZipDir. The archive type follows the DownloadExtension setting: ".7z" uses SevenZipIt, any other
 * value uses ZipIt. When done, it opens ZipDir in Explorer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;


namespace ArmaAddonSynchroniser
{
	/// <summary>
	/// Summary description for DorvevanPboZipper.
	/// </summary>
	internal class DorvevanPboZipper
	{
		public System.Data.DataTable DT;
		public string DestinationDir;
		public string ZipDir;
		
		public void StartZipping()
		{
			// A null or empty table shows a dialog and creates nothing.
			if(DT==null || DT.Rows.Count == 0)
			{
				MessageBox.Show("No Files To Zip");
			}
			else
			{
				string MD5List="";
				foreach(System.Data.DataRow dr in DT.Rows)
				{
					if((bool)dr["Download"])
					{
						string SrcPath = DestinationDir + "\\" + dr["FileName"];
						// With FileName "a.pbo" and extension ".7z", the archive becomes
						// ZipDir\a.pbo.7z.
						string DstPath = ZipDir + "\\" + dr["FileName"]+Properties.Settings.Default.DownloadExtension;
						if(File.Exists(SrcPath))
						{
							if(Properties.Settings.Default.DownloadExtension == ".7z")
							{
								SevenZipIt.Zip(SrcPath,DstPath);
							}
							else
							{
								ZipIt.Zip(SrcPath,DstPath,4096);
							}
							MD5List = MD5List + CalcMD5.MD5CalcToFile(new FileInfo(SrcPath),DestinationDir);
						}
						else
						{
							// A missing source file is reported and the loop goes on with the next
							// row.
							MessageBox.Show(SrcPath + " Not found!");
						}
					}
				}
				MessageBox.Show("Zips Created.");
				Process Proc = new Process(); 
				try
				{
					Proc.StartInfo.FileName = "explorer.exe";
					Proc.StartInfo.Arguments = ZipDir;
					Proc.Start();
				}
				catch (Exception ex)
				{
					DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				}
				finally 
				{
					// Runs whether or not Explorer started, releasing the Process object.
					Proc.Close();
					Proc = null;
				}
			}		
		}
	}
}
