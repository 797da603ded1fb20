/*
 * Data-access controller for AddonsMD5 rows, built on SubSonic. It fetches all rows, rows by
 * add_id, or rows for a caller-built query, deletes or destroys a row by key, and inserts or
 * updates a row from individual column values. The DataObject attributes let designer data sources
 * find the default method for each operation. Insert and Update pass the lazily resolved UserName
 * to Save.
 */
using System;
using System.Web;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Data.Common;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace ArmaAddons
{
	/// <summary>
	/// Controller class for AddonsMD5
	/// </summary>
	[System.ComponentModel.DataObject]
	public class AddonsMD5Controller
	{
        #region Flex Methods

        private string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // The name is cached once it is non-empty. If the identity name is empty, the
                // lookup runs again on every read.
                if (userName.Length == 0)
                {
                    // HttpContext.Current is null outside an ASP.NET request, so desktop callers
                    // fall back to the thread's principal.
                    if (System.Web.HttpContext.Current != null)
                    {
                        userName = System.Web.HttpContext.Current.User.Identity.Name;
                    }
                    else
                    {
                        userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                return userName;
            }
        }


        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public AddonsMD5Collection FetchAll()
        {
            AddonsMD5Collection coll = new AddonsMD5Collection();
            Query qry = new Query(AddonsMD5.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public AddonsMD5Collection FetchByID(object AddId)
        {
            // The string "add_id" must match the table's column name exactly.
            AddonsMD5Collection coll = new AddonsMD5Collection().Where("add_id", AddId).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public AddonsMD5Collection FetchByQuery(Query qry)
        {
            AddonsMD5Collection coll = new AddonsMD5Collection();
            // The caller owns the query. The reader it opens is closed once the collection has
            // loaded.
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object AddId)
        {
            // Returns true only when exactly one row was affected. An unknown key affects zero
            // rows and gives false.
            return (AddonsMD5.Delete(AddId) == 1);
        }

        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object AddId)
        {
            return (AddonsMD5.Destroy(AddId) == 1);
        }
        
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(string AddPath,string AddMd5,string AddPboName,DateTime? AddDate,float AddSize,bool AddExtracted)
	    {
		    // The fresh item is new, so Save inserts it.
		    AddonsMD5 item = new AddonsMD5();
		    
            item.AddPath = AddPath;
            
            item.AddMd5 = AddMd5;
            
            item.AddPboName = AddPboName;
            
            item.AddDate = AddDate;
            
            item.AddSize = AddSize;
            
            item.AddExtracted = AddExtracted;
            
        
	        item.Save(UserName);
	    }
    	
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(long AddId,string AddPath,string AddMd5,string AddPboName,DateTime? AddDate,float AddSize,bool AddExtracted)
	    {
		    AddonsMD5 item = new AddonsMD5();
            
            // Marking the item old and loaded makes Save run an update keyed on AddId instead of
            // an insert, without reading the existing row first. The values passed in replace what
            // is stored.
            item.MarkOld();
            item.IsLoaded = true;
		    
			item.AddId = AddId;
            
			item.AddPath = AddPath;
            
			item.AddMd5 = AddMd5;
            
			item.AddPboName = AddPboName;
            
			item.AddDate = AddDate;
            
			item.AddSize = AddSize;
            
			item.AddExtracted = AddExtracted;
            
        
	        item.Save(UserName);
	    }
	    #endregion
        
        
        #region Utility Properties/Methods

        AddonsMD5 thisSchemaLoad = new AddonsMD5();

        #endregion
    }
}
