// Stand-in for the SubSonic ORM (not served by NuGet): only the members this program calls, written from its
// callers, doing the real work through System.Data.SQLite.
using System;

namespace SubSonic
{
    public enum Comparison
    {
        Equals,
        Like
    }

    /// <summary>
    /// One condition of a list's or query's WHERE clause; its value always goes in as a parameter.
    /// </summary>
    [Serializable]
    public class Where
    {
        internal Where(string columnName, Comparison comparison, object parameterValue)
        {
            ColumnName = columnName;
            Comparison = comparison;
            ParameterValue = parameterValue;
        }

        public string ColumnName { get; private set; }
        public Comparison Comparison { get; private set; }
        public object ParameterValue { get; private set; }

        internal string SqlOperator
        {
            get { return Comparison == Comparison.Like ? "LIKE" : "="; }
        }
    }
}
