/*
 * SubSonic data controller for SqliteadminQuery rows, each holding a Name and a Sql text. It
 * offers fetch-all, fetch by ID, fetch by caller-supplied query, delete, destroy, insert and
 * update. UserName is resolved once from the web request or thread identity and passed to every
 * Save.
 */
using System;
using System.ComponentModel;
using SubSonic;

namespace ArmaAddons
{
	/// <summary>
	/// Controller class for SqliteadminQuery
	/// </summary>
	[System.ComponentModel.DataObject]
	public class SqliteadminQueryController
	{
        #region Flex Methods

        private string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // An empty name is not cached, so the identity is looked up again on the next
                // read.
                if (userName.Length == 0)
                {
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
        public SqliteadminQueryCollection FetchAll()
        {
            SqliteadminQueryCollection coll = new SqliteadminQueryCollection();
            Query qry = new Query(SqliteadminQuery.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public SqliteadminQueryCollection FetchByID(object Id)
        {
            // Filters on the column named "ID". A missing ID gives an empty collection.
            SqliteadminQueryCollection coll = new SqliteadminQueryCollection().Where("ID", Id).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public SqliteadminQueryCollection FetchByQuery(Query qry)
        {
            SqliteadminQueryCollection coll = new SqliteadminQueryCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object Id)
        {
            // This is true only when exactly one row was affected.
            return (SqliteadminQuery.Delete(Id) == 1);
        }

        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object Id)
        {
            return (SqliteadminQuery.Destroy(Id) == 1);
        }
        
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(string Name,string Sql)
	    {
		    // No Id is assigned on a new item, and Save inserts it as a new row.
		    SqliteadminQuery item = new SqliteadminQuery();
		    
            item.Name = Name;
            
            item.Sql = Sql;
            
	        item.Save(UserName);
	    }
    	
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(long Id,string Name,string Sql)
	    {
		    SqliteadminQuery item = new SqliteadminQuery();
            
            // Without MarkOld and IsLoaded, Save would treat this freshly built object as new and
            // insert it instead of updating the row with this Id.
            item.MarkOld();
            item.IsLoaded = true;
		    
			item.Id = Id;
            
			item.Name = Name;
            
			item.Sql = Sql;
            
	        item.Save(UserName);
	    }
	    #endregion
        
        
        #region Utility Properties/Methods

        SqliteadminQuery thisSchemaLoad = new SqliteadminQuery();

        #endregion
    }
}
