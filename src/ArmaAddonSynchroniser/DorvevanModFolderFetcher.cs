/*
 * Downloads a server's mod-folder list as a text file and loads its non-blank lines into
 * ModFolders. Marker lines carrying a password, a folder sequence, a help file name or the archive
 * mode are then taken out of that list and applied. GetModFolders builds the URL and starts a
 * FileDownloader with UserName/PassWord credentials. Downloader_DownloadComplete reads the saved
 * copy from the application base directory under the matching file name. On success, and on most
 * failures, it raises ModFoldersDownloaded, so listeners may receive an empty ModFolders.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;


namespace ArmaAddonSynchroniser
{
	/// <summary>
	/// Summary description for DorvevanModFolderFetcher.
	/// </summary>
	internal class DorvevanModFolderFetcher
	{
		public string ModsUrl;
		public string ModsPwd;

		public string UserName="";
		public string PassWord="";
		public ArrayList ModFolders = new ArrayList();
      
		public event DownloadListCompleteHandler ModFoldersDownloaded;

		private ArrayList ReadTextToArrayList(string FileName)
		{
			// Cleared before reading, so a list that has no ":pwd:" line leaves no password
			// behind.
			ModsPwd = "";
			ArrayList al = new ArrayList();
			// Opened outside the try block, so a missing or locked file throws to the caller
			// instead of being logged here.
			StreamReader sr = File.OpenText(FileName);
			try
			{
				string st;
				while((st=sr.ReadLine())!= null)
				{
					// Whitespace-only lines are dropped, so no empty string ever reaches
					// ModFolders or the marker removals below.
					if(st.Trim()!="")
					{
						al.Add(st);
					}
				}
				sr.Close();
				return al;
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				return al;
			}
		}

		/// <summary>
		/// Each marker token is stripped and the rest of the line is kept, so ":pwd:abc" sets
		/// ModsPwd to "abc". If several lines carry the same marker, the last one wins and only
		/// that line is removed. Removing an empty string that was never set does nothing.
		/// </summary>
		private void FindExtraParams()
		{
			string mpwd = "";
			string mseq = "";
			string mhlp = "";
			string m7z = "";
			// Zip is the default for every list; only a ":.7z:" line switches the mode.
			ServerCompression.Mode = ".zip";
			foreach (string folder in ModFolders)
			{

				if(folder.Contains(":pwd:"))
				{
					mpwd = folder;
					this.ModsPwd = folder.Replace(":pwd:","");
				}

				if(folder.Contains(":seq:"))
				{
					mseq = folder;
					Properties.Settings.Default.LastModFolderSequence = folder.Replace(":seq:","");
				}
				if(folder.Contains(":hlp:"))
				{
					mhlp = folder;
					Properties.Settings.Default.LastHelpFile = folder.Replace(":hlp:","");
				}
				if(folder.Contains(":.7z:"))
				{
					m7z = folder;
					ServerCompression.Mode = ".7z";
				}
			}
			// Persists the sequence and help-file values written to settings in the loop.
			Properties.Settings.Default.Save();
			Properties.Settings.Default.Reload();
			ModFolders.Remove(mpwd);
			ModFolders.Remove(mseq);
			ModFolders.Remove(mhlp);
			ModFolders.Remove(m7z);
		}
      
		private void Downloader_DownloadComplete(object sender, DownloadStartEventArgs e)
		{
			try
			{
				String FileName = "modfolders.txt";
				if(ModsUrl.Contains(".txt"))
				{
					char[] separator = {'/'};
					String[] UrlParts = ModsUrl.Split(separator);
					FileName = UrlParts[UrlParts.Length-1];
				}
				ModFolders = ReadTextToArrayList(AppDomain.CurrentDomain.BaseDirectory+"\\"+FileName);
				FindExtraParams();
				if(ModFoldersDownloaded!=null)
				{
					// Raised after the marker lines are removed, so listeners see only real folder
					// names.
					ModFoldersDownloaded(this);
				}
			}
			catch(InvalidOperationException) 
			{
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				// Raised here too, so the caller is notified even when reading fails.
				if(ModFoldersDownloaded!=null)
				{
					ModFoldersDownloaded(this);
				}
			}
		}
      
		public void GetModFolders()
		{
			string ModFoldersUrl;
			try
			{
				if(ModsUrl!="")
				{
					// A failed fetch leaves no folders or password of the previous server.
					ModFolders = new ArrayList();
					ModsPwd = "";
					// A base URL gets "/modfolders.txt" appended; a URL that already contains
					// ".txt" is used unchanged.
					ModFoldersUrl = ModsUrl + "/modfolders.txt";
					if(ModsUrl.Contains(".txt"))
					{
						ModFoldersUrl = ModsUrl;
					}
					FileDownloader downloader = new FileDownloader();
					downloader.downloadCredentials = new NetworkCredential(UserName, PassWord);
					downloader.DownloadComplete +=new DownloadCompleteHandler(Downloader_DownloadComplete);
					downloader.Download(ModFoldersUrl, AppDomain.CurrentDomain.BaseDirectory);
					// Detached once Download returns, so repeated calls do not stack handlers on
					// the same downloader.
					downloader.DownloadComplete -=new DownloadCompleteHandler(Downloader_DownloadComplete);
				}
			}
			catch(Exception ex)
			{
				// Timeouts and errors from a closing or unbuilt main window are not logged, but
				// the event is still raised.
				if (ex.Message != "The operation has timed out" && ex.Message != "Invoke or BeginInvoke cannot be called on a control until the window handle has been created." && ex.Message != "Cannot access a disposed object.\r\nObject name: 'MainForm'.")
				{
					DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				}
				if(ModFoldersDownloaded!=null)
				{
					ModFoldersDownloaded(this);
				}
			}
		}
	}
}
