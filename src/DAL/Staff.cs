/*
 * Reads and writes the staff table, plus per-session data in staff_timesheet and staff_groups.
 * Most listings exclude rows with a negative staff_id through staff_id >= 0. GetByID, GetByRFTag,
 * ExistsByStaffNo and the station updates do not. Several queries use Main.session_id, so their
 * results follow whatever session is set there. Imports match on staff_no through ExistsByStaffNo,
 * then call AddStaff or EditStaff. For startStation, 0 means NULL, and -1 in EditStaff leaves the
 * column unchanged.
 */
using log4net;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace PriroZa.DAL
{
    internal static class Staff
    {
        private static readonly log4net.ILog _log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The adapter opens a closed connection for the fill and closes it again. That is why
        /// callers pass a command on an unopened connection.
        /// </summary>
        private static DataTable FillDataTable(SqlCommand comm)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(comm))
            {
                adapter.Fill(dt);
            }
            return dt;
        }

        internal static DataRow GetByID(int staff_id)
        {
            // Rows[0] throws when no staff row has this id. Negative ids are not filtered out.
            return Data.GetDataTable("SELECT * FROM staff WHERE staff_id = " + staff_id).Rows[0];
        }

        internal static DataTable GetByRFTag(string tag)
        {
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand("SELECT * FROM staff WHERE rftag like '%' + @tag", conn))
            {
                comm.Parameters.AddWithValue("@tag", tag ?? string.Empty);
                return FillDataTable(comm);
            }
        }

        internal static int GetNewest()
        {
            // This is the highest non-negative id, including disabled staff.
            string sql = "SELECT TOP 1 staff_id FROM dbo.staff  where  staff_id >= 0 ORDER BY staff_id DESC ";
            return Data.ExecuteScalarInt(sql);
        }

        /// <summary>
        /// A startStation of 0 means no station and is stored as NULL. The id returned is the one
        /// that this insert gave the row.
        /// </summary>
        internal static int AddStaff(long staff_no, string first_name, string last_name, string idno, int startStation, bool enabled, string rftag, string rfNumber)
        {
            // The log line leaves out rftag and rfNumber.
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(staff_no:{staff_no},first_name:{first_name},last_name:{last_name},idno:{idno},startStation:{startStation},enabled:{enabled})");

            string sql = "INSERT INTO [staff] " +
                        "         ([staff_no],[first_name],[last_name],[idno],[startStation],[enabled],[modified_datetime],[rftag],[rfid_number]" +
                        "      ) " +
                        " VALUES" +
                        "      (@staff_no" +
                        "      ,@first_name" +
                        "      ,@last_name" +
                        "      ,@idno" +
                        "      ,@startStation" +
                        "      ,@enabled" +
                        "      ,GETDATE(),@rftag,@rfnumber" +
                        "      ); SELECT SCOPE_IDENTITY()";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand(sql, conn))
            {

                comm.Parameters.Add("@staff_no", SqlDbType.BigInt).Value = staff_no;
                comm.Parameters.Add("@first_name", SqlDbType.NVarChar, 50).Value = first_name;
                comm.Parameters.Add("@last_name", SqlDbType.NVarChar, 50).Value = last_name;
                comm.Parameters.Add("@idno", SqlDbType.NVarChar, 15).Value = idno;
                // The string arguments must be non-null. That is why the imports pass empty
                // strings for missing tags.
                comm.Parameters.Add("@rftag", SqlDbType.NVarChar, 6).Value = rftag;
                comm.Parameters.Add("@rfnumber", SqlDbType.NVarChar, 20).Value = rfNumber;

                // Only 0 maps to NULL. Unlike in EditStaff, -1 has no special meaning here and is
                // stored as given.
                if (startStation == 0)
                {
                    comm.Parameters.Add("@startStation", SqlDbType.Int).Value = DBNull.Value;
                }
                else
                {
                    comm.Parameters.Add("@startStation", SqlDbType.Int).Value = startStation;
                }
                comm.Parameters.Add("@enabled", SqlDbType.Bit).Value = enabled;


                conn.Open();
                comm.Prepare();
                // SCOPE_IDENTITY gives the id this insert made, whatever other clients insert.
                return Convert.ToInt32(comm.ExecuteScalar());
            }
        }

        internal static DataTable GetAll(bool showDisabled)
        {
            // CurrentStation is worked out per row by a server function, beside the staff columns.
            string sql = "SELECT *, dbo.fnStaffTimesheet_CurrentStation(staff_id) AS CurrentStation " +
                         "FROM staff where staff_id >= 0 ";

            if (!showDisabled)
            {
                // With showDisabled false, only enabled staff are returned.
                sql += " AND enabled = 1";
            }

            return Data.GetDataTable(sql);
        }

        internal static DataTable GetAllForGrader(bool showDisabled, int startStation)
        {
            string sql = "SELECT *, dbo.fnStaffTimesheet_CurrentStation(staff_id) AS CurrentStation " +
                         "FROM staff ";

            // startStation is compared for equality, so staff whose startStation is NULL are never
            // listed, even with showDisabled.
            sql += " WHERE startStation = " + startStation + " and staff_id >= 0";

            if (!showDisabled)
            {
                sql += " AND enabled = 1";
            }

            return Data.GetDataTable(sql);
        }

        internal static DataTable GetAllForGraderCurrent(bool showDisabled, int startStation)
        {
            // Lists staff who have a timesheet row in the current server session with no
            // endDateTime, and whose current station equals startStation - 1. For example,
            // startStation 3 matches current station 2. DISTINCT includes st.modified_datetime, so
            // someone with two open timesheet rows at different times appears twice. The result is
            // ordered earliest first.
            string sql = "SELECT distinct s.*, dbo.fnStaffTimesheet_CurrentStation(s.staff_id) AS CurrentStation , st.modified_datetime " +
                         " FROM staff s " +
                          " inner join staff_timesheet st " +
                            " on s.staff_id = st.staff_id " +
                          " WHERE 1 = 1 " +
                          " and st.session_id = dbo.fnSession_Current() " +
                          " AND dbo.fnStaffTimesheet_CurrentStation(s.staff_id) = " + (startStation - 1) +
                          " and st.endDateTime is null " +
                          " order by st.modified_datetime";
            


            return Data.GetDataTable(sql);
        }

        /// <summary>
        /// Filters after the first are joined with OR, and the filters are grouped in brackets,
        /// so "enabled = 1 and staff_id &gt;= 0" applies to every match.
        /// </summary>
        internal static DataTable GetAll(string nameFilter, string refFilter, string rftagFilter, string rfnumberFilter, string idNumberFilter)
        {
            string sql = "SELECT *, dbo.fnStaffTimesheet_CurrentStation(staff_id) AS CurrentStation " +
                         "FROM staff ";

            sql += " WHERE enabled = 1 and staff_id >= 0";
            bool catFilterAdded = false;

            // The command gets its text only after all filters are appended. The connection is
            // opened by the adapter in FillDataTable.
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand())
            {
                comm.Connection = conn;

                // A filter is used only when it is non-null and non-empty, and its value is
                // trimmed afterwards. A filter of spaces only therefore passes this test, becomes
                // empty, and matches every row with a value in that column.
                if (nameFilter != null && nameFilter.Length > 0)
                {
                    // The name filter matches anywhere in the trimmed first or last name. The
                    // other filters are prefix matches. Example: name "an" with ref "12" gives
                    // enabled = 1 and staff_id >= 0 and (a name containing "an" or staff_no
                    // starting with 12).
                    sql += "and ( ( LTRIM(RTRIM(first_name)) like '%' + @nameFilter + '%' ";
                    sql += "or LTRIM(RTRIM(last_name)) like '%' + @nameFilter + '%'  ) ";
                    comm.Parameters.AddWithValue("@nameFilter", nameFilter.Trim());
                    catFilterAdded = true;
                }
                if (refFilter != null && refFilter.Length > 0)
                {
                    sql += (!catFilterAdded ? " and ( " : " or ") + " staff_no like @refFilter + '%' ";
                    comm.Parameters.AddWithValue("@refFilter", refFilter.Trim());
                    catFilterAdded = true;
                }
                if (rftagFilter != null && rftagFilter.Length > 0)
                {
                    sql += (!catFilterAdded ? " and ( " : " or ") + " rftag like @rftagFilter + '%' ";
                    comm.Parameters.AddWithValue("@rftagFilter", rftagFilter.Trim());
                    catFilterAdded = true;
                }
                if (rfnumberFilter != null && rfnumberFilter.Length > 0)
                {
                    sql += (!catFilterAdded ? " and ( " : " or ") + " rfid_number like @rfnumberFilter + '%' ";
                    comm.Parameters.AddWithValue("@rfnumberFilter", rfnumberFilter.Trim());
                    catFilterAdded = true;
                }
                if (idNumberFilter != null && idNumberFilter.Length > 0)
                {
                    sql += (!catFilterAdded ? " and ( " : " or ") + " idno like @idNumberFilter + '%' ";
                    comm.Parameters.AddWithValue("@idNumberFilter", idNumberFilter.Trim());
                    catFilterAdded = true;
                }

                // The closing bracket is added only when an opening one was written. With no
                // filters, every enabled, non-negative staff row is returned.
                if (catFilterAdded)
                    sql += ") ";
                comm.CommandText = sql;
                return FillDataTable(comm);
            }
        }

        internal static void EditStaff(long staff_no, string first_name, string last_name, string idno, int startStation, bool enabled, int staff_id, string rfTag, string rfNumber)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(staff_no:{staff_no},first_name:{first_name},last_name:{last_name},idno:{idno},startStation:{startStation},enabled:{enabled},staff_id:{staff_id}, rfnumber: {rfNumber})");

            string sql = "UPDATE staff SET staff_no = @staff_no " +
                         ",first_name = @first_name " +
                         ",last_name = @last_name " +
                         ",idno = @idno " +
                         ",rftag = @rftag " +
                         ",rfid_number = @rfNumber ";
            //if we've got a value for startStation, allow it to be changed on edit. 
            //otherwise leave as is
            if (startStation != -1)
            {
                // The SET clause and the @startStation parameter depend on the same condition, so
                // the SQL text and the parameters stay in step.
                sql += ",startStation = @startStation ";
            }
            sql += ",enabled = @enabled " +
                         ",modified_datetime = GETDATE() " +
                         "WHERE staff_id = @staff_id ";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand(sql, conn))
            {

                // The string arguments must be non-null for the same reason as in AddStaff.
                comm.Parameters.Add("@staff_no", SqlDbType.BigInt).Value = staff_no;
                comm.Parameters.Add("@first_name", SqlDbType.NVarChar, 50).Value = first_name;
                comm.Parameters.Add("@last_name", SqlDbType.NVarChar, 50).Value = last_name;
                comm.Parameters.Add("@idno", SqlDbType.NVarChar, 15).Value = idno;
                comm.Parameters.Add("@rftag", SqlDbType.NVarChar, 6).Value = rfTag;
                comm.Parameters.Add("@rfNumber", SqlDbType.NVarChar, 20).Value = rfNumber;

                //same rules for startstation, if != -1, allow to be changed
                if (startStation != -1)
                {
                    if (startStation == 0)
                    {
                        comm.Parameters.Add("@startStation", SqlDbType.Int).Value = DBNull.Value;
                    }
                    else
                    {
                        comm.Parameters.Add("@startStation", SqlDbType.Int).Value = startStation;

                    }
                    
                }

                comm.Parameters.Add("@enabled", SqlDbType.Bit).Value = enabled;
                // An id with no row updates nothing, and no error is raised.
                comm.Parameters.Add("@staff_id", SqlDbType.Int).Value = staff_id;

                conn.Open();
                comm.Prepare();
                comm.ExecuteNonQuery();
            }
        }

        internal static void ImportStaff(long staff_no, string first_name, string last_name, string idno, out bool edit)
        {
            _log.Debug($".ImportStaff(staff_no:{staff_no},first_name:{first_name},last_name:{last_name},idno:{idno})");

            int existing_staff_id;

            //search by existing staff number
            if (!ExistsByStaffNo(staff_no, 0, out existing_staff_id))
            {
                //if not exists add

                AddStaff(staff_no, first_name, last_name, idno, 0, true, "", "");
                // edit tells the caller whether an existing row was updated (true) or a new one
                // inserted (false).
                edit = false;
            }
            else
            {
                //if exists then edit with existing ID number, keeping its stored tag
                DataRow existing = GetByID(existing_staff_id);
                // startStation -1 leaves the station as it is, and enabled is true, so importing
                // re-enables a disabled member. A NULL rftag or rfid_number is read back through
                // ToString as an empty string and written as that.
                EditStaff(staff_no, first_name, last_name, idno, -1, true, existing_staff_id, existing["rftag"].ToString(), existing["rfid_number"].ToString());
                edit = true;
            }
        }

        internal static void ImportStaff(long staff_no, string first_name, string last_name, string idno, string rfid, string rfNumber, out bool edit)
        {
            _log.Debug($".ImportStaff(staff_no:{staff_no},first_name:{first_name},last_name:{last_name},idno:{idno}, rfid:{rfid}, rfnumber: {rfNumber})");

            int existing_staff_id;

            //search by existing staff number
            if (!ExistsByStaffNo(staff_no, 0, out existing_staff_id))
            {
                //if not exists add

                AddStaff(staff_no, first_name, last_name, idno, 0, true, rfid, rfNumber);
                // A new member is added enabled, with no start station and the given tag values.
                edit = false;
            }
            else
            {
                //if exists then edit with existing ID number
                EditStaff(staff_no, first_name, last_name, idno, -1, true, existing_staff_id, rfid, rfNumber);
                // The supplied tag values overwrite the stored ones, even when they are empty.
                edit = true;
            }
        }

        internal static void DisableAllCurrentInactiveStaff()
        {
            _log.Debug(".DisableAllCurrentInactiveStaff()");
            // Every non-negative staff member with no timesheet row in Main.session_id is
            // disabled. Members who are already disabled also get modified_datetime refreshed.
            string sql = "UPDATE staff " +
                         " SET enabled = 0 " +
                         " ,modified_datetime = GETDATE() " +
                         " WHERE staff_id NOT IN (SELECT DISTINCT staff_id " +
                                                   " FROM staff_timesheet " +
                                                   " WHERE session_id = " + Main.session_id + 
                                                 ") " +
                         " AND staff_id >= 0";

            Data.ExecuteSQL(sql);
        }

        internal static void updateCurrentStation(int staff_id, int network_id) {
            _log.Debug(".updateCurrentStation(staff_id:" + staff_id + ",network_id:" + network_id + ")");
            // Unlike AddStaff and EditStaff, network_id 0 is stored as 0 here, not as NULL.
            string sql = "UPDATE staff " +
                         " SET StartStation = " + network_id +
                         " ,modified_datetime = GETDATE() " +
                         " WHERE staff_id = " + staff_id;

            Data.ExecuteSQL(sql);
        }

        internal static void updateCurrentStationByStaffNumber(int staff_number, int network_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}()");
            // Every row with this staff_no is updated. The log line does not record the arguments.
            string sql = "UPDATE staff " +
                         " SET StartStation = " + network_id +
                         " ,modified_datetime = GETDATE() " +
                         " WHERE staff_no = " + staff_number;

            Data.ExecuteSQL(sql);
        }

        internal static bool IsAssignedStation(int staff_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(staff_id:{staff_id})");
            // A member counts as assigned once they have any timesheet row in the current session,
            // whether that row is open or ended.
            string sql = $"SELECT COUNT(*) FROM staff_timesheet WHERE session_id = {Main.session_id} AND staff_id = {staff_id} ";
            return Data.ExecuteScalarInt(sql) > 0;
        }

        internal static bool ExistsByStaffNo(long staff_no, int? exclude_id, out int staff_id)
        {
            //search for existing staff number and return
            string sql = "SELECT COUNT(*) FROM staff WHERE staff_no = " + staff_no;

            // exclude_id 0 means no exclusion. Example: staff_no 500 with exclude_id 7 gives
            // "SELECT COUNT(*) FROM staff WHERE staff_no = 500 AND staff_id <> 7".
            if (exclude_id != 0)
            {
                sql += " AND staff_id <> " + exclude_id;
            }

            if (Data.ExecuteScalarInt(sql) > 0)
            {
                // The same filter, excluded id included, picks the id returned.
                staff_id = Data.ExecuteScalarInt(sql.Replace("COUNT(*)", "TOP 1 staff_id"));
                return true;
            }
            else
            {
                // staff_id is 0 whenever no match is found.
                staff_id = 0;
                return false;
            }
        }

        internal static void Disable(int staff_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(staff_id:{staff_id})");

            // This is a soft disable. The row remains, and the listings that filter on enabled = 1
            // stop showing it.
            string sql = "UPDATE staff SET enabled = 0 " +
                         " ,modified_datetime = GETDATE() WHERE staff_id = " + staff_id;

            Data.ExecuteSQL(sql);
        }

        internal static DataTable GetTimesheet(int staff_id)
        {
            // Returns the member's timesheet rows for Main.session_id only, oldest start first.
            string sql = $"SELECT *" +
                         $" FROM staff_Timesheet " +
                         $" WHERE session_id = {Main.session_id} " +
                         $"   AND staff_id = {staff_id} " +
                         $" ORDER BY startDateTime ASC ";
            return Data.GetDataset(sql).Tables[0];
        }

        public static DataTable StaffInGroup(int session, int group)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(session:{session},group:{group})");

            // Uses the session passed in, not Main.session_id. Each row holds the staff_groups
            // columns followed by the member's staff columns.
            string sql = $"select * from staff_groups a join staff b on a.staff_id = b.staff_id where session_id = {session} and group_num = {group}";
            return Data.GetDataset(sql).Tables[0];
        }

        public static void StaffRotateLines(int session)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(session:{session})");

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand("sp_staff_rotatelines", conn)
            {
                CommandType = CommandType.StoredProcedure
            })
            {
                // The procedure receives the session id as @insessionid and does the rotation on
                // the server.
                comm.Parameters.Add(new SqlParameter("@insessionid", session));
                conn.Open();
                comm.ExecuteNonQuery();
            }
        }

        internal static void RemoveStartingStationByGraderID(int grader_id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(grader_id:{grader_id})");

            // The station number comes back as text and is placed straight into the SQL. Every
            // staff member whose startStation equals it has the start station cleared to NULL.
            string stationStr = Graders.GetStationNumber(grader_id);

            string sql = "UPDATE staff SET startStation = NULL " +
                         " ,modified_datetime = GETDATE() WHERE startStation = " + stationStr;
            Data.ExecuteSQL(sql);
        }


    }
}
