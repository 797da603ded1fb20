/*
 * Typed SubSonic ActiveList of Content records whose Filter method removes, in memory, each item
 * whose property fails an Equals condition among the collection's where clauses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Reflection;
using SubSonic;
using SubSonic.Utilities;
using System.Xml.Serialization;

namespace ArmaAddons
{
    /// <summary>
    /// Controller class for Addons
    /// </summary>
    [Serializable]
	public class ContentCollection : ActiveList<Content, ContentCollection> 
    {	   
		public ContentCollection() {}

        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>ContentCollection</returns>
        public ContentCollection Filter()
        {
            // Walks backwards so removing item i does not shift the indices still to visit; with 3
            // items, removing index 2 leaves indices 0 and 1 unchanged.
            for (int i = this.Count - 1; i > -1; i--)
            {
                Content o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // Where column names are matched against Content property names by reflection,
                    // not against database column names.
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals is handled; any other comparison leaves the item in place.
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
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
                        // Once an item is removed, its remaining conditions are skipped.
                        break;
                    }
                }
            }
            // Returns this same collection, now reduced, not a copy.
            return this;

        }
    }

}
