using System;

namespace ArmaAddonSynchroniser
{
    static class DorvevanCleanXML
    {
        public static string Return(string Value)
        {
            // Ampersand is replaced first; done later it would turn the entities made below into
            // "&amp;lt;" and the like.
            Value = Value.Replace("&", "&amp;");
            Value = Value.Replace("<", "&lt;");
            Value = Value.Replace(">", "&gt;");
            Value = Value.Replace("\"", "&quot;");
            Value = Value.Replace("'", "&apos;");
            return Value;
        }
    }
}
