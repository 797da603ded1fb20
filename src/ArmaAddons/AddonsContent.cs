/*
 * Maps the AddonsContent view of the ArmaAddons data provider onto a SubSonic read-only record
 * with seven columns. The schema is built once and shared: the Schema getter and each constructor
 * call SetSQLProps, which runs GetTableSchema. GetTableSchema builds the column list only while
 * IsSchemaInitialized is false, stores it in BaseSchema and registers it with the provider under
 * the view name so later queries can find it. Each typed property reads or writes the record's
 * value by raw column name, and the nested Columns struct holds the same names for building
 * queries and lookups.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using SubSonic;
using SubSonic.Utilities;
using System.Xml.Serialization;
namespace ArmaAddons
{
    /// <summary>
    /// This is  Read Only wrapper class for the AddonsContent view.
    /// </summary>
    [Serializable]
    public class AddonsContent : ReadOnlyRecord<AddonsContent>, IReadOnlyRecord
    {
    
        #region Default Settings
        
        #endregion
        #region Schema Accessor
    
        /// <summary>
        /// Single entry point into schema setup, shared by every constructor and the Schema getter.
        /// </summary>
        protected static void SetSQLProps()
        {
            GetTableSchema();
        }
    
        /// <summary>
        /// Lazily built: the first read while BaseSchema is still null runs setup, and later reads
        /// return the stored table.
        /// </summary>
        public static TableSchema.Table Schema
        {
            get
            {
                if (BaseSchema == null)
                {
                    SetSQLProps();
                }
                return BaseSchema;
            }
        }
    
        /// <summary>
        /// The IsSchemaInitialized guard turns repeat calls into no-ops, so every constructor can
        /// call this without rebuilding or re-registering the schema.
        /// </summary>
        private static void GetTableSchema() 
        {
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("AddonsContent", TableType.View, DataService.GetInstance("ArmaAddons"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"main";
                //columns
                
                TableSchema.TableColumn colvarAddId = new TableSchema.TableColumn(schema);
                // Non-null Int64 column; no column in this schema is marked as primary key or
                // foreign key.
                colvarAddId.ColumnName = "add_id";
                colvarAddId.DataType = DbType.Int64;
                colvarAddId.MaxLength = 8;
                colvarAddId.AutoIncrement = false;
                colvarAddId.IsNullable = false;
                colvarAddId.IsPrimaryKey = false;
                colvarAddId.IsForeignKey = false;
                colvarAddId.IsReadOnly = false;
                
                schema.Columns.Add(colvarAddId);
                
                TableSchema.TableColumn colvarAddPboName = new TableSchema.TableColumn(schema);
                colvarAddPboName.ColumnName = "add_pbo_name";
                colvarAddPboName.DataType = DbType.String;
                // Text columns get MaxLength int.MaxValue, so no length limit is set on them;
                // add_path, add_md5 and Cnt are declared the same way.
                colvarAddPboName.MaxLength = int.MaxValue;
                colvarAddPboName.AutoIncrement = false;
                colvarAddPboName.IsNullable = true;
                colvarAddPboName.IsPrimaryKey = false;
                colvarAddPboName.IsForeignKey = false;
                colvarAddPboName.IsReadOnly = false;
                
                schema.Columns.Add(colvarAddPboName);
                
                TableSchema.TableColumn colvarAddSize = new TableSchema.TableColumn(schema);
                colvarAddSize.ColumnName = "add_size";
                // add_size is declared Single, which is why the AddSize property reads it back as
                // float; like add_id it is not nullable.
                colvarAddSize.DataType = DbType.Single;
                colvarAddSize.MaxLength = 8;
                colvarAddSize.AutoIncrement = false;
                colvarAddSize.IsNullable = false;
                colvarAddSize.IsPrimaryKey = false;
                colvarAddSize.IsForeignKey = false;
                colvarAddSize.IsReadOnly = false;
                
                schema.Columns.Add(colvarAddSize);
                
                TableSchema.TableColumn colvarAddPath = new TableSchema.TableColumn(schema);
                colvarAddPath.ColumnName = "add_path";
                colvarAddPath.DataType = DbType.String;
                colvarAddPath.MaxLength = int.MaxValue;
                colvarAddPath.AutoIncrement = false;
                colvarAddPath.IsNullable = true;
                colvarAddPath.IsPrimaryKey = false;
                colvarAddPath.IsForeignKey = false;
                colvarAddPath.IsReadOnly = false;
                
                schema.Columns.Add(colvarAddPath);
                
                TableSchema.TableColumn colvarAddMd5 = new TableSchema.TableColumn(schema);
                colvarAddMd5.ColumnName = "add_md5";
                colvarAddMd5.DataType = DbType.String;
                colvarAddMd5.MaxLength = int.MaxValue;
                colvarAddMd5.AutoIncrement = false;
                colvarAddMd5.IsNullable = true;
                colvarAddMd5.IsPrimaryKey = false;
                colvarAddMd5.IsForeignKey = false;
                colvarAddMd5.IsReadOnly = false;
                
                schema.Columns.Add(colvarAddMd5);
                
                TableSchema.TableColumn colvarAddDate = new TableSchema.TableColumn(schema);
                colvarAddDate.ColumnName = "add_date";
                // add_date is the only nullable non-text column, which is why AddDate is typed
                // DateTime? rather than DateTime.
                colvarAddDate.DataType = DbType.DateTime;
                colvarAddDate.MaxLength = 48;
                colvarAddDate.AutoIncrement = false;
                colvarAddDate.IsNullable = true;
                colvarAddDate.IsPrimaryKey = false;
                colvarAddDate.IsForeignKey = false;
                colvarAddDate.IsReadOnly = false;
                
                schema.Columns.Add(colvarAddDate);
                
                TableSchema.TableColumn colvarCnt = new TableSchema.TableColumn(schema);
                // Cnt keeps its name exactly as it stands and is declared as nullable text, not as
                // a number.
                colvarCnt.ColumnName = "Cnt";
                colvarCnt.DataType = DbType.String;
                colvarCnt.MaxLength = int.MaxValue;
                colvarCnt.AutoIncrement = false;
                colvarCnt.IsNullable = true;
                colvarCnt.IsPrimaryKey = false;
                colvarCnt.IsForeignKey = false;
                colvarCnt.IsReadOnly = false;
                
                schema.Columns.Add(colvarCnt);
                
                
                // Stored before registration so any later Schema read finds a non-null BaseSchema
                // and skips setup.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["ArmaAddons"].AddSchema("AddonsContent",schema);
            }
        }
        #endregion
        
        #region Query Accessor
        /// <summary>
        /// Each call returns a new Query over the one shared schema.
        /// </summary>
        public static Query CreateQuery()
        {
            return new Query(Schema);
        }
        #endregion
        
        #region .ctors
        /// <summary>
        /// New empty record: schema set up first, then SetDefaults fills column values, then the
        /// record is flagged as new rather than loaded.
        /// </summary>
        public AddonsContent()
        {
            SetSQLProps();
            SetDefaults();
            MarkNew();
        }
        /// <summary>
        /// With useDatabaseDefaults true, ForceDefaults is applied; with false no defaults are set;
        /// either way the record is marked new.
        /// </summary>
        public AddonsContent(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if (useDatabaseDefaults)
            {
                ForceDefaults();
            }
            MarkNew();
        }
        /// <summary>
        /// Loads an existing row by key value instead of marking the record new.
        /// </summary>
        public AddonsContent(object keyID)
        {
            SetSQLProps();
            LoadByKey(keyID);
        }
        /// <summary>
        /// Loads the row where columnName equals columnValue; pass a name from the Columns struct,
        /// for example Columns.AddMd5 to match on add_md5.
        /// </summary>
        public AddonsContent(string columnName, object columnValue)
        {
            SetSQLProps();
            LoadByParam(columnName, columnValue);
        }
        #endregion
        
        #region Props
        
        [XmlAttribute("AddId")]
        [Bindable(true)]
        public long AddId 
	    {
		    get
		    {
			    // The generic read converts the stored value to long; each property's column
			    // string must match a ColumnName set in GetTableSchema exactly.
			    return GetColumnValue<long>("add_id");
		    }
            set 
		    {
			    SetColumnValue("add_id", value);
            }
        }
        
        [XmlAttribute("AddPboName")]
        [Bindable(true)]
        public string AddPboName 
	    {
		    get
		    {
			    return GetColumnValue<string>("add_pbo_name");
		    }
            set 
		    {
			    SetColumnValue("add_pbo_name", value);
            }
        }
        
        [XmlAttribute("AddSize")]
        [Bindable(true)]
        public float AddSize 
	    {
		    get
		    {
			    // Read as float to match the Single type declared for add_size.
			    return GetColumnValue<float>("add_size");
		    }
            set 
		    {
			    SetColumnValue("add_size", value);
            }
        }
        
        [XmlAttribute("AddPath")]
        [Bindable(true)]
        public string AddPath 
	    {
		    get
		    {
			    return GetColumnValue<string>("add_path");
		    }
            set 
		    {
			    SetColumnValue("add_path", value);
            }
        }
        
        [XmlAttribute("AddMd5")]
        [Bindable(true)]
        public string AddMd5 
	    {
		    get
		    {
			    return GetColumnValue<string>("add_md5");
		    }
            set 
		    {
			    SetColumnValue("add_md5", value);
            }
        }
        
        [XmlAttribute("AddDate")]
        [Bindable(true)]
        public DateTime? AddDate 
	    {
		    get
		    {
			    // May return null, since add_date is declared nullable.
			    return GetColumnValue<DateTime?>("add_date");
		    }
            set 
		    {
			    SetColumnValue("add_date", value);
            }
        }
        
        [XmlAttribute("Cnt")]
        [Bindable(true)]
        public string Cnt 
	    {
		    get
		    {
			    return GetColumnValue<string>("Cnt");
		    }
            set 
		    {
			    SetColumnValue("Cnt", value);
            }
        }
        
        #endregion
        
        #region Column Value Accessors
        /// <summary>
        /// Re-declared with new and forwarded to the base, so callers reach column values through
        /// this type; the untyped overload below asks the base for object.
        /// </summary>
        public new CT GetColumnValue<CT>(string columnName)
        {
            return base.GetColumnValue<CT>(columnName);
        }
        
        public new object GetColumnValue(string columnName)
        {
            return base.GetColumnValue<object>(columnName);
        }
        #endregion
    
        #region Columns Struct
        /// <summary>
        /// Each field holds a column name exactly as set in GetTableSchema, for use in queries and
        /// LoadByParam.
        /// </summary>
        public struct Columns
        {
            
            
            
            public static string AddId = @"add_id";
            
            public static string AddPboName = @"add_pbo_name";
            
            public static string AddSize = @"add_size";
            
            public static string AddPath = @"add_path";
            
            public static string AddMd5 = @"add_md5";
            
            public static string AddDate = @"add_date";
            
            public static string Cnt = @"Cnt";
            
        }
        #endregion
    }
}
