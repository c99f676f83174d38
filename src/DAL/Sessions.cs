/*
 * Reads and updates the sessions table. Add creates a session with state 'Created', and
 * StartSession stamps session_start only the first time it runs. FinaliseSession stamps
 * session_end, which moves the session into the GetSessionsFinalized list. Both listing methods
 * return display/value pairs for pickers, newest created first.
 */
using log4net;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace PriroZa.DAL
{
    static class Sessions
    {
        private static readonly log4net.ILog _log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static DataTable GetSessions()
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}()");
            // The display text drops the first 23 characters of description, assuming every
            // description carries a fixed 23-character prefix. A description shorter than 23
            // characters gives a negative length and SUBSTRING raises an error.
            string query = "SELECT CAST(created_date AS varchar(10)) + ' - ' + SUBSTRING(description, 24, LEN(description) - 23) as display ,[session_id] as value FROM sessions ORDER BY created_date DESC";
            return Data.GetDataTable(query);
        }

        public static DataTable GetSessionsFinalized()
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}()");
            // This is the same display text as GetSessions, limited to sessions whose end has been
            // stamped.
            string query = "SELECT CAST(created_date AS varchar(10)) + ' - ' + SUBSTRING(description, 24, LEN(description) - 23) as display ,[session_id] as value FROM sessions WHERE session_end IS NOT NULL ORDER BY created_date DESC";
            return Data.GetDataTable(query);
        }

        public static void StartSession(int session_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(session_id:{session_id})");

            // The session_start IS NULL guard makes repeat calls keep the first start time.
            string sql = "UPDATE sessions SET session_start = GETDATE() WHERE session_id = " + session_id + 
                         " AND session_start is null";

            Data.ExecuteSQL(sql);
        }

        public static void FinaliseSession(int session_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(session_id:{session_id})");

            // There is no guard here, so a second call moves session_end to the later time.
            // session_state is not changed.
            string sql = "UPDATE sessions SET session_end = GETDATE() WHERE session_id = " + session_id;
            
            Data.ExecuteSQL(sql);
        }

        internal static int GetNewestID()
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}()");

            // Highest session_id.
            string sql = "SELECT TOP 1 session_id FROM sessions ORDER BY session_id DESC ";
            return Data.ExecuteScalarInt(sql);
        }

        internal static DataTable GetNewest()
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}()");

            // The whole row of the highest session_id is returned. The table has no rows when
            // sessions is empty.
            string sql = "SELECT TOP 1 * FROM sessions ORDER BY session_id DESC ";
            return Data.GetDataTable(sql);
        }

        internal static int Add(string description)
        {
            string sql = "INSERT INTO " +
                         "[dbo].[sessions] ([session_state], [created_date], [description]) VALUES ('Created', GETDATE(), @description); SELECT SCOPE_IDENTITY()";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand(sql, conn))
            {
                // The description is capped at 100 characters as a VarChar and must be non-null.
                // This method writes no log line.
                comm.Parameters.Add("@description", SqlDbType.VarChar, 100).Value = description;

                conn.Open();
                comm.Prepare();
                // SCOPE_IDENTITY gives the id this insert made, whatever other clients insert.
                return System.Convert.ToInt32(comm.ExecuteScalar());
            }
        }
    }
}
