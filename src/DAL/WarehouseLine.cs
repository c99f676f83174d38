/*
 * Reads and writes rows of the dbo.lines table, where each row belongs to one session and one
 * server and has a name, a line number, a station count and units per station. Reads go through
 * the vwLines view and writes go to the table itself. Clone copies one session's lines into
 * another, the add, edit and delete methods change single lines, and ExistsByLineName checks a
 * name against the other lines of Main.session_id before a save.
 */
using System.Data;
using System.Data.SqlClient;
using PriroZa.Properties;

namespace PriroZa.DAL
{
    static class WarehouseLine
    {
        private static readonly log4net.ILog _log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Rows come sorted by server, line number and id. With activeServersOnly set, rows with a
        /// comport of 0 are dropped, so the order of the extra filter and ORDER BY in the string
        /// matters for valid SQL.
        /// </summary>
        public static DataSet GetLines(int session, bool activeServersOnly)
        {
            _log.Debug(".GetLines(session:" + session + ")");
            return Data.GetDataset(string.Format("SELECT * FROM dbo.vwLines WHERE session_id = {0} " + (activeServersOnly ? "  AND comport <> 0 " : "") + "ORDER BY server_id, line_num, line_id", session));
        }

        /// <summary>
        /// Copies every line of the source session into the target session with the same server,
        /// name, number, stations and units; line_id is not copied, so each copy gets a new id.
        /// </summary>
        public static void Clone(int to_session_id, int from_session_id)
        {
            _log.Debug(".Clone(to_session_id:" + to_session_id + ",from_session_id:" + from_session_id + ")");
            string sql = string.Format("INSERT INTO dbo.lines ([session_id], [server_id], [line_name],  [line_num], [stations], [units_per_station]) "
                    + "SELECT {0}, lines.server_id, lines.line_name, lines.line_num, lines.stations, lines.units_per_station "
                    + "FROM dbo.lines WHERE session_id = {1} ORDER BY server_id, line_num, line_id", to_session_id, from_session_id);
            Data.ExecuteSQL(sql);
        }

        /// <summary>
        /// A null name is stored as an empty string, so the column never receives NULL from this
        /// method.
        /// </summary>
        public static void AddLine(int session_id, int server_id, string name, int linenum, int stations, int units_per_station)
        {
            _log.Debug(".AddLine(session_id:" + session_id + ",server_id:" + server_id + ",name:" + name + ",linenum:" + linenum + ",stations:" + stations + ",units_per_station:" + units_per_station + ")");
            string sql = "INSERT INTO dbo.lines ([session_id], [server_id], [line_name],  [line_num], [stations], [units_per_station]) VALUES (@session_id, @server_id, @line_name, @line_num, @stations, @units_per_station)";
            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = session_id;
                    cmd.Parameters.Add("@server_id", SqlDbType.Int).Value = server_id;
                    cmd.Parameters.Add("@line_name", SqlDbType.NVarChar, 50).Value = name ?? string.Empty;
                    cmd.Parameters.Add("@line_num", SqlDbType.Int).Value = linenum;
                    cmd.Parameters.Add("@stations", SqlDbType.Int).Value = stations;
                    cmd.Parameters.Add("@units_per_station", SqlDbType.Int).Value = units_per_station;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Finds the line by id and rewrites every field except session_id, so an edit cannot move
        /// a line to another session.
        /// </summary>
        public static void EditLine(int server_id, string name, int linenum, int stations, int units, int id)
        {
            _log.Debug(".EditLine(server_id:" + server_id + ",name:" + name + ",linenum:" + linenum + ",stations:" + stations + ",units:" + units + ",id:" + id + ")");
            string sql = "UPDATE dbo.lines SET line_name = @line_name, stations = @stations, units_per_station = @units, line_num = @line_num, server_id = @server_id WHERE line_id = @line_id";
            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@line_name", SqlDbType.NVarChar, 50).Value = name ?? string.Empty;
                    cmd.Parameters.Add("@stations", SqlDbType.Int).Value = stations;
                    cmd.Parameters.Add("@units", SqlDbType.Int).Value = units;
                    cmd.Parameters.Add("@line_num", SqlDbType.Int).Value = linenum;
                    cmd.Parameters.Add("@server_id", SqlDbType.Int).Value = server_id;
                    cmd.Parameters.Add("@line_id", SqlDbType.Int).Value = id;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void DeleteLine(int id)
        {
            _log.Debug(".DeleteLine(id:" + id + ")");
            Data.ExecuteSQL(string.Format("DELETE FROM dbo.lines WHERE line_id = {0}", id));
        }



        /// <summary>
        /// Try to find a line with the same name
        /// </summary>
        internal static bool ExistsByLineName(string line_name, int exclude_id)
        {
            // SQL tries to find a line with the same name
            string sql = "SELECT COUNT(*) FROM vwLines WHERE session_id = @session_id AND line_name = @line_name";
            // An exclude_id of 0 means a new line with nothing to exclude; any other value leaves
            // that line out of the count, so renaming a line to its own name does not report a
            // clash.
            if (exclude_id != 0) // excludes the current line being edited
                sql += " AND line_id <> @exclude_id";

            int result = 0;
            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    // The session comes from Main.session_id, not from an argument, so the check
                    // only covers the current session.
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = Main.session_id;
                    cmd.Parameters.Add("@line_name", SqlDbType.NVarChar, 50).Value = line_name;
                    if (exclude_id != 0)
                    {
                        cmd.Parameters.Add("@exclude_id", SqlDbType.Int).Value = exclude_id;
                    }

                    con.Open();
                    cmd.Prepare();
                    // COUNT(*) always gives one row, parsed from its text form; any count above
                    // zero means the name is taken.
                    result = int.Parse(cmd.ExecuteScalar().ToString());
                }
            }
            return result > 0;
        }

    }
}
