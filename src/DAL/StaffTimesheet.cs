/*
 * Reads and writes rows of the staff_timesheet table, where each row records one staff member's
 * stay at a station within a session, with start and end times and start and end source flags set
 * from a sourceIsSystem argument. Scans go through AddOrUpdate or AddOrEnd, which count the
 * staff's open rows (endDateTime null) and then either insert a row through Add or change the
 * newest open row through Edit or End. Per-station queries take a network id and match station_no
 * equal to that id minus one. Session-level methods seed rows for a new session, close open rows
 * or delete them. The session filter is either Main.session_id or the database function
 * dbo.fnSession_Current(), depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using PriroZa.Properties;

namespace PriroZa.DAL
{
    static class StaffTimesheet
    {
        /// <summary>
        /// One logger for the class, named after the declaring type; most writes log their
        /// arguments at debug level before running.
        /// </summary>
        private static readonly log4net.ILog _log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Indexes the first row of the result, so an id with no row makes the row indexer throw
        /// rather than return null.
        /// </summary>
        internal static DataRow GetByID(int staff_timesheet_id)
        {
            string sql = "SELECT * FROM staff_timesheet WHERE staff_timesheet_id = " + staff_timesheet_id;
            return Data.GetDataTable(sql).Rows[0];
        }
        /// <summary>
        /// Highest id in the whole table, across all staff and sessions, so it is the newest row
        /// only if ids grow with each insert.
        /// </summary>
        internal static int GetNewest()
        {
            string sql = "SELECT TOP 1 staff_timesheet_id FROM dbo.staff_timesheet ORDER BY staff_timesheet_id DESC ";
            return Data.ExecuteScalarInt(sql);
        }

        /// <summary>
        /// Limited to one staff member in the session the database reports as current; open and
        /// closed rows both qualify, and the newest id wins.
        /// </summary>
        internal static int GetNewestByStaffId(int staff_id)
        {
            string sql = "SELECT TOP 1 staff_timesheet_id FROM dbo.staff_timesheet WHERE staff_id = {0} "
                       + "  AND session_id = dbo.fnSession_Current() ORDER BY staff_timesheet_id DESC ";
            sql = string.Format(sql, staff_id);
            return Data.ExecuteScalarIntSafe(sql);
        }


        #region Save

        /// <summary>
        /// Saves a staff logging, creating a new one if the staff has no open logging at the station
        /// Returns staff_timesheet_id when a new one is created, otherwise 1
        /// </summary>
        internal static int AddOrUpdate(int staff_id, int session_id, int station_no, DateTime? start, DateTime? end, bool sourceIsSystem)
        {
            //check that the staff has opened status for current session id
            string sql = "  SELECT Count('n') FROM staff_timesheet (nolock)"
                        + "where session_id = " + session_id
                        + " and staff_id = " + staff_id
                        + " and station_no = " + station_no
                        + " and endDateTime is null ";
            // Only rows still open at this same station are counted. A staff member open at
            // station 2 who scans at station 5 gets a count of 0 here, so a second open row is
            // inserted for station 5 and the station 2 row stays open.
            int staffCount = Data.ExecuteScalarInt(sql);

            if (staffCount == 0)
            {
                return Add(staff_id, session_id, station_no, start, end, sourceIsSystem);
            }

            // update the sessions timesheet
            //find the id of the staff's newest timesheet in the session and update the start and end datetimes
            sql = "  SELECT staff_timesheet_id "
                        + " FROM staff_timesheet (nolock) "
                        + "where session_id = " + session_id
                        + "  and staff_id = " + staff_id
                        + "  and station_no = " + station_no
                        + "  and endDateTime is null "
                        + "  order by staff_timesheet_id desc ";
            // This picks the open record at this station that the count above found, newest id
            // first.
            int staff_timesheet_id = Data.ExecuteScalarInt(sql);
            // Edit writes start and end only when they are non-null, so passing null for either
            // keeps the stored time on the existing row.
            Edit(staff_id, station_no, start, end, staff_timesheet_id, sourceIsSystem);
            return 1;

        }

        /// <summary>
        /// Add or End based on staff session scanned
        /// Returns staff_timesheet_id when a new one is created, otherwise 1
        /// </summary>
        internal static int AddOrEnd(int staff_id, int session_id, int station_no, DateTime? start, bool sourceIsSystem)
        {
            //check that the staff has opened status for current session id
            string sql = "  SELECT Count('n') FROM staff_timesheet (nolock)"
                        + "where session_id = " + session_id
                        + " and staff_id = " + staff_id
                        + " and endDateTime is null ";
            // Unlike AddOrUpdate, this count ignores the station. A staff member open at station 4
            // who scans at station 7 has a count of 1, so the station 4 row is closed and no row
            // is opened at station 7.
            int staffCount = Data.ExecuteScalarInt(sql);

            if (staffCount == 0)
            {
                // The station number is used only on this branch; the new row is open because its
                // end is always null here.
                return Add(staff_id, session_id, station_no, start, null, sourceIsSystem);
            }
            
            // update the sessions timesheet
            //find the id of the staff's newest timesheet in the session and set its end datetime
            sql = "  SELECT staff_timesheet_id "
                        + " FROM staff_timesheet (nolock) "
                        + "where session_id = " + session_id
                        + "  and staff_id = " + staff_id
                        + "  and endDateTime is null "
                        + "  order by staff_timesheet_id desc ";
            
            
            
            // The newest open record for this staff in the session is the one ended. The scanned
            // time is written as its end.
            int staff_timesheet_id = Data.ExecuteScalarInt(sql);
            // The scanned time passed in as start is written as the end time, and the row keeps
            // the station it was opened at.
            End(staff_id, start, staff_timesheet_id, sourceIsSystem);
            return 1;
        }


        /// <summary>
        /// Inserts one row and returns its new id. A null start or end is stored as SQL NULL,
        /// modified_datetime comes from the server clock, and the flag goes into startSource only;
        /// endSource is left to the table.
        /// </summary>
        internal static int Add(int staff_id, int session_id, int station_no, DateTime? start, DateTime? end, bool sourceIsSystem)
        {
            _log.Debug(".Add(staff_id:" + staff_id + ",session_id:" + session_id + ",station_no:" + station_no + ",start:" + start + ",end:" + end + ")");
            string sql = "INSERT INTO [dbo].[staff_timesheet] ([staff_id],[session_id],[station_no],[startDateTime],[endDateTime],[modified_datetime],[startSource]) "
                         + "VALUES(@staff_id, @session_id, @station_no, @start, @end, GETDATE(),@startIsSource); SELECT SCOPE_IDENTITY()";

            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@staff_id", SqlDbType.Int).Value = staff_id;
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = session_id;
                    cmd.Parameters.Add("@station_no", SqlDbType.Int).Value = station_no;
                    // DBNull.Value is how ADO.NET sends SQL NULL; each nullable time is checked on
                    // its own, so either may be null.
                    if (start == null)
                    {
                        cmd.Parameters.Add("@start", SqlDbType.DateTime2).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.Add("@start", SqlDbType.DateTime2).Value = start;
                    }
                    if (end == null)
                    {
                        cmd.Parameters.Add("@end", SqlDbType.DateTime2).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.Add("@end", SqlDbType.DateTime2).Value = end;
                    }
                    // The bool is sent as a bit, so true stores 1 in startSource and false stores
                    // 0.
                    cmd.Parameters.Add("@startIsSource", SqlDbType.Bit).Value = sourceIsSystem;
                    con.Open();
                    // SCOPE_IDENTITY gives the id this insert made, whatever other clients insert.
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        #endregion

        /// <summary>
        /// Every row for the staff member in Main.session_id, open or closed and at any station, in
        /// the order the database returns them.
        /// </summary>
        internal static DataTable GetByStaffID(int staff_id)
        {
            string sql = string.Format("SELECT * FROM staff_timesheet WHERE staff_id = {0} AND session_id = {1}",
                staff_id, Main.session_id);
            return Data.GetDataTable(sql);
        }

        /// <summary>
        /// Only closed rows whose startSource is not set are returned. For network_id 3 the query
        /// matches station_no 2, because the network id is shifted down by one.
        /// </summary>
        internal static DataTable GetByStaffIDAndNetworkID(int staff_id, int network_id)
        {
            string sql = string.Format("SELECT DISTINCT * FROM staff_timesheet WHERE staff_id = {0} AND session_id = {1} and station_no = {2} and endDateTime is not null and startSource = 'False'",
                staff_id, Main.session_id, network_id - 1);
            return Data.GetDataTable(sql);
        }
        /// <summary>
        /// Same filter as the method above but for every staff member at the station: closed rows
        /// whose start was not flagged as system.
        /// </summary>
        internal static DataTable GetByNetworkID(int network_id)
        {
            string sql = string.Format("SELECT * FROM staff_timesheet WHERE session_id = {0} and station_no = {1} and endDateTime is not null  and startSource = 'False'",
                Main.session_id, network_id - 1);
            return Data.GetDataTable(sql);
        }

        /// <summary>
        /// Returns one row per staff member who is at the station right now: for network_id 1 it
        /// looks at station_no 0 in the current session.
        /// </summary>
        internal static DataTable GetLoggedInAtNetworkID(int network_id)
        {
            // The common table expression keeps, per staff member, the highest id among rows that
            // started by now and have no end or an end still ahead; the join then fetches the full
            // rows for those ids, so a staff member with active rows 10 and 12 yields only row 12.
            // Results are ordered by last modification.
            string sql = "with bla as ("
                      + "  SELECT MAX(staff_timesheet_id) 'staff_timesheet_id',  "
                      + "  staff_id,session_id,station_no "
                      + "  FROM staff_timesheet  (nolock) "
                      + "  WHERE session_id = dbo.fnSession_Current() "
                      + " and station_no = " + (network_id -1)  
                      + "  and startDateTime <= getDate() and (endDateTime is null or endDateTime >= getDate() ) "
                      + " group by staff_id,session_id,station_no "
                      + " ) "
                      + " SELECT st.staff_timesheet_id, "
                      + "  st.staff_id, "
                      + "  st.session_id, "
                      + "  st.station_no, "
                      + "  startDateTime,  "
                      + "  endDateTime,"
                      + " modified_datetime, startSync, endtSync, startSource, endSource"
                      + "  FROM staff_timesheet  st (nolock)"
                      + "  inner join bla on st.staff_timesheet_id = bla.staff_timesheet_id"
                      + "  WHERE st.session_id = dbo.fnSession_Current() "
                      + " and st.station_no = " + (network_id - 1)
                      + "  and startDateTime <= getDate() and (endDateTime is null or endDateTime >= getDate() )"
                      + " order by st.modified_datetime ";
            return Data.GetDataTable(sql);
        }

        /// <summary>
        /// When either bound equals the fixed string checked here, the call logs and returns null
        /// instead of a table, so callers must test for null.
        /// </summary>
        internal static DataTable GetLoggingOutThisMinute(int network_id, string startMinute, string endMinute)
        {
            if (startMinute.Equals("0001 01 01 00:00:00") || endMinute.Equals("0001 01 01 00:00:00"))
            {
                _log.Debug("SKIP - .GetLoggingOutThisMinute(network_id:" + network_id + ", " + startMinute + ", " + endMinute + ")");
                return null;
            }
            // Session and station are formatted in, the minute bounds go in as parameters; rows
            // whose endSource is 1 or NULL fail the != 'True' test and are left out.
            string sql = string.Format(@"SELECT * FROM staff_timesheet WHERE session_id = {0} and station_no = {1} and endDateTime >= @startMinute and endDateTime <= @endMinute and endSource != 'True'", Main.session_id, network_id - 1);
            return GetDataTableByMinutes(sql, startMinute, endMinute);
        }

        internal static DataTable GetLoggingInThisMinute(int network_id, string startMinute, string endMinute)
        {
            if (startMinute.Equals("0001 01 01 00:00:00") || endMinute.Equals("0001 01 01 00:00:00"))
            {
                _log.Debug("SKIP - .GetLoggingInThisMinute(network_id:" + network_id + ", " + startMinute + ", " + endMinute + ")");
                return null;
            }

            // An empty end bound is replaced by the last minute of today:
            // AddDays(1).AddSeconds(-1) gives today 23:59:59, and the format turns that into
            // yyyy/MM/dd 23:59:00, with literal slashes from the escaped separators.
            if (string.IsNullOrEmpty(endMinute))
            {
                var today = DateTime.Today.AddDays(1d).AddSeconds(-1d);
                endMinute = today.ToString(@"yyyy\/MM\/dd HH:mm:00");
            }
            // Mirrors the log-out query but filters on the start time and startSource instead of
            // the end time and endSource.
            string sql = string.Format(@"SELECT * FROM staff_timesheet WHERE session_id = {0} and station_no = {1} and startDateTime >= @startMinute and startDateTime <= @endMinute  and startSource != 'True'", Main.session_id, network_id - 1);
            return GetDataTableByMinutes(sql, startMinute, endMinute);
        }

        /// <summary>
        /// Server-wide version: rows are joined to vwGraders by station_no, both sides limited to
        /// the database's current session, and only stations whose server_id matches are kept. The
        /// station number is not offset here.
        /// </summary>
        internal static DataTable GetLoggingOutThisMinute(string startMinute, string endMinute, int serverId)
        {
            if (startMinute.Equals("0001 01 01 00:00:00") || endMinute.Equals("0001 01 01 00:00:00"))
            {
                _log.Debug("SKIP - .GetLoggingOutThisMinute(startMinute:" + startMinute + ", " + endMinute + ")");
                return null;
            }
            string sql = string.Format(@"SELECT * FROM staff_timesheet st inner join vwGraders vw on st.station_no = vw.station_no WHERE st.session_id = dbo.fnSession_Current() and vw.session_id = dbo.fnSession_Current()  and endDateTime >= @startMinute and endDateTime <= @endMinute  and endSource != 'True' and vw.server_id=" + serverId, Main.session_id);
            return GetDataTableByMinutes(sql, startMinute, endMinute);
        }

        /// <summary>
        /// Server-wide log-in query with the same null return and empty end-bound handling as the
        /// per-station overload.
        /// </summary>
        internal static DataTable GetLoggingInThisMinute(string startMinute, string endMinute, int serverId)
        {
            if (startMinute.Equals("0001 01 01 00:00:00") || endMinute.Equals("0001 01 01 00:00:00"))
            {
                _log.Debug("SKIP - .GetLoggingInThisMinute(startMinute:" + startMinute + ", " + endMinute + ")");
                return null;
            }


            if (string.IsNullOrEmpty(endMinute))
            {
                var today = DateTime.Today.AddDays(1d).AddSeconds(-1d);
                endMinute = today.ToString(@"yyyy\/MM\/dd HH:mm:00");
            }
            string sql = string.Format(@"SELECT * FROM staff_timesheet st inner join vwGraders vw on st.station_no = vw.station_no WHERE st.session_id = dbo.fnSession_Current() and vw.session_id = dbo.fnSession_Current()  and startDateTime >= @startMinute and startDateTime <= @endMinute  and startSource != 'True' and vw.server_id=" + serverId, Main.session_id);
            return GetDataTableByMinutes(sql, startMinute, endMinute);
        }

        private static DataTable GetDataTableByMinutes(string sql, string startMinute, string endMinute)
        {
            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@startMinute", SqlDbType.VarChar, 50).Value = startMinute;
                    cmd.Parameters.Add("@endMinute", SqlDbType.VarChar, 50).Value = endMinute;
                    DataTable table = new DataTable();
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(table);
                    }
                    return table;
                }
            }
        }

        /// <summary>
        /// Asks the database function whether moving the staff member from one station to another
        /// at the given time conflicts with existing rows; both stations are sent as tinyint.
        /// </summary>
        public static int ConflictStaffMovement(int staff_id, byte current_station, int move_station, DateTime? move)
        {
            _log.Debug(".ConflictStaffMovement(staff_id:" + staff_id + ",current_station:" + current_station + ",move_station:" + move_station + ",move:" + move + ")");

            string sql = "SELECT [dbo].[fnStaffTimesheet_MoveConflict](@staffId, @currentStation, @moveStation, @moveDate) AS conflict";

            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@staffId", SqlDbType.Int).Value = staff_id;
                    cmd.Parameters.Add("@currentStation", SqlDbType.TinyInt).Value = current_station;
                    cmd.Parameters.Add("@moveStation", SqlDbType.TinyInt).Value = move_station;
                    if (move == null)
                    {
                        cmd.Parameters.Add("@moveDate", SqlDbType.DateTime2).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.Add("@moveDate", SqlDbType.DateTime2).Value = move;
                    }
                    con.Open();
                    object o = cmd.ExecuteScalar();
                    // A SQL NULL result becomes a C# null, which Convert.ToInt32 turns into 0, so
                    // a NULL from the function reads as 0.
                    o = (o == DBNull.Value) ? null : o;
                    return Convert.ToInt32(o);
                }
            }
        }
        /// <summary>
        /// Asks the database function whether the given start and end clash with the staff member's
        /// other rows, passing the row's own id alongside.
        /// </summary>
        public static bool ExistsByStartEnd(int staff_timesheet_id, int staff_id, DateTime? start, DateTime? end)
        {
            _log.Debug(".ExistsByStartEnd(staff_timesheet_id:" + staff_timesheet_id + ",staff_id:" + staff_id + ",start:" + start + ",end:" + end + ")");

            string sql = "SELECT [dbo].[fnStaffTimesheet_Conflict](@staff_id, @staff_timesheet_id, @start, @end) AS conflict";

            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@staff_timesheet_id", SqlDbType.Int).Value = staff_timesheet_id;
                    cmd.Parameters.Add("@staff_id", SqlDbType.Int).Value = staff_id;
                    if (start == null)
                    {
                        cmd.Parameters.Add("@start", SqlDbType.DateTime2).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.Add("@start", SqlDbType.DateTime2).Value = start;
                    }
                    if (end == null)
                    {
                        cmd.Parameters.Add("@end", SqlDbType.DateTime2).Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters.Add("@end", SqlDbType.DateTime2).Value = end;
                    }
                    con.Open();
                    // A bit result prints as "True" or "False"; any text other than "False",
                    // including the empty string that a SQL NULL prints as, returns true.
                    string result = cmd.ExecuteScalar().ToString();
                    return result != "False";
                }
            }
        }

        /// <summary>
        /// Updates one row by id, always rewriting staff, station, modification time and endSource,
        /// and changing start or end only for the values passed in.
        /// </summary>
        internal static void Edit(int staff_id, int station_no, DateTime? start, DateTime? end, int staff_timesheet_id, bool sourceIsSystem)
        {
            _log.Debug(".Edit(staff_id:" + staff_id + ",station_no:" + station_no + ",start:" + start + ",end:" + end + ",staff_timesheet_id:" + staff_timesheet_id + ")");

            // The SET list is built to match the non-null arguments. With start null and end given
            // it sets staff_id, station_no, endDateTime, modified_datetime and endSource; the
            // @start parameter is then not added, so the text and parameters stay in step.
            string sql = "UPDATE staff_timesheet "
                         + " SET staff_id = @staff_id "
                         + " ,station_no = @station_no "
                         + (start != null ? ",startDateTime = @start " : " ")
                         + (end != null ? ",endDateTime = @end " : " ")
                         + " ,modified_datetime = GETDATE() "
                         + " ,endSource = " + (sourceIsSystem ? '1' : '0')
                         + " WHERE staff_timesheet_id = @staff_timesheet_id ";

            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {

                    cmd.Parameters.Add("@staff_id", SqlDbType.Int).Value = staff_id;
                    cmd.Parameters.Add("@station_no", SqlDbType.TinyInt).Value = station_no;
                    if (start != null)
                    {
                        cmd.Parameters.Add("@start", SqlDbType.DateTime2).Value = start;
                    }
                    if (end != null)
                    {
                        cmd.Parameters.Add("@end", SqlDbType.DateTime2).Value = end;
                    }
                    cmd.Parameters.Add("@staff_timesheet_id", SqlDbType.Int).Value = staff_timesheet_id;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Closes one row by id: sets its end time and endSource and refreshes modified_datetime,
        /// leaving staff, station and start untouched.
        /// </summary>
        internal static void End(int staff_id, DateTime? end, int staff_timesheet_id, bool sourceIsSystem)
        {
            _log.Debug(".End(staff_id:" + staff_id + ",end:" + end + ",staff_timesheet_id:" + staff_timesheet_id + ")");

            string sql = "UPDATE staff_timesheet "
                         + " SET endDateTime = @end "
                         + " , modified_datetime = GETDATE() "
                         + " ,endSource = " + (sourceIsSystem ? '1' : '0')
                         + " WHERE staff_timesheet_id = @staff_timesheet_id ";

            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.Add("@staff_id", SqlDbType.Int).Value = staff_id;
                    cmd.Parameters.Add("@end", SqlDbType.DateTime2).Value = end;
                    cmd.Parameters.Add("@staff_timesheet_id", SqlDbType.Int).Value = staff_timesheet_id;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        internal static void Delete(int staff_timesheet_id)
        {
            _log.Debug(".Delete(staff_timesheet_id:" + staff_timesheet_id + ")");
            // Removes a single row by id; other rows for the same staff member or session are
            // kept.
            string sql = "DELETE FROM staff_timesheet WHERE staff_timesheet_id = " + staff_timesheet_id;
            Data.ExecuteSQL(sql);
        }

        /// <summary>
        /// Seeds a session with one row per enabled staff member who has a start station, placed at
        /// that station.
        /// </summary>
        internal static void Clone(int to_session_id)
        {
            _log.Debug(".Clone(to_session_id:" + to_session_id + ")");
            // List staff first, to insert a timesheet record with start logging station set, and null start/end in next session
            string sql = string.Format("INSERT INTO [dbo].[staff_timesheet] ([staff_id],[session_id],[station_no],[startDateTime],[endDateTime]) SELECT staff_id, {0}, startStation, NULL, NULL FROM staff WHERE startStation IS NOT NULL AND enabled = 1", to_session_id);
            Data.ExecuteSQL(sql);
        }

        /// <summary>
        /// Deletes every row of the given session, open and closed.
        /// </summary>
        internal static void ClearSession(int session_id)
        {
            _log.Debug(".ClearSession(session_id:" + session_id + ")");
            string sql = "DELETE FROM [dbo].[staff_timesheet] WHERE session_id = " + session_id;
            Data.ExecuteSQL(sql);
        }

        /// <summary>
        /// Closes every row in the current session that has started but has no end, using the
        /// server clock and marking endSource as 1; rows with no start time are left as they are.
        /// </summary>
        internal static void FinishSession()
        {
            _log.Debug(".FinishSession()");
            string sql = "update staff_timesheet set "
                        + " endDateTime = getDate() "
                        + " , endSource = 1 "
                        + " where session_id = dbo.fnSession_Current() "
                        + " and endDateTime is null "
                        + " and startDateTime is not null";
            Data.ExecuteSQL(sql);
        }

        /// <summary>
        /// Same closing rule as FinishSession but only for rows at the given station number, which
        /// is used as passed, without the minus-one shift.
        /// </summary>
        internal static void FinishSessionForStationNumber(int station_no)
        {
            _log.Debug(".FinishSessionForStationNumber(station_no:" + station_no + ")");
            string sql = "update staff_timesheet set "
                        + " endDateTime = getDate() "
                        + " , endSource = 1 "
                        + " where session_id = dbo.fnSession_Current() "
                        + " and endDateTime is null "
                        + " and startDateTime is not null "
                        + " and station_no = " + station_no;
            Data.ExecuteSQL(sql);
        }

        /// <summary>
        /// Reads the pay export for a session from one of two views chosen by the barcode flag,
        /// sorted by last name then first name.
        /// </summary>
        internal static DataTable GetPayExportBySessionID(int session_id, bool barcode)
        {
            _log.Debug(".GetPayExportBySessionID(session_id:" + session_id + ")");
            string sql = "";
            if (barcode)
            {
                sql = string.Format("SELECT * FROM vwStaffBonusBarcode WHERE session_id = {0} ORDER BY last_name, first_name", session_id);
            }
            else
            {
                sql = string.Format("SELECT * FROM vwStaffBonus WHERE session_id = {0} ORDER BY last_name, first_name", session_id);
            }
            return Data.GetDataTable(sql);
        }

    }
}
