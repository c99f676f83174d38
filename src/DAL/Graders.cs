/*
 * Reads and writes grader data for a session: grader rows, their pack instruction status,
 * production records and single fields. It queries the vwGraders view and the graders,
 * grader_pack_instructions and logs tables, either through the Data helpers or through its own
 * SqlConnection built from the settings connection string. Several methods take the session from
 * Main.session_id rather than from a parameter. UpdateGraderInstructionLibrary creates the 'New'
 * pack rows that the status, number and checksum updates later change. UpdateGraderCleared sets
 * clearedDateTime, which AddProductionLog requires before it accepts records, and
 * ClearProductionStats marks logs cleared so GetProductionBySession stops summing them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using log4net;

namespace PriroZa.DAL
{
    static class Graders
    {
        #region " Declarations "

        /// <summary>
        /// The logger is named after the declaring type, so every Debug line below is filed under
        /// Graders.
        /// </summary>
        static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Picks the SQL parameter type that UpdateGraderField binds the text value as; the
        /// explicit numbers keep each member's value fixed.
        /// </summary>
        internal enum FieldType
        {
            Decimal83 = 0,
            TinyInt = 1,
            Int = 2,
            Char5 = 3,
            Varchar28 = 4,
            Varchar10 = 5,
            Boolean = 6
        }

        #endregion

        #region " MS SQL "

        /// <summary>
        /// With showDisabled true no enabled filter is appended, so disabled graders come back too.
        /// </summary>
        public static DataTable GetGradersBySession(int session_id, bool showDisabled)
        {
            _log.Debug(".GetGradersBySession(session_id:" + session_id.ToString() + ")");
            string enabled = showDisabled ? "" : " AND enabled = 1";
            string SQL = string.Format("SELECT * FROM  vwGraders WHERE session_id = {0}" + enabled, session_id);
            return Data.GetDataset(SQL).Tables[0];
        }

        /// <summary>
        /// Copies every grader of one session into another, matched to the new session's station by
        /// station_no. The LEFT OUTER JOIN keeps a grader even when the target session has no
        /// station with that number; its station_id is then NULL. Every copied row gets status
        /// 'Load' and keeps its enabled flag.
        /// </summary>
        public static void CloneGraders(int from_session_id, int to_session_id)
        {
            _log.Debug(".CloneGraders(from_session_id:" + from_session_id.ToString() + ",to_session_id:" + to_session_id.ToString() + ")");
            string SQL = string.Format(
            @"INSERT INTO [dbo].[graders] ([station_id],[network_id],[status],[enabled]) 
              SELECT s.station_id, g.network_id, 'Load', g.enabled
              FROM vwGraders g
               LEFT OUTER JOIN vwStations s ON s.session_id = {0} AND s.station_no = g.station_no
              WHERE g.session_id = {1}
              ORDER BY network_id
            ",to_session_id,from_session_id);
            Data.ExecuteSQL(SQL);
        }
        /// <summary>
        /// Returns dataset containing graders with server_id  and enabled status
        /// </summary>
        /// <param name="session">Session #</param>
        /// <returns>Dataset</returns>
        public static DataSet GetGraders_BySession(int session)
        {
            _log.Debug(".GetGraders_BySession(session:" + session.ToString() + ")");
            string SQL =
            string.Format(
            @"SELECT [grader_id], [session_id], [network_id]
                    ,[station_no], [line_num], [status]
                    , [enabled], [server_id], [clearedDateTime] 
             FROM vwGraders WHERE session_id = {0} ", session);
            return Data.GetDataset(SQL);
        }

        /// <summary>
        /// Only enabled graders of the current Main.session_id are returned, as a single network_id
        /// column.
        /// </summary>
        public static DataSet GetGraders_ByServer(int server)
        {
            string SQL =
            string.Format(
            @"SELECT [network_id] 
             FROM vwGraders 
             WHERE server_id = {0} 
               AND enabled = 1 
               AND session_id = {1} ", server, Main.session_id);
            return Data.GetDataset(SQL);
        }

        /// <summary>
        /// The grader text is bound as a SmallInt, so it must convert to a number in that range
        /// when the command runs. ExecuteScalar gives null when no row matches, and
        /// Convert.ToString turns that or a NULL server_id into an empty string instead of null.
        /// </summary>
        public static string GetGraderServer(int session, string grader)
        {
            _log.Debug(".GetGraderServer(session:" + session.ToString() + ",grader:" + grader + ")");
            string SQL = "select server_id from dbo.vwGraders where session_id = @session_id and network_id = @network_id";
            using (var conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (var cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = session;
                    cmd.Parameters.Add("@network_id", SqlDbType.SmallInt).Value = grader;
                    conn.Open();
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// One row per instruction of the group for that grader, in the group's order_id order. The
        /// LEFT JOIN keeps instructions that have no grader_pack_instructions row; their status is
        /// NULL.
        /// </summary>
        public static DataSet GetGraderGroupsInstructions(int group_id, int network_id)
        {
             _log.Debug(".GetGraderGroupsInstructions(group_id:" + group_id.ToString() + ",network_id:" + network_id.ToString() + ")");
             string SQL =
              string.Format(
              @"SELECT 
                    grpi.instruction_id, grpi.block_id, pl.product_name, 
                    CASE
                      WHEN (grpi.order_id <> ISNULL(grdpi.num, 10)) AND (grdpi.status = 'Success') THEN 'Saved'
                      ELSE grdpi.status
                    END AS status, 
                    grd.server_id,
                    grp.group_id
                FROM dbo.group_instructions grpi
                  INNER JOIN dbo.pack_library pl ON grpi.instruction_id = pl.pack_library_id
                  INNER JOIN dbo.grader_group ggrp ON grpi.group_id = ggrp.group_id
                    AND ggrp.network_id = {1}
                  INNER JOIN groups grp ON grpi.group_id = grp.group_id
                  INNER JOIN vwGraders grd ON grp.session_id = grd.session_id
                    AND ggrp.network_id = grd.network_id
                  LEFT OUTER JOIN dbo.grader_pack_instructions grdpi ON pl.pack_library_id = grdpi.pack_library_id
                    AND grdpi.network_id = grd.network_id
                WHERE grpi.group_id = {0}
                ORDER BY grpi.order_id ASC
              ", group_id, network_id);
             return Data.GetDataset(SQL);
        }

        /// <summary>
        /// Only rows in status 'Success' or 'Saved' are read. Other statuses are treated like a
        /// missing row and return whatever Data.ExecuteScalarInt gives for no result.
        /// </summary>
        public static int GetGraderInstructionChecksum(int pack_id, int  network_id)
        {
            _log.Debug(".GetGraderInstructionChecksum(pack_id:" + pack_id.ToString() + ",network_id:" + network_id.ToString() + ")");
            string SQL = string.Format("select checksum " +
                " from grader_pack_instructions " +
                " where network_id = {0} and pack_library_id = {1} and (status = 'Success' or status = 'Saved') ", network_id, pack_id);
            return Data.ExecuteScalarInt(SQL);
        }

        /// <summary>
        /// The session comes from Main.session_id, so the answer follows whichever session is
        /// current.
        /// </summary>
        public static string GetStationNumber(int network_id)
        {
            _log.Debug(".GetStationNumber(network_id:" + network_id.ToString() + ")");
            string SQL = string.Format("select station_no " +
               " from vwGraders where network_id = {0} and session_id = {1} ", network_id, Main.session_id);
            return Data.ExecuteScalarStr(SQL);
        }

        /// <summary>
        /// The row is found by grader (network_id) and pack together. A null status is stored as an
        /// empty string, not NULL.
        /// </summary>
        public static void UpdateGraderInstructionStatus(int id, string status, int pack)
        {
            _log.Debug(".UpdateGraderInstructionStatus(id:" + id.ToString() + ",status:" + status + ",pack:" + pack.ToString() + ")");
            string SQL = "update dbo.grader_pack_instructions set status = @status " +
                " where  network_id = @network_id and pack_library_id = @pack_library_id";
            using (var conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (var cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.Add("@status", SqlDbType.VarChar).Value = status ?? string.Empty;
                    cmd.Parameters.Add("@network_id", SqlDbType.Int).Value = id;
                    cmd.Parameters.Add("@pack_library_id", SqlDbType.Int).Value = pack;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Frees a slot number: any of this grader's pack rows holding num loses it (set to NULL).
        /// </summary>
        public static void UpdateGraderInstructionNum(int network_id, int num)
        {
            _log.Debug(".UpdateGraderInstructionNum(network_id:" + network_id.ToString() + ",num:" + num.ToString() + ")");
            string SQL = string.Format("update dbo.grader_pack_instructions set num = NULL " +
                  " where num = {0} and network_id = {1}", num, network_id);
            Data.ExecuteSQL(SQL);
        }
        /// <summary>
        /// The slot is freed first and then given to this pack, so at most one of the grader's
        /// packs ends up holding num. Doing it in the other order would clear the number just
        /// written.
        /// </summary>
        public static void UpdateGraderInstructionStatusNum(int id, string status, int num,int pack)
        {
            _log.Debug(".UpdateGraderInstructionStatusNum(id:" + id.ToString() + ",status:" + status + ",num:" + num.ToString() + ",pack:" + pack.ToString() + ")");
            UpdateGraderInstructionNum(id, num);
            string SQL = "update dbo.grader_pack_instructions set status = @status, num = @num" +
                  " where  network_id = @network_id and pack_library_id = @pack_library_id";
            using (var conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (var cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.Add("@status", SqlDbType.VarChar).Value = status ?? string.Empty;
                    cmd.Parameters.Add("@num", SqlDbType.Int).Value = num;
                    cmd.Parameters.Add("@network_id", SqlDbType.Int).Value = id;
                    cmd.Parameters.Add("@pack_library_id", SqlDbType.Int).Value = pack;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Unlike the other updates, this one finds the row by its grader_pack_instructions_id. It
        /// stamps checksumStamp with the database server's clock.
        /// </summary>
        public static void UpdateGraderPackInstructionStatusSave(int id, string status, int checksum)
        {
            _log.Debug(".UpdateGraderPackInstructionStatusSave(id:" + id.ToString() + ",status:" + status + ",checksum:" + checksum.ToString() + ")");
            string SQL = "update dbo.grader_pack_instructions set status = @status, checksum = @checksum, " +
                  " checksumStamp = GETDATE() where grader_pack_instructions_id = @id";
            using (var conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (var cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.Add("@status", SqlDbType.VarChar).Value = status ?? string.Empty;
                    cmd.Parameters.Add("@checksum", SqlDbType.Int).Value = checksum;
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = id;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Update grader_pack_instructions with new instructions
        /// </summary>
        public static void UpdateGraderInstructionLibrary()
        {
            // Adds a 'New' row for every pack × grader pair that is missing. The source is a cross
            // join of the whole library with the current session's graders: 3 packs and 4 graders
            // give 12 pairs. With no WHEN MATCHED clause, existing rows and their status are left
            // alone.
            _log.Debug(".UpdateGraderInstructionLibrary()");
            string SQL = string.Format(
    @"MERGE INTO dbo.grader_pack_instructions AS Target
        USING (
		SELECT pl.pack_library_id, g.network_id 
		FROM dbo.pack_library pl, vwGraders g 
		WHERE g.session_id = {0} 
	) AS Source
    ON Target.pack_library_id = Source.pack_library_id AND Target.network_id = Source.network_id
    WHEN NOT MATCHED THEN
    INSERT (network_id, pack_library_id, status)
        VALUES (Source.network_id, Source.pack_library_id, 'New');",Main.session_id);
            // Runs before the delete, so pairs for packs just removed from the library are never
            // inserted.
            Data.ExecuteSQL(SQL);

            // delete instructions that are no longer in the library
            Data.ExecuteSQL(@"delete FROM dbo.grader_pack_instructions where pack_library_id not in ( select pack_library_id from dbo.pack_library )");
        }

        #endregion

        /// <summary>
        /// The view join limits the update to graders that appear in the current Main.session_id.
        /// Setting clearedDateTime is what later lets AddProductionLog accept records for this
        /// grader.
        /// </summary>
        public static void UpdateGraderCleared(string network_id)
        {
            string SQL = 
@"UPDATE g SET g.clearedDateTime = GETDATE() 
        ,g.status = 'Clear' FROM graders g 
  INNER JOIN vwGraders v ON v.session_id = @session_id 
    AND g.network_id = v.network_id WHERE g.network_id = @network_id ";

            using (var conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (var cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = Main.session_id;
                    cmd.Parameters.Add("@network_id", SqlDbType.SmallInt).Value = network_id;
                    conn.Open();
                    // Prepare needs every parameter to have a known size; Int and SmallInt are
                    // fixed-size, so nothing extra is set.
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }

        }
        /// <summary>
        /// Marks the grader's logs in the session as cleared. GetProductionBySession sums only
        /// cleared = 0 rows, so its totals go back to zero. The string network_id is converted to
        /// SmallInt when the command runs.
        /// </summary>
        public static void ClearProductionStats(int session_id, string network_id)
        {
            _log.Debug(".ClearProductionStats(session_id:" + session_id.ToString() + ",network_id:" + network_id + ")");
            string SQL = @"UPDATE dbo.logs SET cleared = 1 WHERE session_id = @session_id 
  AND network_id = @network_id "; 
            using (var conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (var cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = session_id;
                    cmd.Parameters.Add("@network_id", SqlDbType.SmallInt).Value = network_id;
                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The graderid argument is matched against network_id, and the view join restricts the
        /// change to the current session.
        /// </summary>
        internal static void UpdateCurrentGroup(int graderid, int group_id)
        {
            _log.Debug(".UpdateCurrentGroup(graderid:" + graderid.ToString() + ",group_id:" + group_id.ToString() + ")");
            string SQL = string.Format(
                @"UPDATE g SET current_group_id = {0} 
                FROM graders g
                  INNER JOIN vwGraders v ON g.grader_id = v.grader_id
                WHERE g.network_id = {1}
                  AND v.session_id = {2}",group_id,graderid, Main.session_id);
            Data.ExecuteSQL(SQL);
        }
        
        /// <summary>
        /// The flag is spliced in as the literal 1 or 0. The row is chosen by network_id within
        /// Main.session_id.
        /// </summary>
        internal static void UpdateRFIDEnabledFlag(int graderid, bool rfidEnabled)
        {
            _log.Debug(".UpdateRFIDEnabledFlag(graderid:" + graderid.ToString() + ",rfidEnabled:" + rfidEnabled.ToString() + ")");
            string SQL = string.Format(
                @"UPDATE g SET rfid = " + (rfidEnabled ? "1" : "0") + "FROM graders g INNER JOIN vwGraders v ON g.grader_id = v.grader_id WHERE g.network_id = {0} AND v.session_id = {1}", graderid, Main.session_id);
            Data.ExecuteSQL(SQL);
        }

        /// <summary>
        /// True only when the first matching row's rfid, cast to int, equals 1.
        /// </summary>
        internal static bool isGraderRFIDEnabled(int graderid)
        {
            string SQL = string.Format(
                @"SELECT top 1 cast(rfid as int)FROM vwGraders g WHERE g.network_id = {0} AND g.session_id = {1}", graderid, Main.session_id);
            return Data.ExecuteScalarInt(SQL) == 1;
        }
        
        /// <summary>
        /// The statement has no WHERE clause, so the flag is written to every row in graders
        /// whatever the session. The format arguments have no placeholders to fill.
        /// </summary>
        internal static void UpdateAllRFIDEnabledFlag(int graderid, bool rfidEnabled)
        {
            string SQL =
           string.Format(
                @"UPDATE g SET rfid = " + (rfidEnabled ? "1" : "0") + "FROM graders g ", graderid, Main.session_id);
            Data.ExecuteSQL(SQL);
        }


        /// <summary>
        /// Same shape as UpdateGraderCleared, but the session is passed in instead of read from
        /// Main.session_id.
        /// </summary>
        public static void UpdateGraderAckTime(int session_id, int network_id)
        {
            string SQL =
@"UPDATE g SET g.ackDateTime = GETDATE() FROM graders g 
  INNER JOIN vwGraders v ON v.session_id = @session_id 
    AND g.network_id = v.network_id WHERE g.network_id = @network_id ";

            using (var conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (var cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = session_id;
                    cmd.Parameters.Add("@network_id", SqlDbType.SmallInt).Value = network_id;
                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }

        }

        /// <summary>
        /// Stores one production record of a grader (an XST answer). It is kept only when the
        /// grader belongs to the session, has had its stats cleared in it, and the same record
        /// (grader and its time stamp) is not stored yet. The pack instruction's block comes from
        /// the group set on the grader. Returns true when the record was stored.
        /// </summary>
        internal static bool AddProductionLog(int session_id, int network_id, DateTime recorded, int pack_library_id, int units, decimal weight, decimal waste, string tag)
        {
            _log.Debug(".AddProductionLog(network_id:" + network_id + ",recorded:" + recorded + ",pack_library_id:" + pack_library_id + ",units:" + units + ")");
            // The INSERT…SELECT adds a row only if the view holds the grader in the session with a
            // non-NULL clearedDateTime and no log has the same session, grader and recorded time.
            // MAX picks one block_id when the pack appears in several blocks of the current group,
            // and it is NULL when it appears in none.
            object stored = Data.ExecuteScalar(
@"INSERT INTO dbo.logs (session_id, network_id, station_no, pack_library_id, block_id, units, weight, waste, tag, recorded, log_datetime, cleared)
  SELECT v.session_id, v.network_id, v.station_no, @pack_library_id,
         (SELECT MAX(gi.block_id) FROM dbo.group_instructions gi WHERE gi.group_id = v.current_group_id AND gi.instruction_id = @pack_library_id),
         @units, @weight, @waste, @tag, @recorded, GETDATE(), 0
  FROM vwGraders v
  WHERE v.session_id = @session_id AND v.network_id = @network_id AND v.clearedDateTime IS NOT NULL
    AND NOT EXISTS (SELECT 1 FROM dbo.logs l WHERE l.session_id = @session_id AND l.network_id = @network_id AND l.recorded = @recorded);
  SELECT COUNT(*) FROM dbo.logs WHERE session_id = @session_id AND network_id = @network_id AND recorded = @recorded",
                Data.Param("@session_id", SqlDbType.Int, session_id),
                Data.Param("@network_id", SqlDbType.SmallInt, network_id),
                Data.Param("@pack_library_id", SqlDbType.Int, pack_library_id),
                Data.Param("@units", SqlDbType.Int, units),
                new SqlParameter("@weight", SqlDbType.Decimal) { Precision = 8, Scale = 3, Value = weight },
                new SqlParameter("@waste", SqlDbType.Decimal) { Precision = 8, Scale = 3, Value = waste },
                Data.Param("@tag", SqlDbType.VarChar, tag),
                Data.Param("@recorded", SqlDbType.DateTime, recorded));
            // COUNT runs after the insert. It is above zero both when this call stored the row and
            // when an identical record was already there; zero means the grader was not in the
            // session or not cleared.
            return stored != null && stored != DBNull.Value && Convert.ToInt32(stored) > 0;
        }

        /// <summary>
        /// Per grader of the session, what it has packed since its stats were cleared: units, kg
        /// packed and kg of waste, from the production records.
        /// </summary>
        internal static DataTable GetProductionBySession(int session_id)
        {
            // The LEFT JOIN with ISNULL gives a grader with no uncleared logs 0 units, weight and
            // waste instead of dropping it. Only enabled graders are listed. line_num is grouped
            // so it can order the result by line, then station.
            return Data.GetDataTable(
@"SELECT v.line_name, v.station_no, v.network_id, v.server_id, v.status, v.xstDateTime,
         ISNULL(SUM(l.units), 0) AS units, ISNULL(SUM(l.weight), 0) AS weight, ISNULL(SUM(l.waste), 0) AS waste
  FROM vwGraders v
    LEFT OUTER JOIN dbo.logs l ON l.session_id = v.session_id AND l.network_id = v.network_id AND l.cleared = 0
  WHERE v.session_id = @session_id AND v.enabled = 1
  GROUP BY v.line_name, v.line_num, v.station_no, v.network_id, v.server_id, v.status, v.xstDateTime
  ORDER BY v.line_num, v.station_no",
                Data.Param("@session_id", SqlDbType.Int, session_id));
        }

        /// <summary>
        /// Sets one column, named by field, on the grader's row in the current session. The value
        /// arrives as text and is parsed according to type.
        /// </summary>
        internal static void UpdateGraderField(int network_id, string field, string value, FieldType type)
        {
            _log.Debug(".UpdateGraderField(network_id:" + network_id.ToString() + ",field:" + field + ",value:" + value + ")");
            string SQL = @"UPDATE g SET g.{0} = @value FROM graders g 
  INNER JOIN vwGraders v ON g.grader_id = v.grader_id 
    WHERE v.session_id = @session_id 
  AND g.network_id = @network_id ";
            // QuoteIdentifier brackets the column name and escapes any ']' in it, so field can
            // only name a column, not add SQL.
            SQL = string.Format(SQL, new SqlCommandBuilder().QuoteIdentifier(field ?? string.Empty));
            using (var conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (var cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = Main.session_id;
                    cmd.Parameters.Add("@network_id", SqlDbType.SmallInt).Value = network_id;
                    switch (type)
                    {
                        // Precision and Scale have to be set before Prepare, which rejects a
                        // Decimal parameter without them. decimal.Parse uses the current culture
                        // and throws FormatException on bad text before any connection is opened.
                        case FieldType.Decimal83:
                            cmd.Parameters.Add("@value", SqlDbType.Decimal);
                            cmd.Parameters["@value"].Precision = 8;
                            cmd.Parameters["@value"].Scale = 3;
                            cmd.Parameters["@value"].Value = decimal.Parse(value);
                            break;
                        case FieldType.TinyInt:
                            // int.Parse accepts any int, but TinyInt holds 0–255, so larger or
                            // negative values fail only when the command runs.
                            cmd.Parameters.Add("@value", SqlDbType.TinyInt).Value = int.Parse(value);
                            break;
                        case FieldType.Int:
                            cmd.Parameters.Add("@value", SqlDbType.Int).Value = int.Parse(value);
                            break;
                        case FieldType.Char5:
                            // Char and VarChar get explicit lengths because Prepare requires a
                            // size for variable-length parameters. Char(5) pads shorter text with
                            // spaces.
                            cmd.Parameters.Add("@value", SqlDbType.Char, 5).Value = value;
                            break;
                        case FieldType.Varchar28:
                            cmd.Parameters.Add("@value", SqlDbType.VarChar, 28).Value = value;
                            break;
                        case FieldType.Varchar10:
                            cmd.Parameters.Add("@value", SqlDbType.VarChar, 10).Value = value;
                            break;
                        case FieldType.Boolean:
                            // bool.Parse accepts only "True" or "False", in any case; text such as
                            // "1" throws.
                            cmd.Parameters.Add("@value", SqlDbType.Bit).Value = bool.Parse(value);
                            break;
                        default:
                            break;
                    }
                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }

        }
    }
}
