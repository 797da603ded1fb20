/*
 * Serializable settings for one game server: the mod list URL and credentials, game address and
 * password, TS voice connection details, and the chosen mod folders. Ports default to 2302 for the
 * game and 8767 for TS.
 */
using System;
using System.Collections;

namespace ArmaAddonSynchroniser
{
	[Serializable]
	internal class DorvevanServer
	{
		public string Name ;
		public string ModsUrl;
		public string GameIp;
		public int GamePort = 2302;
		public string GamePwd = "";
		public string TSIp;
		public string TSNick;
		public string TSUser;
		public string TSPwd;
		public bool TSAnonimous;
		public string ModsPwd;

		public ArrayList ModFolders = new ArrayList();
		public ArrayList GameModFolders = new ArrayList();
		public int TSPort = 8767;
		public string TSChannel = "";
		public string TSChannelPwd = "";
		public string ModSequence = "";
		public string UserName = "";
		public string PassWord = "";


		public string RemoteToLocalName(string FolderName)
		{
			// Turns a remote path such as "@mod/addons" into "@mod\addons".
			return FolderName.Replace("/","\\");
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Adds the folder only when no exact, case-sensitive match is already listed, so the list
		/// holds no duplicates.
		/// </summary>
		public void AddGameModFolder(string ModFolder)
		{
			if(!CheckGameModFolder(ModFolder))
			{
				GameModFolders.Add(ModFolder);
			}
		}

		private bool CheckGameModFolder(string ModFolder)
		{
			string sMod;
			// Recreates a null list so the check and a following Add cannot fail.
			if (GameModFolders == null)
			{
				GameModFolders = new ArrayList();
			}
			foreach(object o in GameModFolders)
			{	
				sMod = (string) o;
				if(sMod == ModFolder) return true ; 
			}				
			return false;
		}
	}
}
