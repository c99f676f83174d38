/*
 * Reads every row of dbo.settings and writes one typed value per code. Each public setter logs the
 * call, then passes its target column and SQL type to the private Update. Update opens its own
 * connection from the application's connection string and runs a parameterised UPDATE. A code with
 * no row changes nothing, because no row is ever inserted.
 */
using log4net;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace PriroZa.DAL
{
    /// <summary>
    /// The rows of dbo.settings: one a code, its value in value_int, value_string or value_bool.
    /// </summary>
    static class Settings
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal static DataTable GetAll()
        {
            _log.Debug(".GetAll()");
            // All three value columns come back for every code, and the caller picks the one that
            // fits each code.
            return Data.GetDataTable("SELECT code, value_int, value_string, value_bool FROM dbo.settings");
        }

        internal static void UpdateIntValue(string code, int value)
        {
            _log.Debug(".UpdateIntValue(code:" + code + ",value:" + value + ")");
            Update("value_int", code, SqlDbType.Int, value);
        }

        internal static void UpdateStringValue(string code, string value)
        {
            _log.Debug(".UpdateStringValue(code:" + code + ",value:" + value + ")");
            // A null value is written as an empty string.
            Update("value_string", code, SqlDbType.NVarChar, value ?? string.Empty);
        }

        internal static void UpdateBoolValue(string code, bool value)
        {
            _log.Debug(".UpdateBoolValue(code:" + code + ",value:" + value + ")");
            Update("value_bool", code, SqlDbType.Bit, value);
        }

        /// <summary>
        /// Stores the value in the row of its code. column is one of the three value columns.
        /// </summary>
        private static void Update(string column, string code, SqlDbType type, object value)
        {
            // The column name is concatenated, because a SQL parameter cannot name a column. Only
            // the three setters call Update, so only value_int, value_string or value_bool reach
            // this line.
            string sql = "UPDATE dbo.settings SET " + column + " = @value WHERE code = @code";
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.Add("@code", SqlDbType.VarChar, 50).Value = code;
                cmd.Parameters.Add("@value", type).Value = value;
                conn.Open();
                // The count of affected rows is ignored, so an unknown code fails silently.
                cmd.ExecuteNonQuery();
            }
        }
    }
}
