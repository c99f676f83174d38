using log4net;
using System.Data;
using System.Reflection;

namespace PriroZa.DAL
{
    /// <summary>
    /// For each grader of a session, the staff logged in at it: five six-character tag codes,
    /// each followed by '|', "000000" for an empty place.
    /// </summary>
    internal static class GraderStaffSessions
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stores the list of the grader with this network id in the current session.
        /// </summary>
        internal static void addOrUpdateGraderSessionStaffList(int network_id, string staffList)
        {
            _log.Debug(".addOrUpdateGraderSessionStaffList(network_id:" + network_id + ",staffList:" + staffList + ")");
            Data.ExecuteScalar("UPDATE dbo.grader_staff_sessions SET staff_list = @staff_list WHERE session_id = @session_id AND network_id = @network_id; " +
                               "INSERT INTO dbo.grader_staff_sessions (session_id, network_id, staff_list) SELECT @session_id, @network_id, @staff_list " +
                               "WHERE NOT EXISTS (SELECT 1 FROM dbo.grader_staff_sessions WHERE session_id = @session_id AND network_id = @network_id)",
                               Data.Param("@session_id", SqlDbType.Int, Main.session_id),
                               Data.Param("@network_id", SqlDbType.Int, network_id),
                               Data.Param("@staff_list", SqlDbType.VarChar, staffList));
        }
    }
}
