// Stand-in for the SubSonic ORM (not served by NuGet): only the members this program calls, written from its
// callers, doing the real work through System.Data.SQLite.
using System;
using System.Collections.Generic;
using System.Data;

namespace SubSonic
{
    /// <summary>
    /// A list of records of one table: Where and OrderByDesc describe the SELECT, Load runs it.
    /// </summary>
    [Serializable]
    public class ReadOnlyList<ItemType, ListType> : List<ItemType>
        where ItemType : ReadOnlyRecord<ItemType>, new()
        where ListType : ReadOnlyList<ItemType, ListType>, new()
    {
        protected List<SubSonic.Where> wheres = new List<SubSonic.Where>();
        private string orderByDesc;

        public ListType Where(string columnName, object value)
        {
            return Where(columnName, Comparison.Equals, value);
        }

        public ListType Where(string columnName, Comparison comp, object value)
        {
            wheres.Add(new SubSonic.Where(columnName, comp, value));
            return (ListType)this;
        }

        public ListType OrderByDesc(string columnName)
        {
            orderByDesc = columnName;
            return (ListType)this;
        }

        /// <summary>
        /// Replaces the list's items with the rows that match all conditions.
        /// </summary>
        public ListType Load()
        {
            Query qry = new Query(ReadOnlyRecord<ItemType>.GetSchema());
            foreach (SubSonic.Where w in wheres)
                qry.AddWhere(w);
            if (orderByDesc != null)
                qry.OrderByDesc(orderByDesc);
            Clear();
            LoadAndCloseReader(qry.ExecuteReader());
            return (ListType)this;
        }

        /// <summary>
        /// Adds a record for every row of the reader, then closes it.
        /// </summary>
        public void LoadAndCloseReader(IDataReader dataReader)
        {
            try
            {
                while (dataReader.Read())
                {
                    ItemType item = new ItemType();
                    item.Load(dataReader);
                    Add(item);
                }
            }
            finally
            {
                dataReader.Close();
            }
        }
    }

    [Serializable]
    public class ActiveList<ItemType, ListType> : ReadOnlyList<ItemType, ListType>
        where ItemType : ReadOnlyRecord<ItemType>, new()
        where ListType : ReadOnlyList<ItemType, ListType>, new()
    {
    }
}
