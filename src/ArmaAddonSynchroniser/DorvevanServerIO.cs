/*
 * Imports and exports the server list file kept at
 * LocalApplicationData\ArmaAddonSync\ServerList.dat, picking the other side of the copy with a
 * file dialog. Failures are logged.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ArmaAddonSynchroniser
{
	/// <summary>
	/// Summary description for DorvevanServerIO.
	/// </summary>
	internal static class DorvevanServerIO
	{
		public static void SelectServerFile()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Multiselect = false;
			ofd.Filter = "Data File|*.dat"; 
			ofd.Title = "Please select server settings file.";

			if(ofd.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Overwrites the stored list; the "ArmaAddonSync" folder must already exist or
					// the copy throws and is logged.
					File.Copy(ofd.FileName,Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
						"\\ArmaAddonSync\\ServerList.dat",true);
					// The copied list is only picked up after a restart, as the message tells the
					// user.
					MessageBox.Show("Please restart the application.");
				}
				catch (Exception ex)
				{
					DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				}
			}
		}

		public static void SaveServerFile()
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.FileName = "ServerList";
			sfd.Filter = "Data File|*.dat"; 
			
			if(sfd.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Overwrites the chosen target; a missing stored list throws and is logged.
					File.Copy(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
						"\\ArmaAddonSync\\ServerList.dat",sfd.FileName,true);
				}
				catch (Exception ex)
				{
					DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				}
			}
		}
	}
}
