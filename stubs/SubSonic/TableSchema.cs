// Stand-in for the SubSonic ORM (not served by NuGet): only the members this program calls, written from its
// callers, doing the real work through System.Data.SQLite.
using System;
using System.Collections.Generic;
using System.Data;

namespace SubSonic
{
    public enum TableType
    {
        Table,
        View
    }

    /// <summary>
    /// Holds the table description that a generated record class declares for itself.
    /// </summary>
    [Serializable]
    public class TableSchema
    {
        [Serializable]
        public class Table
        {
            public Table(string tableName, TableType tableType, DataProvider dataProvider)
            {
                Name = tableName;
                TableType = tableType;
                Provider = dataProvider;
                Columns = new TableColumnCollection();
            }

            internal string Name { get; private set; }
            internal TableType TableType { get; private set; }
            internal DataProvider Provider { get; private set; }

            public TableColumnCollection Columns { get; set; }
            public string SchemaName { internal get; set; }

            /// <summary>
            /// The primary key column, or null when the table declares none.
            /// </summary>
            internal TableColumn PrimaryKey
            {
                get
                {
                    foreach (TableColumn col in Columns.Items)
                        if (col.IsPrimaryKey)
                            return col;
                    return null;
                }
            }

            internal TableColumn GetColumn(string columnName)
            {
                foreach (TableColumn col in Columns.Items)
                    if (string.Equals(col.ColumnName, columnName, StringComparison.OrdinalIgnoreCase))
                        return col;
                return null;
            }
        }

        [Serializable]
        public class TableColumn
        {
            public TableColumn(Table tableSchema)
            {
                Table = tableSchema;
            }

            internal Table Table { get; private set; }

            public string ColumnName { internal get; set; }
            public DbType DataType { internal get; set; }
            public int MaxLength { internal get; set; }
            public bool AutoIncrement { internal get; set; }
            public bool IsNullable { internal get; set; }
            public bool IsPrimaryKey { internal get; set; }
            public bool IsForeignKey { internal get; set; }
            public bool IsReadOnly { internal get; set; }
            public string DefaultSetting { internal get; set; }
            public string ForeignKeyTableName { internal get; set; }
        }

        [Serializable]
        public class TableColumnCollection
        {
            internal readonly List<TableColumn> Items = new List<TableColumn>();

            public TableColumnCollection()
            {
            }

            public void Add(TableColumn column)
            {
                Items.Add(column);
            }

            public TableColumn this[int index]
            {
                get { return Items[index]; }
            }
        }
    }
}
