/*
 * Reads addon checksum records from the "ArmaAddons" data source through SubSonic. Every method
 * catches its own errors, logs them and returns an empty collection or table instead of throwing.
 */
using System;
using System.Data;
using System.IO;
using SubSonic;
using ArmaAddons;

namespace ArmaAddonSynchroniser
{
	/// <summary>
	/// Database access for the addon checksum records.
	/// </summary>
	internal class dbAddons
	{
		public AddonsMD5Collection FetchByPath(string AddonPath)
		{
			try
			{
				AddonsMD5Collection tAddonsMD5 = new AddonsMD5Collection();
				// Like is given AddonPath as passed, with no wildcards added, so only a pattern
				// the caller supplies widens the match. Results come newest id first.
				tAddonsMD5.Where(AddonsMD5.Columns.AddPath,Comparison.Like,AddonPath);
				tAddonsMD5.OrderByDesc(AddonsMD5.Columns.AddId);
				tAddonsMD5.Load();
				return tAddonsMD5;
			}
			catch(Exception ex)
			{
				// Logged without a dialog: the cache workers call this off the UI thread.
				DorvevanErrorClass.LogError(ex.Message, Properties.Settings.Default.LogFile);
				return new AddonsMD5Collection();
			}
		}

		public AddonsMD5Collection FetchByName(string AddonName)
		{
			try
			{
				AddonsMD5Collection tAddonsMD5 = new AddonsMD5Collection();
				// As with the path lookup, no wildcards are added and no order is set.
				tAddonsMD5.Where(AddonsMD5.Columns.AddPboName,Comparison.Like,AddonName);
				tAddonsMD5.Load();
				return tAddonsMD5;
			}

			catch(Exception ex)
			{
				DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				return new AddonsMD5Collection();
			}
		}


		/// <summary>
		/// Builds a filtered query over addonsMD5. An empty Name, MD5 or Path skips that filter,
		/// while the date filter always applies. Text filters become contains-matches, so Name
		/// "ace" binds "%ace%". Values are passed as parameters, not spliced into the SQL.
		/// </summary>
		public DataTable QueryAddonsDT_Name_MD5_Date(string Name, string MD5, string Path, DateTime Date)
		{
			try
			{
				string query = @"
select add_pbo_name as Addon,add_path as Path,add_md5 as MD5,add_date as Date
from addonsMD5
where add_id>0 ";

				if(Name!="") {query+=" and add_pbo_name like @pbo_name";}
				if(MD5 != "") {query+=" and add_MD5 like @MD5";}
				if(Path != "") {query+=" and add_path like @Path";}
				if(1==1)	  {query+=" and add_date >= @Date";}

				QueryCommand qc = new QueryCommand(query,"ArmaAddons");

				if(Name != "") {qc.AddParameter("@pbo_name","%" + Name + "%",DbType.String);}
				if(MD5 != "") {qc.AddParameter("@MD5","%" + MD5 + "%",DbType.String);}
				if(Path != "") {qc.AddParameter("@Path","%" + Path + "%",DbType.String);}
				if(1==1)      {qc.AddParameter("@Date",Date,DbType.DateTime);}

				DataSet ds = DataService.GetDataSet(qc);

				// When no result set comes back, an empty table is returned instead of null.
				if (ds.Tables.Count > 0)
					return ds.Tables[0];
				else

					
					return new DataTable();
			}
			catch(Exception ex)
			{
				DorvevanErrorClass.Print(ex, Properties.Settings.Default.LogFile);
				return new DataTable();
			}
		}
	}
}
