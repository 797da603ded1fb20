// Stand-in for the SubSonic ORM (not served by NuGet): only the members this program calls, written from its
// callers, doing the real work through System.Data.SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using SubSonic.Utilities;

namespace SubSonic
{
    /// <summary>
    /// A SELECT over one table: its conditions are ANDed and their values passed as parameters.
    /// </summary>
    public class Query
    {
        private readonly TableSchema.Table table;
        private readonly List<SubSonic.Where> conditions = new List<SubSonic.Where>();
        private string orderByDesc;

        public Query(TableSchema.Table tbl)
        {
            if (tbl == null)
                throw new ArgumentNullException("tbl");
            table = tbl;
        }

        internal void AddWhere(SubSonic.Where condition)
        {
            conditions.Add(condition);
        }

        internal void OrderByDesc(string columnName)
        {
            orderByDesc = columnName;
        }

        internal QueryCommand BuildSelectCommand()
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM ");
            sql.Append(SqlName.Quote(table.Name));
            QueryCommand cmd = new QueryCommand(null, table.Provider.Name);
            for (int i = 0; i < conditions.Count; i++)
            {
                string parameterName = "@w" + i;
                sql.Append(i == 0 ? " WHERE " : " AND ");
                sql.Append(SqlName.Quote(conditions[i].ColumnName)).Append(' ');
                sql.Append(conditions[i].SqlOperator).Append(' ').Append(parameterName);
                cmd.AddParameter(parameterName, conditions[i].ParameterValue, TypeOf(conditions[i].ColumnName));
            }
            if (!string.IsNullOrEmpty(orderByDesc))
                sql.Append(" ORDER BY ").Append(SqlName.Quote(orderByDesc)).Append(" DESC");
            cmd.CommandSql = sql.ToString();
            return cmd;
        }

        private DbType TypeOf(string columnName)
        {
            TableSchema.TableColumn col = table.GetColumn(columnName);
            if (col == null)
                throw new ArgumentException("Table " + table.Name + " has no column " + columnName + ".", "columnName");
            return col.DataType;
        }

        /// <summary>
        /// Runs the query; closing the reader closes its connection.
        /// </summary>
        public IDataReader ExecuteReader()
        {
            return DataService.ExecuteReader(BuildSelectCommand());
        }
    }

    /// <summary>
    /// Free SQL for a provider, with its parameters.
    /// </summary>
    public class QueryCommand
    {
        internal readonly List<QueryParameter> Parameters = new List<QueryParameter>();

        public QueryCommand(string sql, string providerName)
        {
            CommandSql = sql;
            ProviderName = providerName;
        }

        internal string CommandSql { get; set; }
        internal string ProviderName { get; private set; }

        public void AddParameter(string parameterName, object parameterValue, DbType dataType)
        {
            Parameters.Add(new QueryParameter(parameterName, parameterValue, dataType));
        }
    }

    internal class QueryParameter
    {
        internal QueryParameter(string name, object value, DbType dataType)
        {
            Name = name;
            Value = value;
            DataType = dataType;
        }

        internal string Name { get; private set; }
        internal object Value { get; private set; }
        internal DbType DataType { get; private set; }
    }
}
