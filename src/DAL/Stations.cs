/*
 * Reads the stations of a session from the vwStations view and builds value/display lists of
 * stations that have at least one enabled grader. CloneStations copies one session's stations to
 * another through a stored procedure. Exists is GetStations reduced to a row count.
 * UpdateAllTargetsWithGroups recomputes each station's target as its count of active group members
 * times the per-person target for the session.
 */
using log4net;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace PriroZa.DAL
{
    static class Stations
    {
        private static readonly log4net.ILog _log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal static DataTable GetStations(int session_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(session_id:{session_id})");

            // The rows come ordered by station_no. An empty table means the session has no
            // stations.
            string sql = "SELECT * FROM vwStations WHERE session_id = " + session_id + " ORDER BY station_no ASC ";

            return Data.GetDataTable(sql);
        }

        internal static DataTable GetStationsWithNullTools(int session_id, bool includeNull)
        {
            _log.Debug($".GetStationsWithNullTools(session_id:{session_id})");

            string sql = "";

            if (includeNull)
            {
                // With includeNull, a 'None' row with value 0 is put in front of the list. UNION
                // then also removes duplicate rows.
                sql += "SELECT 0 as value, 'None' as display UNION ";
            }

            // Here display is station_no + 1, so station 0 shows as "1" while its value stays 0.
            // With includeNull, that row and the 'None' row both carry value 0. ORDER BY sorts the
            // whole union.
            sql += "SELECT DISTINCT s.station_no as value, CAST(s.station_no + 1 AS varchar(3)) as display" +
                        " FROM vwStations s " +
                        "   INNER JOIN vwGraders g ON s.station_id = g.station_id AND g.enabled = 1" +
                        " WHERE s.session_id = " + session_id + 
                        " ORDER BY value ASC; ";

            return Data.GetDataTable(sql);
        }

        internal static DataTable GetStationsWithNull(int session_id, bool includeNull)
        {
            _log.Debug($".GetStationsWithNull(session_id:{session_id})");

            string sql = "";

            if (includeNull)
            {
                sql += "SELECT 0 as value, 'None' as display UNION ";
            }

            // DISTINCT lists a station joined to several enabled graders once, with or without
            // the UNION.
            sql += "SELECT DISTINCT s.station_no as value, CAST(s.station_no AS varchar(3)) as display" +
                        " FROM vwStations s " +
                        "   INNER JOIN vwGraders g ON s.station_id = g.station_id AND g.enabled = 1" +
                        " WHERE s.session_id = " + session_id +
                        " ORDER BY value ASC; ";

            return Data.GetDataTable(sql);
        }

        internal static bool Exists(int session_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(session_id:{session_id})");

            // This fetches the full station list just to test whether the session has any
            // stations.
            return GetStations(session_id).Rows.Count > 0;
        }

        internal static void CloneStations(int from_session_id, int to_session_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(from_session_id:{from_session_id},to_session_id:{to_session_id})");

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand("clone_station", conn)
            {
                CommandType = CommandType.StoredProcedure
            })
            {
                // The procedure gets both session ids and does the copy on the server.
                comm.Parameters.Add(new SqlParameter("@in_from_session_id", from_session_id));
                comm.Parameters.Add(new SqlParameter("@in_to_session_id", to_session_id));
                conn.Open();
                comm.ExecuteNonQuery();
            }
        }

        internal static void UpdateAllTargetsWithGroups(int session_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(session_id:{session_id})");

            // Per station, counts the staff in that station's group in the same session whose
            // status is 'Active'. Column 0 holds the count and column 1 holds
            // staff_session.station_id.
            DataTable dt = Data.GetDataset($"SELECT count(b.staff_id),  a.station_id" +
                                           $" FROM dbo.staff_session a" +
                                           $" join staff_groups b on a.group_num = b.group_num and a.session_id = b.session_id " +
                                           $"  join staff c on c.staff_id = b.staff_id" +
                                           $" where a.session_id = {session_id} and a.group_num is not null and c.status = 'Active'" +
                                           $" group by station_id").Tables[0];


            
            // The per-person target is read once and applied to every station in the loop.
            int target_person = Warehouse.TargetPerPerson(session_id);

            foreach (DataRow r in dt.Rows)
            {
                // Example: 4 active members with a target of 25 per person give 100.
                int target_value = int.Parse(r[0].ToString()) * target_person;
                string station_no = r[1].ToString();
                // Stations with no active group member get no row above, so they keep their
                // previous target.
                Data.ExecuteSQL($"update stations set target = {target_value} where session_id = {session_id} and station_no = {station_no}");
            }

        }
    }
}
