/*
 * A serializable read-only list of AllAddon items on SubSonic's ReadOnlyList base, adding only a
 * parameterless constructor.
 */
using System;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlClient;
using SubSonic;
using SubSonic.Utilities;
namespace ArmaAddons
{
    [Serializable]
	public class AllAddonCollection : ReadOnlyList<AllAddon, AllAddonCollection>
    {        

        public AllAddonCollection() {}
    }
}
