/*
 * SubSonic read-only record mapping the "AllAddons" view of the "ArmaAddons" provider, schema
 * "main", with seven columns. The schema is built on first use, stored in BaseSchema and
 * registered with the provider under "AllAddons". Every constructor calls SetSQLProps before
 * loading or defaulting. Typed properties read and write values by column-name strings, which must
 * match both the schema's ColumnName values and the Columns struct.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using SubSonic;
using SubSonic.SqlGeneration.Schema;
namespace ArmaAddons{
    /// <summary>
    /// Read-only record for the AllAddons view.
    /// </summary>
    [Serializable]
    public class AllAddon : ReadOnlyRecord<AllAddon>, IReadOnlyRecord {
        /// <summary>
        /// Hook used by constructors and the Schema accessor to ensure the schema exists before any
        /// column access.
        /// </summary>
        protected static void SetSQLProps() {
			GetTableSchema();
        }
        #region Schema Accessor
        /// <summary>
        /// Builds the schema lazily when BaseSchema is still null, so static callers such as
        /// CreateQuery work before any instance exists.
        /// </summary>
        public static TableSchema.Table Schema
        {
            get
            {
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }

        private static void GetTableSchema()
        {
            // Guard so the column list and the provider registration are set up only once.
            if (!IsSchemaInitialized)
            {
                // Declared as a view, matching the read-only base class.
                TableSchema.Table schema = new TableSchema.Table("AllAddons", TableType.View, DataService.GetInstance("ArmaAddons"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"main";

                // ID is Int64 and not flagged as a primary key, so the schema itself declares no
                // key column.
                TableSchema.TableColumn colvarId = new TableSchema.TableColumn(schema);
                colvarId.ColumnName = "ID";
                colvarId.DataType = DbType.Int64;
                colvarId.MaxLength = 8;
                colvarId.AutoIncrement = false;
                colvarId.IsNullable = false;
                colvarId.IsPrimaryKey = false;
                colvarId.IsForeignKey = false;
                colvarId.IsReadOnly = false;
                schema.Columns.Add(colvarId);

                TableSchema.TableColumn colvarPbo = new TableSchema.TableColumn(schema);
                colvarPbo.ColumnName = "PBO";
                colvarPbo.DataType = DbType.String;
                // int.MaxValue length means the text column has no length limit set in the schema.
                colvarPbo.MaxLength = int.MaxValue;
                colvarPbo.AutoIncrement = false;
                colvarPbo.IsNullable = true;
                colvarPbo.IsPrimaryKey = false;
                colvarPbo.IsForeignKey = false;
                colvarPbo.IsReadOnly = false;
                schema.Columns.Add(colvarPbo);

                TableSchema.TableColumn colvarSize = new TableSchema.TableColumn(schema);
                colvarSize.ColumnName = "Size";
                // Size is stored as Single, a 4-byte float, and is not nullable, unlike the text
                // columns.
                colvarSize.DataType = DbType.Single;
                colvarSize.MaxLength = 8;
                colvarSize.AutoIncrement = false;
                colvarSize.IsNullable = false;
                colvarSize.IsPrimaryKey = false;
                colvarSize.IsForeignKey = false;
                colvarSize.IsReadOnly = false;
                schema.Columns.Add(colvarSize);

                TableSchema.TableColumn colvarPath = new TableSchema.TableColumn(schema);
                colvarPath.ColumnName = "Path";
                colvarPath.DataType = DbType.String;
                colvarPath.MaxLength = int.MaxValue;
                colvarPath.AutoIncrement = false;
                colvarPath.IsNullable = true;
                colvarPath.IsPrimaryKey = false;
                colvarPath.IsForeignKey = false;
                colvarPath.IsReadOnly = false;
                schema.Columns.Add(colvarPath);

                TableSchema.TableColumn colvarMD5 = new TableSchema.TableColumn(schema);
                colvarMD5.ColumnName = "MD5";
                colvarMD5.DataType = DbType.String;
                colvarMD5.MaxLength = int.MaxValue;
                colvarMD5.AutoIncrement = false;
                colvarMD5.IsNullable = true;
                colvarMD5.IsPrimaryKey = false;
                colvarMD5.IsForeignKey = false;
                colvarMD5.IsReadOnly = false;
                schema.Columns.Add(colvarMD5);

                TableSchema.TableColumn colvarDateChanged = new TableSchema.TableColumn(schema);
                colvarDateChanged.ColumnName = "DateChanged";
                colvarDateChanged.DataType = DbType.DateTime;
                // MaxLength 48 is the size recorded for the date column; only the DbType.DateTime
                // type governs value conversion in the properties below.
                colvarDateChanged.MaxLength = 48;
                colvarDateChanged.AutoIncrement = false;
                colvarDateChanged.IsNullable = true;
                colvarDateChanged.IsPrimaryKey = false;
                colvarDateChanged.IsForeignKey = false;
                colvarDateChanged.IsReadOnly = false;
                schema.Columns.Add(colvarDateChanged);

                TableSchema.TableColumn colvarFiles = new TableSchema.TableColumn(schema);
                colvarFiles.ColumnName = "Files";
                colvarFiles.DataType = DbType.String;
                colvarFiles.MaxLength = int.MaxValue;
                colvarFiles.AutoIncrement = false;
                colvarFiles.IsNullable = true;
                colvarFiles.IsPrimaryKey = false;
                colvarFiles.IsForeignKey = false;
                colvarFiles.IsReadOnly = false;
                schema.Columns.Add(colvarFiles);

                // Assigned before registration so Schema returns it at once on later calls.
                BaseSchema = schema;
                // Registers under the same name given to the table, letting the provider resolve
                // "AllAddons" queries.
                DataService.Providers["ArmaAddons"].AddSchema("AllAddons", schema);
            }
        }
        #endregion

        #region Query Accessor
        public static Query CreateQuery()
        {
            // Each call returns a new Query bound to the shared schema.
            return new Query(Schema);
        }
        #endregion

        #region .ctors
        public AllAddon()
        {
            // Schema first, then defaults, then the record is marked new.
            SetSQLProps();
            SetDefaults();
            MarkNew();
        }

        public AllAddon(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if (useDatabaseDefaults)
            {
                // Database defaults are applied only when requested; otherwise columns keep their
                // unset values.
                ForceDefaults();
            }
            MarkNew();
        }

        public AllAddon(object keyID)
        {
            SetSQLProps();
            // Loads from the database using the given key value.
            LoadByKey(keyID);
        }

        public AllAddon(string columnName, object columnValue)
        {
            SetSQLProps();
            // Loads by matching columnName against columnValue; columnName should be one of the
            // Columns strings.
            LoadByParam(columnName, columnValue);
        }
        #endregion

        #region Props
        
          
        [XmlAttribute("Id")]
        [Bindable(true)]
        public long Id {
	        get {
		        // Reads through the column name "ID", which must stay in step with the schema and
		        // Columns.Id.
		        return GetColumnValue<System.Int64>("ID");
	        }
            set 
		        {
			        SetColumnValue("ID", value);
            }
        }
        
        
        [XmlAttribute("Pbo")]
        [Bindable(true)]
        public string Pbo {
	        get {
		        return GetColumnValue<System.String>("PBO");
	        }
            set 
		        {
			        SetColumnValue("PBO", value);
            }
        }
        
        
        [XmlAttribute("Size")]
        [Bindable(true)]
        public float Size {
	        get {
		        // Returned as float to match the Single column type.
		        return GetColumnValue<System.Single>("Size");
	        }
            set 
		        {
			        SetColumnValue("Size", value);
            }
        }
        
        
        [XmlAttribute("Path")]
        [Bindable(true)]
        public string Path {
	        get {
		        return GetColumnValue<System.String>("Path");
	        }
            set 
		        {
			        SetColumnValue("Path", value);
            }
        }
        
        
        [XmlAttribute("MD5")]
        [Bindable(true)]
        public string MD5 {
	        get {
		        return GetColumnValue<System.String>("MD5");
	        }
            set 
		        {
			        SetColumnValue("MD5", value);
            }
        }
        
        
        [XmlAttribute("DateChanged")]
        [Bindable(true)]
        public DateTime? DateChanged {
	        get {
		        // Nullable, because the DateChanged column allows nulls.
		        return GetColumnValue<DateTime?>("DateChanged");
	        }
            set 
		        {
			        SetColumnValue("DateChanged", value);
            }
        }
        
        
        [XmlAttribute("Files")]
        [Bindable(true)]
        public string Files {
	        get {
		        return GetColumnValue<System.String>("Files");
	        }
            set 
		        {
			        SetColumnValue("Files", value);
            }
        }
        #endregion

        #region Column Value Accessors
        /// <summary>
        /// Hides the base generic accessor with a public one that simply forwards to it.
        /// </summary>
        public new CT GetColumnValue<CT>(string columnName)
        {
            return base.GetColumnValue<CT>(columnName);
        }

        public object GetColumnValue(string columnName)
        {
            // Untyped overload that reads the value as an object.
            return base.GetColumnValue<object>(columnName);
        }
        #endregion
		
		#region Columns Struct
		/// <summary>
		/// Column-name strings for building queries. They are static fields rather than constants,
		/// so they can be reassigned at run time, and each must match its schema ColumnName
		/// exactly.
		/// </summary>
		public struct Columns
		{
			public static string Id = @"ID";
			
			 
			public static string Pbo = @"PBO";
			
			 
			public static string Size = @"Size";
			
			 
			public static string Path = @"Path";
			
			 
			public static string MD5 = @"MD5";
			
			 
			public static string DateChanged = @"DateChanged";
			
			 
			public static string Files = @"Files";
			
		}
		#endregion
	}
	
}
