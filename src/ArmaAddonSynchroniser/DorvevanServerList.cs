/*
 * Serializable list of DorvevanServer entries identified by Name. Lookups compare names exactly.
 * AddServer replaces any same-named entry with a fresh server built from its arguments.
 */
using System;
using System.Collections;

namespace ArmaAddonSynchroniser
{
	/// <summary>
	/// Summary description for DorvevanServerList.
	/// </summary>
	[Serializable]
	internal class DorvevanServerList
	{
		public ArrayList Servers = new ArrayList();

		/// <summary>
		/// Returns the first server whose Name matches, or a new blank server when none does, so
		/// the result is never null.
		/// </summary>
		public DorvevanServer FindServerByName(string ServerName)
		{
			DorvevanServer tServer;
			foreach(object o in Servers)
			{
				tServer = (DorvevanServer) o;
				if(tServer.Name == ServerName)
				{
					return tServer;
				}
			}
			return new DorvevanServer();
		}

		public void RemoveServerByName(string ServerName)
		{
			for(int i=0; i<Servers.Count; i++)
			{
				DorvevanServer Server = (DorvevanServer) Servers[i];
				if(Server.Name == ServerName)
				{
					Servers.Remove(Server);
				}
			}
		}


		public void AddServer(string ServerName, string URL, string IP, int Port, string Pwd, ArrayList GameModFolders, string TSIP, int TSPort,
			string TSNick, string TSUser, string TSPwd, bool TSAnonimous, string ModsPwd, string ModSequence, string UserName, string PassWord, string TSChannel, string TSChannelPwd)
		{
			// Removes the old entry first, so the new one replaces it and is appended at the end
			// of the list.
			RemoveServerByName(ServerName);

			DorvevanServer tServer = new DorvevanServer();
			tServer.Name = ServerName;
			tServer.ModsUrl = URL;
			tServer.GameIp = IP;
			tServer.GamePort = Port;
			tServer.GamePwd = Pwd;
			// Copies the caller's list, so later changes to it do not alter the stored server; a
			// null argument throws.
			tServer.GameModFolders = new ArrayList(GameModFolders);
			tServer.TSAnonimous = TSAnonimous;
			tServer.TSIp = TSIP;
			tServer.TSNick = TSNick;
			tServer.TSPort = TSPort;
			tServer.TSPwd = TSPwd;
			tServer.TSUser = TSUser;
			tServer.ModsPwd = ModsPwd;
			tServer.ModSequence = ModSequence;
			tServer.UserName = UserName;
			tServer.PassWord = PassWord;
			tServer.TSChannel = TSChannel;
			tServer.TSChannelPwd = TSChannelPwd;

			// ModFolders stays at its fresh empty default; only GameModFolders is filled here.
			Servers.Add(tServer);
		}
	}
}
