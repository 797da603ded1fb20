// Stand-in for the SubSonic ORM (not served by NuGet): only the members this program calls, written from its
// callers, doing the real work through System.Data.SQLite.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using SubSonic.SqlGeneration.Schema;

namespace SubSonic
{
    /// <summary>
    /// Runs commands against the provider that a command names.
    /// </summary>
    public static class DataService
    {
        private static readonly DataProviderCollection providers = new DataProviderCollection();

        public static DataProviderCollection Providers
        {
            get { return providers; }
        }

        public static DataProvider GetInstance(string providerName)
        {
            return providers[providerName];
        }

        public static int ExecuteQuery(QueryCommand cmd)
        {
            using (SQLiteConnection conn = GetInstance(cmd.ProviderName).OpenConnection())
            using (SQLiteCommand command = CreateCommand(cmd, conn))
            {
                return command.ExecuteNonQuery();
            }
        }

        public static DataSet GetDataSet(QueryCommand cmd)
        {
            using (SQLiteConnection conn = GetInstance(cmd.ProviderName).OpenConnection())
            using (SQLiteCommand command = CreateCommand(cmd, conn))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        internal static object ExecuteScalar(QueryCommand cmd)
        {
            using (SQLiteConnection conn = GetInstance(cmd.ProviderName).OpenConnection())
            using (SQLiteCommand command = CreateCommand(cmd, conn))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The reader owns its connection: closing the reader closes it.
        /// </summary>
        internal static IDataReader ExecuteReader(QueryCommand cmd)
        {
            SQLiteConnection conn = GetInstance(cmd.ProviderName).OpenConnection();
            try
            {
                SQLiteCommand command = CreateCommand(cmd, conn);
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        private static SQLiteCommand CreateCommand(QueryCommand cmd, SQLiteConnection conn)
        {
            SQLiteCommand command = new SQLiteCommand(cmd.CommandSql, conn);
            foreach (QueryParameter p in cmd.Parameters)
            {
                SQLiteParameter parameter = new SQLiteParameter(p.Name, p.DataType);
                parameter.Value = p.Value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }

    public class DataProviderCollection
    {
        private readonly Dictionary<string, DataProvider> providers = new Dictionary<string, DataProvider>(StringComparer.OrdinalIgnoreCase);

        internal DataProviderCollection()
        {
        }

        public DataProvider this[string providerName]
        {
            get
            {
                lock (providers)
                {
                    DataProvider provider;
                    if (!providers.TryGetValue(providerName, out provider))
                    {
                        provider = new DataProvider(providerName);
                        providers.Add(providerName, provider);
                    }
                    return provider;
                }
            }
        }
    }

    /// <summary>
    /// An SQLite database whose connection string is the application config's connection string of the
    /// provider's name.
    /// </summary>
    public class DataProvider
    {
        private const string DataDirectoryMacro = "|DataDirectory|";

        // Database files (full paths) whose tables this process has already made sure of.
        private static readonly HashSet<string> createdDatabases = new HashSet<string>(StringComparer.Ordinal);

        private readonly Dictionary<string, TableSchema.Table> schemas = new Dictionary<string, TableSchema.Table>(StringComparer.OrdinalIgnoreCase);

        internal DataProvider(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }

        public void AddSchema(string tableName, TableSchema.Table schema)
        {
            lock (schemas)
            {
                schemas[tableName] = schema;
            }
        }

        /// <summary>
        /// Opens a new connection; the first open of a database file creates its tables where missing.
        /// </summary>
        internal SQLiteConnection OpenConnection()
        {
            string dataSource;
            string connectionString = ResolveConnectionString(out dataSource);
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            try
            {
                // A database file deleted since (as tests do) is created again.
                bool create = !File.Exists(dataSource);
                conn.Open();
                lock (createdDatabases)
                {
                    if (create || !createdDatabases.Contains(dataSource))
                    {
                        using (SQLiteCommand command = new SQLiteCommand(DatabaseSchema.CreateTables, conn))
                        {
                            command.ExecuteNonQuery();
                        }
                        createdDatabases.Add(dataSource);
                    }
                }
                return conn;
            }
            catch
            {
                conn.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Reads the connection string named after the provider from the application's config file (again on
        /// every open, so a changed DataDirectory counts), replaces |DataDirectory| and turns '\' into the
        /// platform's separator in the file path, and creates the file's folder when needed.
        /// </summary>
        private string ResolveConnectionString(out string dataSource)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[Name];
            if (settings == null || string.IsNullOrEmpty(settings.ConnectionString))
                throw new ConfigurationErrorsException("The application's config file has no connection string named \"" + Name + "\".");

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = settings.ConnectionString;
            string key = builder.ContainsKey("Data Source") ? "Data Source" : "DataSource";
            object value;
            if (!builder.TryGetValue(key, out value) || string.IsNullOrEmpty(value as string))
                throw new ConfigurationErrorsException("The connection string \"" + Name + "\" names no Data Source.");

            dataSource = (string)value;
            if (dataSource.StartsWith(DataDirectoryMacro, StringComparison.OrdinalIgnoreCase))
                dataSource = GetDataDirectory() + dataSource.Substring(DataDirectoryMacro.Length);
            dataSource = dataSource.Replace('\\', Path.DirectorySeparatorChar);

            if (dataSource != ":memory:")
            {
                dataSource = Path.GetFullPath(dataSource);
                Directory.CreateDirectory(Path.GetDirectoryName(dataSource));
            }
            builder[key] = dataSource;
            return builder.ConnectionString;
        }

        private static string GetDataDirectory()
        {
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ArmaAddonSync");
            return dir;
        }
    }
}
