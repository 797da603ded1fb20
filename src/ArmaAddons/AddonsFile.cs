/*
 * Maps rows of the AddonsFiles table, reached through the "ArmaAddons" data provider, onto
 * SubSonic's ActiveRecord base. The table schema is built once and then registered with that
 * provider. Each constructor builds it first, through SetSQLProps, before setting defaults or
 * loading a row. The typed properties read and write column values by the names held in Columns.
 * The static Insert and Update helpers fill a fresh instance from their arguments and save it
 * under the current web or thread user's name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace ArmaAddons{
	/// <summary>
	/// This is an ActiveRecord class which wraps the AddonsFiles table.
	/// </summary>
    [Serializable]
	public class AddonsFile : ActiveRecord<AddonsFile>, IActiveRecord {
		
		#region .ctors and Default Settings		
		
		/// <summary>
		/// A new, unsaved record with the schema defaults applied, marked new so that Save inserts
		/// it.
		/// </summary>
		public AddonsFile() {
			SetSQLProps();
			InitSetDefaults();
			MarkNew();
		}
		
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// Applies database defaults only when asked to; otherwise the columns are left unset. In
		/// either case the record is marked new.
		/// </summary>
		public AddonsFile(bool useDatabaseDefaults) {
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        
		/// <summary>
		/// Loads the existing row whose primary key, fil_id, equals keyID.
		/// </summary>
		public AddonsFile(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads a row by matching columnName against columnValue.
		/// </summary>
		public AddonsFile(string columnName, object columnValue) {
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
        
        #region Schema and Query Accessor	
		public static Query CreateQuery() { return new Query(Schema); }
		/// <summary>
		/// Lazily builds the schema, so static callers such as CreateQuery or the typed column
		/// accessors work before any instance exists.
		/// </summary>
		public static TableSchema.Table Schema {
			get {
                if (BaseSchema == null)
					SetSQLProps();
				return BaseSchema;
			}
		}
		
		/// <summary>
		/// Runs only while the base reports the schema as uninitialised; the columns are added in a
		/// fixed order that the typed column accessors index into.
		/// </summary>
		private static void GetTableSchema() {
			if(!IsSchemaInitialized) {
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("AddonsFiles", TableType.Table, DataService.GetInstance("ArmaAddons"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"main";
                //columns
                
                TableSchema.TableColumn colvarFilId = new TableSchema.TableColumn(schema);
                // fil_id is the auto-incremented, non-nullable primary key, which is why FilId is
                // a plain long.
                colvarFilId.ColumnName = "fil_id";
                colvarFilId.DataType = DbType.Int64;
                colvarFilId.MaxLength = 8;
                colvarFilId.AutoIncrement = true;
                colvarFilId.IsNullable = false;
                colvarFilId.IsPrimaryKey = true;
                colvarFilId.IsForeignKey = false;
                colvarFilId.IsReadOnly = false;
                colvarFilId.DefaultSetting = @"";
                colvarFilId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarFilId);
                
                TableSchema.TableColumn colvarFilPath = new TableSchema.TableColumn(schema);
                colvarFilPath.ColumnName = "fil_path";
                colvarFilPath.DataType = DbType.String;
                colvarFilPath.MaxLength = 2147483647;
                colvarFilPath.AutoIncrement = false;
                colvarFilPath.IsNullable = true;
                colvarFilPath.IsPrimaryKey = false;
                colvarFilPath.IsForeignKey = false;
                colvarFilPath.IsReadOnly = false;
                colvarFilPath.DefaultSetting = @"";
                colvarFilPath.ForeignKeyTableName = "";
                schema.Columns.Add(colvarFilPath);
                
                TableSchema.TableColumn colvarFilName = new TableSchema.TableColumn(schema);
                colvarFilName.ColumnName = "fil_name";
                colvarFilName.DataType = DbType.String;
                colvarFilName.MaxLength = 2147483647;
                colvarFilName.AutoIncrement = false;
                colvarFilName.IsNullable = true;
                colvarFilName.IsPrimaryKey = false;
                colvarFilName.IsForeignKey = false;
                colvarFilName.IsReadOnly = false;
                colvarFilName.DefaultSetting = @"";
                colvarFilName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarFilName);
                
                // fil_add_id is nullable, so its property is long? and an unset value stays null.
                TableSchema.TableColumn colvarFilAddId = new TableSchema.TableColumn(schema);
                colvarFilAddId.ColumnName = "fil_add_id";
                colvarFilAddId.DataType = DbType.Int64;
                colvarFilAddId.MaxLength = 8;
                colvarFilAddId.AutoIncrement = false;
                colvarFilAddId.IsNullable = true;
                colvarFilAddId.IsPrimaryKey = false;
                colvarFilAddId.IsForeignKey = false;
                colvarFilAddId.IsReadOnly = false;
                colvarFilAddId.DefaultSetting = @"";
                colvarFilAddId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarFilAddId);
                
				
			    // Registering the schema with the provider under "AddonsFiles" lets later queries
			    // against that table name find it.
			    BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["ArmaAddons"].AddSchema("AddonsFiles",schema);
			}
		}
		#endregion
        
        #region Props
        
  
        [XmlAttribute("FilId")]
        [Bindable(true)]
        public long FilId {
	        get {
		        return GetColumnValue<long>(Columns.FilId);
	        }
            set {
		        SetColumnValue(Columns.FilId, value);
            }
        }
	      
        [XmlAttribute("FilPath")]
        [Bindable(true)]
        public string FilPath {
	        get {
		        return GetColumnValue<string>(Columns.FilPath);
	        }
            set {
		        SetColumnValue(Columns.FilPath, value);
            }
        }
	      
        [XmlAttribute("FilName")]
        [Bindable(true)]
        public string FilName {
	        get {
		        return GetColumnValue<string>(Columns.FilName);
	        }
            set {
		        SetColumnValue(Columns.FilName, value);
            }
        }
	      
        [XmlAttribute("FilAddId")]
        [Bindable(true)]
        public long? FilAddId {
	        get {
		        return GetColumnValue<long?>(Columns.FilAddId);
	        }
            set {
		        SetColumnValue(Columns.FilAddId, value);
            }
        }

        #endregion

        #region Columns Struct
        /// <summary>
        /// Holds the database column names that the properties pass to GetColumnValue and
        /// SetColumnValue.
        /// </summary>
        public struct Columns
        {
            
			public static string FilId = @"fil_id";
            
			public static string FilPath = @"fil_path";
            
			public static string FilName = @"fil_name";
            
			public static string FilAddId = @"fil_add_id";
            
        }
        #endregion

        #region Insert / Update
        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// </summary>
        public static void Insert(string varFilPath,string varFilName,long? varFilAddId)
        {
            AddonsFile item = new AddonsFile();

            item.FilPath = varFilPath;

            item.FilName = varFilName;

            item.FilAddId = varFilAddId;

			// Saves under the web request user's name when an HttpContext exists, otherwise under
			// the current thread principal's name.
			if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        
        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// </summary>
        public static void Update(long varFilId,string varFilPath,string varFilName,long? varFilAddId)
        {
            // The record is built from the arguments alone, without loading the row first.
            AddonsFile item = new AddonsFile();
            
				item.FilId = varFilId;
				
				item.FilPath = varFilPath;
				
				item.FilName = varFilName;
				
				item.FilAddId = varFilAddId;
				
			// Clearing IsNew makes Save treat this as an existing row identified by FilId instead
			// of inserting it.
			item.IsNew = false;
			if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        #endregion
    
        #region Typed Columns
        
        /// <summary>
        /// These accessors depend on the order in which GetTableSchema adds the columns: 0 fil_id,
        /// 1 fil_path, 2 fil_name, 3 fil_add_id.
        /// </summary>
        public static TableSchema.TableColumn FilIdColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        public static TableSchema.TableColumn FilPathColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        public static TableSchema.TableColumn FilNameColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        public static TableSchema.TableColumn FilAddIdColumn
        {
            get { return Schema.Columns[3]; }
        }
        
        #endregion
    }
}
