// Stand-in for the SubSonic ORM (not served by NuGet): only the members this program calls, written from its
// callers, doing the real work through System.Data.SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using SubSonic.Utilities;

namespace SubSonic
{
    public interface IReadOnlyRecord
    {
    }

    public interface IActiveRecord
    {
    }

    /// <summary>
    /// A row of the table that T declares in its static schema; the row's values are held by column name.
    /// </summary>
    [Serializable]
    public abstract class ReadOnlyRecord<T> : IReadOnlyRecord where T : new()
    {
        // One schema per record type (a static field of a generic class exists once per T).
        private static TableSchema.Table baseSchema;

        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private bool isNew = true;

        protected static TableSchema.Table BaseSchema
        {
            get { return baseSchema; }
            set { baseSchema = value; }
        }

        protected static bool IsSchemaInitialized
        {
            get { return baseSchema != null; }
        }

        /// <summary>
        /// The schema of T; creating a T makes the generated class declare it.
        /// </summary>
        internal static TableSchema.Table GetSchema()
        {
            if (baseSchema == null)
                new T();
            return baseSchema;
        }

        public bool IsNew
        {
            internal get { return isNew; }
            set { isNew = value; }
        }

        public void MarkNew()
        {
            isNew = true;
        }

        public void MarkOld()
        {
            isNew = false;
        }

        /// <summary>
        /// Gives every column that has no value yet its default: the column's DefaultSetting when it has one,
        /// else null for a nullable column, else the empty value of its type (0, false, "").
        /// </summary>
        protected void SetDefaults()
        {
            foreach (TableSchema.TableColumn col in baseSchema.Columns.Items)
            {
                if (col.AutoIncrement || values.ContainsKey(col.ColumnName))
                    continue;
                values[col.ColumnName] = DefaultValue(col);
            }
        }

        /// <summary>
        /// The stand-in's database defaults are the ones SetDefaults gives.
        /// </summary>
        protected void ForceDefaults()
        {
            SetDefaults();
        }

        private static object DefaultValue(TableSchema.TableColumn col)
        {
            Type type = ClrType(col.DataType);
            if (!string.IsNullOrEmpty(col.DefaultSetting))
            {
                try
                {
                    return Convert.ChangeType(col.DefaultSetting, type, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    // A database expression (such as a function call) is no value; fall through.
                }
            }
            if (col.IsNullable)
                return null;
            if (type == typeof(string))
                return "";
            return Activator.CreateInstance(type);
        }

        private static Type ClrType(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.Int16: return typeof(short);
                case DbType.Int32: return typeof(int);
                case DbType.Int64: return typeof(long);
                case DbType.Single: return typeof(float);
                case DbType.Double: return typeof(double);
                case DbType.Decimal: return typeof(decimal);
                case DbType.Boolean: return typeof(bool);
                case DbType.DateTime: return typeof(DateTime);
                case DbType.Guid: return typeof(Guid);
                default: return typeof(string);
            }
        }

        protected CT GetColumnValue<CT>(string columnName)
        {
            object value;
            if (!values.TryGetValue(columnName, out value) || value == null || value is DBNull)
                return default(CT);
            Type type = Nullable.GetUnderlyingType(typeof(CT)) ?? typeof(CT);
            if (type.IsInstanceOfType(value))
                return (CT)value;
            return (CT)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public void SetColumnValue(string columnName, object oValue)
        {
            values[columnName] = oValue;
        }

        internal object GetValue(string columnName)
        {
            object value;
            values.TryGetValue(columnName, out value);
            return value;
        }

        public void LoadByKey(object keyID)
        {
            TableSchema.TableColumn key = baseSchema.PrimaryKey;
            if (key == null)
                throw new InvalidOperationException("Table " + baseSchema.Name + " has no primary key.");
            LoadByParam(key.ColumnName, keyID);
        }

        /// <summary>
        /// Loads the first row whose column equals the value; when there is none, the record stays as it was.
        /// </summary>
        public void LoadByParam(string columnName, object paramValue)
        {
            Query qry = new Query(baseSchema);
            qry.AddWhere(new SubSonic.Where(columnName, Comparison.Equals, paramValue));
            using (IDataReader reader = qry.ExecuteReader())
            {
                if (reader.Read())
                    Load(reader);
            }
        }

        internal void Load(IDataRecord record)
        {
            for (int i = 0; i < record.FieldCount; i++)
                values[record.GetName(i)] = record.IsDBNull(i) ? null : record.GetValue(i);
            MarkOld();
        }
    }

    /// <summary>
    /// A record that saves itself: INSERT while new (the auto-increment key then gets the new id), else
    /// UPDATE by primary key.
    /// </summary>
    [Serializable]
    public abstract class ActiveRecord<T> : ReadOnlyRecord<T>, IActiveRecord where T : new()
    {
        public void Save(string userName)
        {
            if (IsNew)
                Insert();
            else
                Update();
        }

        private void Insert()
        {
            TableSchema.Table schema = BaseSchema;
            QueryCommand cmd = new QueryCommand(null, schema.Provider.Name);
            StringBuilder columns = new StringBuilder();
            StringBuilder parameters = new StringBuilder();
            TableSchema.TableColumn autoKey = null;
            int i = 0;
            foreach (TableSchema.TableColumn col in schema.Columns.Items)
            {
                if (col.AutoIncrement)
                {
                    autoKey = col;
                    continue;
                }
                string parameterName = "@p" + i++;
                if (columns.Length > 0)
                {
                    columns.Append(", ");
                    parameters.Append(", ");
                }
                columns.Append(SqlName.Quote(col.ColumnName));
                parameters.Append(parameterName);
                cmd.AddParameter(parameterName, GetValue(col.ColumnName), col.DataType);
            }
            string sql = "INSERT INTO " + SqlName.Quote(schema.Name);
            sql += columns.Length > 0 ? " (" + columns + ") VALUES (" + parameters + ");" : " DEFAULT VALUES;";
            cmd.CommandSql = sql + " SELECT last_insert_rowid();";

            object newId = DataService.ExecuteScalar(cmd);
            if (autoKey != null)
                SetColumnValue(autoKey.ColumnName, Convert.ToInt64(newId, CultureInfo.InvariantCulture));
            MarkOld();
        }

        private void Update()
        {
            TableSchema.Table schema = BaseSchema;
            TableSchema.TableColumn key = schema.PrimaryKey;
            if (key == null)
                throw new InvalidOperationException("Table " + schema.Name + " has no primary key.");
            QueryCommand cmd = new QueryCommand(null, schema.Provider.Name);
            StringBuilder sets = new StringBuilder();
            int i = 0;
            foreach (TableSchema.TableColumn col in schema.Columns.Items)
            {
                if (col == key)
                    continue;
                string parameterName = "@p" + i++;
                if (sets.Length > 0)
                    sets.Append(", ");
                sets.Append(SqlName.Quote(col.ColumnName)).Append(" = ").Append(parameterName);
                cmd.AddParameter(parameterName, GetValue(col.ColumnName), col.DataType);
            }
            cmd.AddParameter("@key", GetValue(key.ColumnName), key.DataType);
            cmd.CommandSql = "UPDATE " + SqlName.Quote(schema.Name) + " SET " + sets +
                " WHERE " + SqlName.Quote(key.ColumnName) + " = @key;";
            DataService.ExecuteQuery(cmd);
        }

        /// <summary>
        /// Deletes the row with this primary key; returns the number of rows deleted (1, or 0 when none had it).
        /// </summary>
        public static int Delete(object keyID)
        {
            TableSchema.Table schema = GetSchema();
            TableSchema.TableColumn key = schema.PrimaryKey;
            if (key == null)
                throw new InvalidOperationException("Table " + schema.Name + " has no primary key.");
            QueryCommand cmd = new QueryCommand("DELETE FROM " + SqlName.Quote(schema.Name) +
                " WHERE " + SqlName.Quote(key.ColumnName) + " = @key;", schema.Provider.Name);
            cmd.AddParameter("@key", keyID, key.DataType);
            return DataService.ExecuteQuery(cmd);
        }
    }
}
