// Stand-in for the SubSonic ORM (not served by NuGet): only the members this program calls, written from its
// callers, doing the real work through System.Data.SQLite.
namespace SubSonic.Utilities
{
    /// <summary>
    /// Quotes table and column names for SQLite.
    /// </summary>
    internal static class SqlName
    {
        internal static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
