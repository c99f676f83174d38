/*
 * Reads and writes a session's pack instruction groups through the shared Data helpers, wrapping
 * most table results in a DataSet that holds one table. Each group instruction has a slot number,
 * order_id. AddGroupInstruction sets the new slot to the group's current instruction count, so
 * slots stay unique only while they run densely from 0 to n-1; GroupReOrder renumbers them back to
 * that form after a delete. Clone and AddGroup take the highest group_id in the table, through
 * GetNewest, as the group they have just inserted. DeleteGroup removes a group's instructions and
 * grader links before the group row itself.
 */
using log4net;
using System;
using System.Data;
using System.Reflection;

namespace PriroZa.DAL
{
    /// <summary>
    /// Pack instruction groups of a session: up to five pack instructions in order (order_id 0 to
    /// 4 is the grader slot each takes), each with its block, and the graders (by network id) the
    /// group is set on.
    /// </summary>
    internal static class Group
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Shorthand for an Int-typed parameter, used for every numeric value this class binds.
        /// </summary>
        private static System.Data.SqlClient.SqlParameter Int(string name, int value) { return Data.Param(name, SqlDbType.Int, value); }

        /// <summary>
        /// Copies the groups of the old session to the new one, with their instructions and graders.
        /// </summary>
        internal static void Clone(int to_session_id, int from_session_id)
        {
            _log.Debug(".Clone(to_session_id:" + to_session_id + ",from_session_id:" + from_session_id + ")");
            // The new group is inserted first, so that GetNewest can return its id before its
            // child rows are copied.
            foreach (DataRow dr in GetGroups(from_session_id).Tables[0].Rows)
            {
                AddGroup(dr["group_name"].ToString(), to_session_id);
                int group_id = GetNewest();
                // A single batch copies the instructions with their instruction_id, block_id and
                // order_id unchanged, so each one keeps its slot, and then copies the group's
                // grader list.
                Data.ExecuteScalar("INSERT INTO dbo.group_instructions (group_id, instruction_id, block_id, order_id) " +
                                   "SELECT @to, instruction_id, block_id, order_id FROM dbo.group_instructions WHERE group_id = @from; " +
                                   "INSERT INTO dbo.grader_group (group_id, network_id) SELECT @to, network_id FROM dbo.grader_group WHERE group_id = @from",
                                   Int("@to", group_id), Int("@from", int.Parse(dr["group_id"].ToString())));
            }
        }

        internal static DataSet GetGroups(int session_id)
        {
            // Clone reads the rows of Tables[0] from this DataSet, sorted by name.
            return ToDataSet(Data.GetDataTable("SELECT * FROM dbo.groups WHERE session_id = @session_id ORDER BY group_name", Int("@session_id", session_id)));
        }

        internal static DataSet GetGroupsGraders(int group_id)
        {
            return ToDataSet(Data.GetDataTable("SELECT * FROM dbo.grader_group WHERE group_id = @group_id ORDER BY network_id", Int("@group_id", group_id)));
        }

        /// <summary>
        /// The group's instructions in slot order, with every vwPack column, the block number,
        /// the count of graders that need the instruction uploaded (needsUpload) and the count of
        /// the group's graders that do not hold it set in its slot (needsSet).
        /// </summary>
        internal static DataSet GetPackInstructions(int group_id)
        {
            // needsSet counts the group's graders that are enabled in vwGraders for the group's
            // own session and either have another current group or lack a 'Success' record for
            // this instruction in this slot. For example, with three enabled graders where two
            // have this group current and succeeded at slot 2, needsSet is 1. needsUpload falls
            // back to 0 when the view has no row for the instruction.
            return ToDataSet(Data.GetDataTable(
                "SELECT p.*, gi.group_instructions_id, gi.order_id, b.block_no, ISNULL(need.needsUpload, 0) AS needsUpload, " +
                "  (SELECT COUNT(*) FROM dbo.grader_group gg " +
                "     INNER JOIN dbo.groups grp ON grp.group_id = gg.group_id " +
                "     INNER JOIN vwGraders g ON g.network_id = gg.network_id AND g.session_id = grp.session_id AND g.enabled = 1 " +
                "   WHERE gg.group_id = gi.group_id " +
                "     AND (ISNULL(g.current_group_id, 0) <> gi.group_id OR NOT EXISTS (SELECT 1 FROM dbo.grader_pack_instructions gpi " +
                "          WHERE gpi.network_id = gg.network_id AND gpi.pack_library_id = gi.instruction_id AND gpi.status = 'Success' AND gpi.num = gi.order_id))) AS needsSet " +
                "FROM dbo.group_instructions gi " +
                "  INNER JOIN vwPack p ON p.pack_library_id = gi.instruction_id " +
                "  LEFT OUTER JOIN dbo.block_info b ON b.block_info_id = gi.block_id " +
                "  LEFT OUTER JOIN vwPack_NeedUploadCount need ON need.pack_library_id = gi.instruction_id " +
                "WHERE gi.group_id = @group_id ORDER BY gi.order_id",
                Int("@group_id", group_id)));
        }

        /// <summary>
        /// The graders of the current session that have this group set.
        /// </summary>
        internal static int CountCurrentGraders(int group_id)
        {
            // Counts graders by their current_group_id in the current session only, whereas
            // CountGraders counts the rows in grader_group whatever their session.
            return ToInt(Data.ExecuteScalar("SELECT COUNT(*) FROM vwGraders WHERE session_id = @session_id AND current_group_id = @group_id",
                                            Int("@session_id", Main.session_id), Int("@group_id", group_id)));
        }

        internal static int CountGraders(int group_id)
        {
            return ToInt(Data.ExecuteScalar("SELECT COUNT(*) FROM dbo.grader_group WHERE group_id = @group_id", Int("@group_id", group_id)));
        }

        internal static bool HasActiveGraders(int group_id)
        {
            return CountCurrentGraders(group_id) > 0;
        }

        internal static bool HasPackInstruction(int group_id, int pack_library_id)
        {
            // Checks whether the instruction is already in the group, by counting matching
            // group_instructions rows.
            return ToInt(Data.ExecuteScalar("SELECT COUNT(*) FROM dbo.group_instructions WHERE group_id = @group_id AND instruction_id = @instruction_id",
                                            Int("@group_id", group_id), Int("@instruction_id", pack_library_id))) > 0;
        }

        /// <summary>
        /// Adds the instruction after the group's last one.
        /// </summary>
        internal static void AddGroupInstruction(int group_id, int pack_library_id, int block_id)
        {
            _log.Debug(".AddGroupInstruction(group_id:" + group_id + ",pack_library_id:" + pack_library_id + ",block_id:" + block_id + ")");
            // The count becomes the new slot number: a group holding slots 0, 1 and 2 has a count
            // of 3, so the new instruction gets slot 3. If a delete has left slots 0 and 2, the
            // count is 2 and the new row gets slot 2 as well, until GroupReOrder runs.
            int next = ToInt(Data.ExecuteScalar("SELECT COUNT(*) FROM dbo.group_instructions WHERE group_id = @group_id", Int("@group_id", group_id)));
            Data.ExecuteScalar("INSERT INTO dbo.group_instructions (group_id, instruction_id, block_id, order_id) VALUES (@group_id, @instruction_id, @block_id, @order_id)",
                               Int("@group_id", group_id), Int("@instruction_id", pack_library_id), Int("@block_id", block_id), Int("@order_id", next));
        }

        /// <summary>
        /// Numbers the group's instructions 0, 1, 2... in their present order.
        /// </summary>
        internal static void GroupReOrder(int group_id)
        {
            _log.Debug(".GroupReOrder(group_id:" + group_id + ")");
            // Rows that share an order_id are put in group_instructions_id order, so the
            // renumbering is deterministic even when slots are equal.
            DataTable dt = Data.GetDataTable("SELECT group_instructions_id FROM dbo.group_instructions WHERE group_id = @group_id ORDER BY order_id, group_instructions_id", Int("@group_id", group_id));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Runs one update per row with no transaction. Each row gets its position in the
                // sorted list, so slots 0, 2, 2 become 0, 1, 2.
                Data.ExecuteScalar("UPDATE dbo.group_instructions SET order_id = @order_id WHERE group_instructions_id = @id",
                                   Int("@order_id", i), Int("@id", int.Parse(dt.Rows[i]["group_instructions_id"].ToString())));
            }
        }

        internal static void DeleteGroupInstruction(int group_instructions_id)
        {
            // Removing a row leaves a gap in the group's order_id values; GroupReOrder closes that
            // gap.
            Data.ExecuteScalar("DELETE FROM dbo.group_instructions WHERE group_instructions_id = @id", Int("@id", group_instructions_id));
        }

        /// <summary>
        /// Assigns the block to one instruction of the group, or to all of them when
        /// pack_library_id is 0.
        /// </summary>
        internal static void UpdateBlock(int group_id, int pack_library_id, int block_id)
        {
            _log.Debug(".UpdateBlock(group_id:" + group_id + ",pack_library_id:" + pack_library_id + ",block_id:" + block_id + ")");
            // When @instruction_id is 0, the second test in the OR is not needed, and every
            // instruction row of the group is updated.
            Data.ExecuteScalar("UPDATE dbo.group_instructions SET block_id = @block_id WHERE group_id = @group_id AND (@instruction_id = 0 OR instruction_id = @instruction_id)",
                               Int("@block_id", block_id), Int("@group_id", group_id), Int("@instruction_id", pack_library_id));
        }

        internal static int GetNewest()
        {
            // Returns the highest group_id in the whole table, across all sessions, not just the
            // current one.
            return Data.ExecuteScalarInt("SELECT MAX(group_id) FROM dbo.groups");
        }

        internal static void AddGroup(string name, int session_id)
        {
            _log.Debug(".AddGroup(name:" + name + ",session_id:" + session_id + ")");
            // The name is trimmed before storing, just as ValidateIsUnique trims the name it
            // compares.
            Data.ExecuteScalar("INSERT INTO dbo.groups (session_id, group_name) VALUES (@session_id, @group_name)",
                               Int("@session_id", session_id), Data.Param("@group_name", SqlDbType.NVarChar, name.Trim()));
        }

        internal static void EditGroup(int group_id, string name)
        {
            Data.ExecuteScalar("UPDATE dbo.groups SET group_name = @group_name WHERE group_id = @group_id",
                               Data.Param("@group_name", SqlDbType.NVarChar, name.Trim()), Int("@group_id", group_id));
        }

        internal static void DeleteGroupGraders(int group_id)
        {
            Data.ExecuteScalar("DELETE FROM dbo.grader_group WHERE group_id = @group_id", Int("@group_id", group_id));
        }

        internal static void AddGroupGrader(int group_id, int network_id)
        {
            Data.ExecuteScalar("INSERT INTO dbo.grader_group (group_id, network_id) VALUES (@group_id, @network_id)",
                               Int("@group_id", group_id), Int("@network_id", network_id));
        }

        /// <summary>
        /// True when no other group of the current session has this name.
        /// </summary>
        internal static bool ValidateIsUnique(int group_id, string name)
        {
            // The group's own id is excluded, so keeping a group's current name passes the check.
            // The session checked is Main.session_id, not a parameter, and a new group is checked
            // by passing an id that no row has.
            return ToInt(Data.ExecuteScalar("SELECT COUNT(*) FROM dbo.groups WHERE session_id = @session_id AND group_id <> @group_id AND group_name = @group_name",
                                            Int("@session_id", Main.session_id), Int("@group_id", group_id),
                                            Data.Param("@group_name", SqlDbType.NVarChar, name.Trim()))) == 0;
        }

        /// <summary>
        /// Deletes the group with its instructions and graders.
        /// </summary>
        internal static void DeleteGroup(int group_id)
        {
            _log.Debug(".DeleteGroup(group_id:" + group_id + ")");
            // One batch deletes the instructions and grader links first, and only then the group
            // row.
            Data.ExecuteScalar("DELETE FROM dbo.group_instructions WHERE group_id = @group_id; DELETE FROM dbo.grader_group WHERE group_id = @group_id; DELETE FROM dbo.groups WHERE group_id = @group_id",
                               Int("@group_id", group_id));
        }

        /// <summary>
        /// Wraps a single table so that callers can read it as Tables[0].
        /// </summary>
        private static DataSet ToDataSet(DataTable dt)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        private static int ToInt(object value)
        {
            // A null or DBNull result becomes 0, and any other value is converted to an int.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
