/*
 * Reads and writes dbo.orders, where each row holds the units of one pack_library entry ordered in
 * a session. Every query goes through the Data helper with typed parameters. The two reads take a
 * session id as an argument, but Add always writes to Main.session_id. GetBySession joins each
 * order to its pack instruction's details. GetPackOut sets, per instruction, the units ordered
 * against the units and weight logged and not yet cleared, so it depends on both dbo.orders and
 * dbo.logs.
 */
using log4net;
using System.Data;
using System.Reflection;

namespace PriroZa.DAL
{
    /// <summary>
    /// The orders of a session: how many units of a pack instruction are to be packed.
    /// </summary>
    internal static class Orders
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal static DataTable GetBySession(int session_id)
        {
            _log.Debug(".GetBySession(session_id:" + session_id + ")");
            // The inner join drops any order whose pack_library_id has no pack_library row, so
            // such an order never shows here.
            return Data.GetDataTable("SELECT o.order_id, o.pack_library_id, o.units, p.product_name, p.inventory, p.unit_weight, p.unitsperscan, p.unitsperpallet " +
                                     "FROM dbo.orders o INNER JOIN dbo.pack_library p ON p.pack_library_id = o.pack_library_id " +
                                     "WHERE o.session_id = @session_id",
                                     Data.Param("@session_id", SqlDbType.Int, session_id));
        }

        /// <summary>
        /// Per pack instruction ordered or packed in the session: the units ordered and the units
        /// and kg packed (production records since the graders' stats were cleared).
        /// </summary>
        internal static DataTable GetPackOut(int session_id)
        {
            // Each correlated subquery wraps its SUM in ISNULL(..., 0), so an instruction with
            // orders but no uncleared logs shows packed 0 and weight 0. For example, orders of 50
            // and 30 units with one uncleared log of 40 units give ordered 80 and packed 40. The
            // two EXISTS tests keep only instructions that have an order or an uncleared log in
            // the session.
            return Data.GetDataTable(
                "SELECT p.pack_library_id, p.product_name, p.inventory, " +
                "  (SELECT ISNULL(SUM(o.units), 0) FROM dbo.orders o WHERE o.session_id = @session_id AND o.pack_library_id = p.pack_library_id) AS ordered, " +
                "  (SELECT ISNULL(SUM(l.units), 0) FROM dbo.logs l WHERE l.session_id = @session_id AND l.pack_library_id = p.pack_library_id AND l.cleared = 0) AS packed, " +
                "  (SELECT ISNULL(SUM(l.weight), 0) FROM dbo.logs l WHERE l.session_id = @session_id AND l.pack_library_id = p.pack_library_id AND l.cleared = 0) AS weight " +
                "FROM dbo.pack_library p " +
                "WHERE EXISTS (SELECT 1 FROM dbo.orders o WHERE o.session_id = @session_id AND o.pack_library_id = p.pack_library_id) " +
                "   OR EXISTS (SELECT 1 FROM dbo.logs l WHERE l.session_id = @session_id AND l.pack_library_id = p.pack_library_id AND l.cleared = 0) " +
                "ORDER BY p.product_name",
                Data.Param("@session_id", SqlDbType.Int, session_id));
        }

        internal static DataRow GetByIDRow(int order_id)
        {
            _log.Debug(".GetByIDRow(order_id:" + order_id + ")");
            // Rows[0] throws IndexOutOfRangeException when no order has this id.
            return Data.GetDataTable("SELECT * FROM dbo.orders WHERE order_id = @order_id", Data.Param("@order_id", SqlDbType.Int, order_id)).Rows[0];
        }

        /// <summary>
        /// Adds an order to the current session.
        /// </summary>
        internal static void Add(int pack_library_id, int units)
        {
            _log.Debug(".Add(pack_library_id:" + pack_library_id + ",units:" + units + ")");
            // The session comes from Main.session_id rather than a parameter, and
            // modified_datetime is stamped by the database server's clock. Any value ExecuteScalar
            // returns is discarded.
            Data.ExecuteScalar("INSERT INTO dbo.orders (session_id, pack_library_id, units, modified_datetime) VALUES (@session_id, @pack_library_id, @units, GETDATE())",
                               Data.Param("@session_id", SqlDbType.Int, Main.session_id),
                               Data.Param("@pack_library_id", SqlDbType.Int, pack_library_id),
                               Data.Param("@units", SqlDbType.Int, units));
        }

        internal static int GetNewest()
        {
            _log.Debug(".GetNewest()");
            // MAX runs over every order in the table, not only this session's. It matches the row
            // from the last Add only if no other insert came in between.
            return Data.ExecuteScalarInt("SELECT MAX(order_id) FROM dbo.orders");
        }

        internal static void Edit(int order_id, int pack_library_id, int units)
        {
            _log.Debug(".Edit(order_id:" + order_id + ",pack_library_id:" + pack_library_id + ",units:" + units + ")");
            // The order may be moved to a different pack instruction. Its session_id is left as it
            // was, and modified_datetime is refreshed.
            Data.ExecuteScalar("UPDATE dbo.orders SET pack_library_id = @pack_library_id, units = @units, modified_datetime = GETDATE() WHERE order_id = @order_id",
                               Data.Param("@pack_library_id", SqlDbType.Int, pack_library_id),
                               Data.Param("@units", SqlDbType.Int, units),
                               Data.Param("@order_id", SqlDbType.Int, order_id));
        }

        internal static void Delete(int order_id)
        {
            _log.Debug(".Delete(order_id:" + order_id + ")");
            // Only the order row is removed. Uncleared logs for the same instruction still make
            // GetPackOut list it, with ordered 0.
            Data.ExecuteScalar("DELETE FROM dbo.orders WHERE order_id = @order_id", Data.Param("@order_id", SqlDbType.Int, order_id));
        }
    }
}
