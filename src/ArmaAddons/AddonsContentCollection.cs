/*
 * Typed list of AddonsContent rows built on SubSonic's ReadOnlyList; it adds nothing of its own
 * beyond a parameterless constructor.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using SubSonic;
using SubSonic.Utilities;
using System.Xml.Serialization;
namespace ArmaAddons
{ 
    /// <summary>
    /// Strongly-typed collection for the AddonsContent class.
    /// </summary>
    [Serializable]
    public class AddonsContentCollection : ReadOnlyList<AddonsContent, AddonsContentCollection>
    {        
        public AddonsContentCollection() {}
    }
}
