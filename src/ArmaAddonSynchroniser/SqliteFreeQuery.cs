using System;
using SubSonic;
using System.Data.SQLite;

namespace ArmaAddonSynchroniser
{
    /// <summary>
    /// Helper functions for ArmaAddonSync, Inserts, Updates and Deletes.
    /// </summary>
    static class SqliteFreeQuery
    {
        /// <summary>
        /// Run specified custom query.
        /// </summary>
        /// <param name="Qry">Qry.</param>
        /// <param name="Provider">Provider.</param>
        public static void Run(string Qry, string Provider)
        {
            // Any failure in building or running the query is logged to the configured log file
            // and swallowed, so callers never see an exception or learn whether the statement ran.
            try
            {//try a mcr query.
                QueryCommand cmd = new QueryCommand(Qry, Provider);
                DataService.ExecuteQuery(cmd);
            }
            catch (Exception e)
            {
                DorvevanErrorClass.Print(e, Properties.Settings.Default.LogFile);
            }
        }
        
        /// <summary>
        /// A sqlite cmd query.
        /// </summary>
        /// <param name="cmd">Cmd.</param>
        /// <param name="ConnectionString">Connection string of the database.</param>
        public static void RunSQLite(SQLiteCommand cmd, string ConnectionString)
        {
            //open database
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);
            // The command takes this connection for the call, so it must not already be bound to
            // another open connection.
            try
            {
                conn.Open();
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                //close database
                conn.Close();
            }
            catch (Exception e)
            {
                // Close runs on the failure path too, so a failed open or execute leaves no
                // connection open; the error is then logged and not rethrown.
                conn.Close();
                DorvevanErrorClass.Print(e, Properties.Settings.Default.LogFile);
            }
        }
    }
}
