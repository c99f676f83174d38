/*
 * Reads and writes two kinds of SQL Server rows: warehouse settings keyed by session_id, and
 * server rows keyed by server_id. Some reads and simple updates go through the Data helper, with
 * SQL built by string.Format from integer arguments. The other writes open their own connection
 * from the application settings and send typed parameters. The class keeps no state besides the
 * logger. AddWarehouse stores a row with target, bonus and pack bonus at zero; UpdateWarehousePay
 * sets those later, and TargetPerPerson reads them back from the first matching row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace PriroZa.DAL
{
    using log4net;

    /// <summary>
    /// Provides access to warehouse data 
    /// </summary>
    internal static class Warehouse
    {
        /// <summary>
        /// The log.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// DataSet representing this session 
        /// </summary>
        /// <returns>Dataset representing warehouse data</returns>
        public static DataTable GetWarehouse(int session_id)
        {
            _log.Debug(".GetWarehouse(session_id:" + session_id + ")");

            // Returns the first table of the dataset, which holds every warehouse row for the
            // session and is empty when the session has none.
            return Data.GetDataset(string.Format("SELECT * FROM warehouse WHERE session_id = {0}", session_id)).Tables[0];
        }

        public static bool Exists(int session_id)
        {
            _log.Debug(".Exists(session_id:" + session_id + ")");

            // This runs the full select rather than a count, so the answer is true when one or
            // more rows exist for the session.
            return GetWarehouse(session_id).Rows.Count > 0;
        }

        public static void AddWarehouse(int session_id, string warehouse_name, decimal average_plukker_basket)
        {
            _log.Debug(".AddWarehouse(session_id:" + session_id + ",warehouse_name:" + warehouse_name + ",average_plukker_basket:" + average_plukker_basket + ")");

            // The pay columns start at zero here and are filled in only by UpdateWarehousePay.
            string sql = @"INSERT INTO [dbo].[warehouse] ([session_id], [warehouse_name], [average_plukker_basket], [target_per_person], [bonus], [bonus_per_pack_instruction])
                              VALUES (@session_id, @warehouse_name, @average_plukker_basket, 0, 0, 0)";

            using (SqlConnection con = new SqlConnection(PriroZa.Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = session_id;
                    cmd.Parameters.Add("@warehouse_name", SqlDbType.VarChar, 50).Value = warehouse_name;
                    // Declared as decimal(8,3), which allows up to five digits before the point
                    // and three after, for example 12345.678.
                    cmd.Parameters.Add("@average_plukker_basket", SqlDbType.Decimal);
                    cmd.Parameters["@average_plukker_basket"].Precision = 8;
                    cmd.Parameters["@average_plukker_basket"].Scale = 3;
                    cmd.Parameters["@average_plukker_basket"].Value = average_plukker_basket;
                    con.Open();
                    // Prepare needs an open connection, so it comes after Open. It also needs
                    // explicit sizes, precision and scale on the parameters, which is why the name
                    // length and decimal shape are set above.
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void UpdateWarehouse(int session_id, string warehouse_name, decimal average_plukker_basket)
        {
            _log.Debug(".UpdateWarehouse(session_id:" + session_id + ",warehouse_name:" + warehouse_name + ",average_plukker_basket:" + average_plukker_basket + ")");

            // This changes every warehouse row of the session and leaves the pay columns as they
            // are. If the session has no row, nothing is updated and no error is raised.
            string sql = @"UPDATE warehouse SET [warehouse_name] = @warehouse_name
                              ,[average_plukker_basket] = @average_plukker_basket
                            WHERE session_id = @session_id ";

            using (SqlConnection con = new SqlConnection(PriroZa.Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = session_id;
                    cmd.Parameters.Add("@warehouse_name", SqlDbType.VarChar, 50).Value = warehouse_name;
                    cmd.Parameters.Add("@average_plukker_basket", SqlDbType.Decimal);
                    cmd.Parameters["@average_plukker_basket"].Precision = 8;
                    cmd.Parameters["@average_plukker_basket"].Scale = 3;
                    cmd.Parameters["@average_plukker_basket"].Value = average_plukker_basket;
                    con.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static int TargetPerPerson(int session_id)
        {
            _log.Debug(".TargetPerPerson(session_id:" + session_id + ")");

            DataTable dataTable = GetWarehouse(session_id);
            // A session without a warehouse row counts as a target of zero.
            if (dataTable.Rows.Count == 0)
                return 0;
            else
                return int.Parse(dataTable.Rows[0]["target_per_person"].ToString());
        }

        internal static void UpdateWarehousePay(int session_id, int target, int bonus, bool bonuspack)
        {
            _log.Debug(".UpdateWarehousePay(session_id:" + session_id + ",target=" + target + ",bonus:" + bonus + ",bonuspack:" + bonuspack + ")");

            // This sets the pay columns on every warehouse row of the session, without touching
            // the name or basket values.
            string sql = @"UPDATE warehouse SET [target_per_person] = @target
                            ,[bonus] = @bonus
                            ,[bonus_per_pack_instruction] = @bonuspack
                             WHERE session_id = @session_id ";

            using (SqlConnection con = new SqlConnection(PriroZa.Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = session_id;
                    cmd.Parameters.Add("@target", SqlDbType.Int).Value = target;
                    cmd.Parameters.Add("@bonus", SqlDbType.Int).Value = bonus;
                    // Sent as a bit, so true is stored as 1 and false as 0.
                    cmd.Parameters.Add("@bonuspack", SqlDbType.Bit).Value = bonuspack;
                    con.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static int TotalGraders(int session_id)
        {
            _log.Debug(".TotalGraders(session_id:" + session_id + ")");

            return 0;
        }

        public static void CloneWarehouse(int to_session_id, int from_session_id)
        {
            _log.Debug(".CloneWarehouse(to_session_id:" + to_session_id + ",from_session_id:" + from_session_id + ")");

            // Copies every warehouse row of the source session under the new session_id in one
            // statement. If the source has no rows, nothing is inserted. Nothing checks the target
            // first, so a second call adds another set of rows.
            string sql = @"INSERT INTO warehouse (session_id, warehouse_name, average_plukker_basket, target_per_person, bonus, bonus_per_pack_instruction)
                              SELECT @to_session_id, warehouse_name, average_plukker_basket, target_per_person, bonus, bonus_per_pack_instruction FROM warehouse WHERE session_id = @from_session_id ";

            using (SqlConnection con = new SqlConnection(PriroZa.Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@to_session_id", SqlDbType.Int).Value = to_session_id;
                    cmd.Parameters.Add("@from_session_id", SqlDbType.Int).Value = from_session_id;
                    con.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// DataSet representing servers with a COM port set
        /// </summary>
        /// <returns>Dataset representing servers</returns>
        public static DataTable GetServersNonZero()
        {
            // A comport of zero marks a server without a COM port, so only servers with a port set
            // are returned, in server_id order.
            return Data.GetDataset("SELECT * FROM dbo.servers WHERE comport <> 0 ORDER BY server_id").Tables[0];
        }

        public static DataRow GetServer(int server)
        {
            // Rows[0] throws IndexOutOfRangeException when no server has that id.
            return Data.GetDataset(string.Format("SELECT * FROM dbo.servers WHERE server_id = {0}", server)).Tables[0].Rows[0];
        }

        public static void SaveServer(int server, int com)
        {
            // A com value of zero makes the server drop out of GetServersNonZero.
            Data.ExecuteSQL(string.Format("UPDATE dbo.servers SET comport = {0} WHERE server_id = {1}", com, server));
        }

        public static int GetServerFirstGrader(int server, int session)
        {
            // ISNULL turns the empty MIN into 0 when the server has no graders in the session. For
            // network ids 5, 6 and 9 this returns 5, GetServerLastGrader returns 9 and
            // GetServerTotalGrader returns 3.
            return Data.ExecuteScalarInt(string.Format("SELECT ISNULL(MIN(network_id), 0) FROM dbo.vwGraders where session_id = {0} and server_id = {1}", session, server));
        }

        public static int GetServerLastGrader(int server, int session)
        {
            _log.Debug(".GetServerLastGrader(server:" + server + ",session:" + session + ")");

            return Data.ExecuteScalarInt(string.Format("SELECT ISNULL(MAX(network_id), 0) FROM dbo.vwGraders where session_id = {0} and server_id = {1}", session, server));
        }

        public static int GetServerTotalGrader(int server, int session)
        {
            _log.Debug(".GetServerTotalGrader(server:" + server + ",session:" + session + ")");

            // COUNT over network_id skips rows where it is NULL and gives 0 when nothing matches,
            // so no ISNULL is needed.
            return Data.ExecuteScalarInt(string.Format("SELECT COUNT(network_id) FROM dbo.vwGraders where session_id = {0} and server_id = {1}", session, server));
        }

        public static void UpdateServerInitTime(int server)
        {
            // The time comes from GETDATE, so it is the database server's clock, not this
            // machine's.
            Data.ExecuteSQL(string.Format("UPDATE dbo.servers SET ack_received = GETDATE() WHERE server_id = {0}", server));
        }

        /// <summary>
        /// The state the server is in, as its ribbon button shows it.
        /// </summary>
        public static void UpdateServerStatus(int server, string status)
        {
            // Each of the text setters passes one fixed column into UpdateServerText. Only the
            // value and the server id vary.
            UpdateServerText("UPDATE dbo.servers SET status = @value WHERE server_id = @server_id", server, status);
        }

        public static void UpdateServerSerial(int server, string serial)
        {
            UpdateServerText("UPDATE dbo.servers SET serial = @value WHERE server_id = @server_id", server, serial);
        }

        public static void UpdateServerFirmware(int server, string firmware)
        {
            _log.Debug(".UpdateServerFirmware(server:" + server + ",firmware:" + firmware + ")");

            UpdateServerText("UPDATE dbo.servers SET firmware = @value WHERE server_id = @server_id", server, firmware);
        }

        public static void UpdateServerModule(int server, string module)
        {
            _log.Debug(".UpdateServerModule(server:" + server + ",module:" + module + ")");

            UpdateServerText("UPDATE dbo.servers SET [servermodule] = @value WHERE server_id = @server_id", server, module);
        }

        public static void UpdateServerRadioModule(int server, string module)
        {
            _log.Debug(".UpdateServerRadioModule(server:" + server + ",module:" + module + ")");

            UpdateServerText("UPDATE dbo.servers SET [radiomodule] = @value WHERE server_id = @server_id", server, module);
        }

        private static void UpdateServerText(string sql, int server, string value)
        {
            using (SqlConnection con = new SqlConnection(PriroZa.Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    // A null value is stored as an empty string rather than NULL. AddWithValue
                    // infers the parameter type from the string.
                    cmd.Parameters.AddWithValue("@value", value ?? string.Empty);
                    cmd.Parameters.Add("@server_id", SqlDbType.Int).Value = server;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        internal static void DeleteStationsGraders(int session_id)
        {
            _log.Debug(".DeleteStationsGraders(session_id:" + session_id + ")");

            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                // The stored procedure does the deleting. This method only passes the session id
                // and waits for it to finish.
                using (SqlCommand cmd = new SqlCommand("sp_warehouse_deletestationsgraders", con) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.Add(new SqlParameter("@session_id", session_id));
                    con.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        internal static void CreateStationsGraders(int session_id)
        {
            _log.Debug(".CreateStationsGraders(session_id:" + session_id + ")");

            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                // The stored procedure builds the station and grader rows for the session. Call
                // order relative to DeleteStationsGraders is up to the caller.
                using (SqlCommand cmd = new SqlCommand("sp_warehouse_createstationsgraders", con) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.Add(new SqlParameter("@session_id", session_id));
                    con.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the total number of graders OR tube on line
        /// </summary>
        /// <param name="session_id"></param>
        /// <returns></returns>
        internal static int CountGradersByLineDetails(int session_id)
        {
            // Multiplies stations by units per station on each line of the session and sums the
            // results. For example, lines with 4×2 and 3×1 give 11. ISNULL gives 0 when the
            // session has no lines.
            DataTable dataTable = Data.GetDataset(string.Format("SELECT ISNULL(SUM(CAST(stations AS int) * CAST([units_per_station] AS int)), 0) AS theCount FROM vwLines WHERE session_id = {0}", session_id)).Tables[0];
            if (dataTable.Rows.Count == 0)
                return 0;
            else
                return int.Parse(dataTable.Rows[0]["theCount"].ToString());
        }
    }
}
