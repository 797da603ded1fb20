/*
 * Maps the FileTypes table onto SubSonic's ActiveRecord and ActiveList types so rows can be
 * loaded, listed and saved as FileType objects. The table has an auto-incrementing ftp_id key and
 * a ftp_Name text column. GetTableSchema builds the schema once, stores it in BaseSchema and
 * registers it with the ArmaAddons provider. Every constructor calls it first so column lookups
 * have a schema. Properties read and write through the names in the Columns struct, and the static
 * Insert and Update helpers save one row under the current user name.
 */
#region using
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using SubSonic;
using SubSonic.Utilities;
#endregion
namespace ArmaAddons{
	/// <summary>
	/// Strongly-typed collection for the FileType class.
	/// </summary>
    [Serializable]
	public class FileTypeCollection : ActiveList<FileType, FileTypeCollection>
	{	   
		public FileTypeCollection() {}
        /// <summary>
		/// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>FileTypeCollection</returns>
		public FileTypeCollection Filter()
        {
            // Walks backwards, so removing item i leaves the indices still to visit unchanged; an
            // item is removed at the first where clause it fails.
            for (int i = this.Count - 1; i > -1; i--)
            {
                FileType o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals comparisons are tested; a clause with any other comparison
                        // never removes an item.
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                // Uses object.Equals, so the types must match as well, e.g. a
                                // boxed long 5 does not equal an int 5.
                                if (!val.Equals(w.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        break;
                    }
                }
            }
            return this;
        }
		
	}
	/// <summary>
	/// This is an ActiveRecord class which wraps the FileTypes table.
	/// </summary>
    [Serializable]
	public class FileType : ActiveRecord<FileType>, IActiveRecord
	{
		#region .ctors and Default Settings
		
		/// <summary>
		/// A new record gets the schema and default values and is marked new, so Save inserts it.
		/// </summary>
		public FileType()
		{
		  SetSQLProps();
		  InitSetDefaults();
		  MarkNew();
		}
		
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// Unlike the parameterless constructor, defaults are applied only when useDatabaseDefaults
		/// is true.
		/// </summary>
		public FileType(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        /// <summary>
        /// Applies defaults, then loads the row with this primary key; this constructor does not
        /// mark the record new.
        /// </summary>
        public FileType(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		
		 public FileType(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
		#region Schema and Query Accessor	
		public static Query CreateQuery() { return new Query(Schema); }
		public static TableSchema.Table Schema
		{
            get
            {
                // Builds the schema on first access if no constructor has run yet.
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
		}
		
		private static void GetTableSchema() 
        {
            // The guard builds the schema and registers it with the provider only once.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("FileTypes", TableType.Table, DataService.GetInstance("ArmaAddons"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"main";
                //columns
                
                TableSchema.TableColumn colvarFtpId = new TableSchema.TableColumn(schema);
                colvarFtpId.ColumnName = "ftp_id";
                colvarFtpId.DataType = DbType.Int64;
                colvarFtpId.MaxLength = 8;
                colvarFtpId.AutoIncrement = true;
                colvarFtpId.IsNullable = false;
                colvarFtpId.IsPrimaryKey = true;
                colvarFtpId.IsForeignKey = false;
                colvarFtpId.IsReadOnly = false;
                colvarFtpId.DefaultSetting = @"";
                colvarFtpId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarFtpId);
                
                TableSchema.TableColumn colvarFtpName = new TableSchema.TableColumn(schema);
                colvarFtpName.ColumnName = "ftp_Name";
                colvarFtpName.DataType = DbType.String;
                colvarFtpName.MaxLength = int.MaxValue;
                colvarFtpName.AutoIncrement = false;
                colvarFtpName.IsNullable = false;
                colvarFtpName.IsPrimaryKey = false;
                colvarFtpName.IsForeignKey = false;
                colvarFtpName.IsReadOnly = false;
                colvarFtpName.DefaultSetting = @"";
                colvarFtpName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarFtpName);
                
                
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["ArmaAddons"].AddSchema("FileTypes",schema);
            }
        }
		#endregion
		
		#region Props
		  
		[XmlAttribute("FtpId")]
		[Bindable(true)]
		public long FtpId 
		{
			get { return GetColumnValue<long>(Columns.FtpId); }
			set { SetColumnValue(Columns.FtpId, value); }
		}
		  
		[XmlAttribute("FtpName")]
		[Bindable(true)]
		public string FtpName 
		{
			get { return GetColumnValue<string>(Columns.FtpName); }
			set { SetColumnValue(Columns.FtpName, value); }
		}
		
		#endregion

		#region Columns Struct
		/// <summary>
		/// These strings must match the ColumnName values set in GetTableSchema, since the
		/// properties read and write through them.
		/// </summary>
		public struct Columns
		{			
			 public static string FtpId = @"ftp_id";
			 public static string FtpName = @"ftp_Name";
						
		}
		#endregion

        #region custom methods
        /// <summary>
        /// Insert a record, specifying all values
        /// </summary>
        /// <param name="varFtpName">string</param>
	    public static void Insert(string varFtpName)
	    {
		    FileType item = new FileType();
		    
            item.FtpName = varFtpName;
        
	        // Saves under the web request's user name when a HttpContext exists, otherwise under
	        // the thread principal's name.
	        if (System.Web.HttpContext.Current != null)
	            item.Save(System.Web.HttpContext.Current.User.Identity.Name);
	        else
	            item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
    	
        /// <summary>
        /// Update a record, specifying all values besides the Guid/Int.
        /// </summary>
        /// <param name="varFtpName">string</param>
	    public static void Update(long varFtpId, string varFtpName)
	    {
		    FileType item = new FileType();
		    item.FtpId = varFtpId;
        
		    item.FtpName = varFtpName;
        
		    // Clearing IsNew makes Save update the row with varFtpId rather than insert. The
		    // record is not loaded first, so both columns are written from the arguments.
		    item.IsNew = false;
	        if (System.Web.HttpContext.Current != null)
	            item.Save(System.Web.HttpContext.Current.User.Identity.Name);
	        else
	            item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        #endregion
	
        #region Typed Columns
        
        public static TableSchema.TableColumn FtpIdColumn
        {
            // Indexes follow the order in which GetTableSchema adds columns: 0 is ftp_id and 1 is
            // ftp_Name.
            get { return Schema.Columns[0]; }
        }
        
        public static TableSchema.TableColumn FtpNameColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        #endregion
    }
}
