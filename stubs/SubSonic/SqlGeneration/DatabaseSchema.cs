// Stand-in for the SubSonic ORM (not served by NuGet): only the members this program calls, written from its
// callers, doing the real work through System.Data.SQLite.
namespace SubSonic.SqlGeneration.Schema
{
    /// <summary>
    /// The ArmaAddons database in its plainest working form: the tables that the generated classes
    /// (src/ArmaAddons) and the program's SQL name. The provider runs this once per database file, when it
    /// first opens it.
    /// </summary>
    internal static class DatabaseSchema
    {
        // INTEGER PRIMARY KEY makes each id the rowid, so a new row always gets a higher id than every row
        // present; the duplicate removal keeps max(rowid), and FetchByPath orders by add_id, for "newest".
        internal const string CreateTables = @"
CREATE TABLE IF NOT EXISTS AddonsMD5 (
    add_id        INTEGER PRIMARY KEY,
    add_path      TEXT,
    add_md5       TEXT,
    add_pbo_name  TEXT,
    add_date      DATETIME,
    add_size      REAL NOT NULL DEFAULT 0,
    add_extracted BOOLEAN NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS AddonsFiles (
    fil_id     INTEGER PRIMARY KEY,
    fil_path   TEXT,
    fil_name   TEXT,
    fil_add_id INTEGER
);
CREATE TABLE IF NOT EXISTS Content (
    con_id      INTEGER PRIMARY KEY,
    con_content TEXT,
    con_fil_id  INTEGER
);
";
    }
}
