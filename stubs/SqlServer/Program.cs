// Stand-in for Microsoft SQL Server (see Server.cs): the command that loads db/schema.sql into an
// empty MariaDB database and then listens for the program's connections.
using System;
using System.IO;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 1433;
            string mysql = null, schema = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--mysql") mysql = args[i + 1];
                else if (args[i] == "--schema") schema = args[i + 1];
            }
            if (schema != null) Load(mysql, File.ReadAllText(schema));
            new Server(port, mysql).Run();
        }

        /// <summary>
        /// Runs the schema's GO-separated batches, through the same rewriting as the program's SQL,
        /// when the database has no tables yet.
        /// </summary>
        public static void Load(string mysql, string schema)
        {
            using (var db = new MySqlConnection(mysql))
            {
                db.Open();
                using (var count = new MySqlCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE()", db))
                    if (Convert.ToInt64(count.ExecuteScalar()) > 0) return;
                foreach (string batch in Regex.Split(schema, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    string sql = TSql.Translate(batch);
                    if (sql.Trim().Length == 0) continue;
                    try
                    {
                        using (var cmd = new MySqlCommand(sql, db)) cmd.ExecuteNonQuery();
                    }
                    catch (MySqlException ex)
                    {
                        throw new Exception("schema batch failed: " + ex.Message + "\n" + sql, ex);
                    }
                }
                Console.WriteLine("db/schema.sql loaded");
            }
        }
    }
}
