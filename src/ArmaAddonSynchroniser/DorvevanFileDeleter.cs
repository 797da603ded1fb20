/*
 * After the user confirms, deletes from ModDir every file that the FilesToDelete table marks as
 * "new local". The caller fills ModDir and the table, which needs "Status" and "FileName" columns.
 * The default-folder check runs at the first matching row, before anything is deleted. Any
 * exception is logged, and files already removed stay removed.
 */
using System;
using System.Windows.Forms; 
using System.Data;
using System.IO;

namespace ArmaAddonSynchroniser
{
	class DorvevanFileDeleter
	{
		public string ModDir = "";
		public DataTable FilesToDelete = new DataTable();

		public DorvevanFileDeleter()
		{
		}

		public void DeleteFiles()
		{
			try
			{
                DialogResult Answer = MessageBox.Show("Are you sure you want to delete all files that have \"new local\" status?\nThis will render the directory content exactly the same as on the server.\n" +
                                                 "(If you downloaded the files first.)\n", "Delete Extra Files", MessageBoxButtons.OKCancel);
			    // Any answer other than OK leaves the files untouched.
			    if (DialogResult.OK != Answer) return;

			    if (FilesToDelete == null) return ;
			    if (FilesToDelete.Rows.Count == 0)
			    {
			        MessageBox.Show("No files found, recomparing files.");
			        return;
			    }
			    foreach (DataRow row in FilesToDelete.Rows)
			    {
			        if (row["Status"].ToString() == "new local")
			        {
			            // check for safe delete
			            // Cannot be absolute or we don't know on what drive it's running!
			            if (DorvevanFindModFolders.DefaultFolders().Contains(ModDir.ToLower()))
			            {
			                MessageBox.Show("This is a default Arma folder.\nAutoremoving files from a default addon folder is dangerous!\nPlease remove the files manually.");
			                return;
			            }

			            // Every occurrence of ServerCompression.Mode is removed from the stored
			            // name before it is joined to ModDir with a backslash.
			            string path = ModDir + @"\" + row["FileName"].ToString().Replace(ServerCompression.Mode, "");
			            // Files that are already missing are skipped silently.
			            if (File.Exists(path)) File.Delete(path);
			        }
			    }
			    MessageBox.Show("Extra Files Deleted");
			}
			catch (Exception ex)
			{
			    DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
			}
		}
	}
}
