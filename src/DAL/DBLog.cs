using log4net;
using System.Data;
using System.Reflection;

namespace PriroZa.DAL
{
    /// <summary>
    /// The communication log: every message received from a scanner or a grader server, and every
    /// message sent to a grader server.
    /// </summary>
    internal static class DBLog
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal static void AddScannerLog(string message, string raw, int com, bool received)
        {
            Add("SCANNER", com, message, raw, received);
        }

        /// <summary>
        /// Logs a grader server message; port is the server number.
        /// </summary>
        internal static void AddServerLog(int server, string message, bool received)
        {
            Add("SERVER", server, message, message, received);
        }

        private static void Add(string source, int port, string message, string raw, bool received)
        {
            Data.ExecuteScalar("INSERT INTO dbo.dblog (logDateTime, source, port, message, raw, received) VALUES (GETDATE(), @source, @port, @message, @raw, @received)",
                               Data.Param("@source", SqlDbType.VarChar, source),
                               Data.Param("@port", SqlDbType.Int, port),
                               Data.Param("@message", SqlDbType.NVarChar, message),
                               Data.Param("@raw", SqlDbType.NVarChar, raw),
                               Data.Param("@received", SqlDbType.Bit, received));
        }

        /// <summary>
        /// The grader server messages received between two times, oldest first. Column 3 is the
        /// message as it was received.
        /// </summary>
        internal static DataTable getMessagesReceived(string start, string end)
        {
            _log.Debug(".getMessagesReceived(start:" + start + ",end:" + end + ")");
            return Data.GetDataTable("SELECT dblog_id, logDateTime, port, message FROM dbo.dblog " +
                                     "WHERE source = 'SERVER' AND received = 1 AND logDateTime BETWEEN @start AND @end ORDER BY dblog_id",
                                     Data.Param("@start", SqlDbType.VarChar, start),
                                     Data.Param("@end", SqlDbType.VarChar, end));
        }
    }
}
