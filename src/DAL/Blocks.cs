/*
 * Reads and writes rows of the block_info table, one row per block and year, with its variety,
 * planting, spacing, area and watering details. Reads pass SQL text to the shared Data helpers,
 * which return a DataTable, a DataSet or a scalar. Add and Edit open their own connection from the
 * configured connection string and bind typed, prepared parameters. Delete only stamps
 * deleted_datetime. The year listing and the production totals therefore filter on
 * deleted_datetime IS NULL, while GetBlock, GetNewest and GetYears still see stamped rows.
 * CloneToThisYear hands the yearly copy to a stored procedure that takes no arguments.
 */
using log4net;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace PriroZa.DAL
{
    internal static class Blocks
    {
        /// <summary>
        /// One logger for the class, named after the declaring type. The methods that log write
        /// their own name and arguments at Debug level.
        /// </summary>
        private static readonly log4net.ILog _log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static DataTable GetLatestBlocks()
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}()");

            // The subquery picks the highest year over all rows, deleted ones included. If every
            // row of that year is deleted, the result is empty even when an earlier year still has
            // live blocks.
            string query = "SELECT block_info_id, block_no, plant_year, variety, year, root_stock " +
                           "FROM block_info " +
                           "WHERE year = (SELECT TOP 1 year FROM block_info ORDER BY year DESC)  " +
                           "AND deleted_datetime IS NULL";
            // The query returns one result set, so the rows are in the first table of the DataSet.
            return Data.GetDataset(query).Tables[0];
        }

        public static DataRow GetBlock(int id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(id:{id})");

            // There is no deleted_datetime filter, so a soft-deleted block is still returned by
            // its id.
            string sql = "SELECT * FROM block_info WHERE block_info_id = " + id;
            // Rows[0] needs at least one match. An id with no row makes the indexer throw instead
            // of returning null.
            return Data.GetDataTable(sql).Rows[0];
        }

        internal static DataTable GetByYear(int year)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(year:{year})");

            // Only live blocks of the given year are returned, in block_no order. An empty table
            // means the year has no live blocks.
            string sql = "SELECT * FROM block_info WHERE deleted_datetime IS NULL " +
                         "  AND year = " + year + " ORDER BY block_no ASC ";

            return Data.GetDataTable(sql);
        }

        public static void CloneToThisYear()
        {
            // Both using blocks dispose the command and close the connection, also when the
            // procedure raises an error. This method writes no log line.
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand("sp_block_info_thisyear", conn)
            {
                CommandType = CommandType.StoredProcedure
            })
            {
                conn.Open();
                comm.ExecuteNonQuery();
            }
        }

        public static DataTable GetYears()
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}()");

            // The list covers every year that has a row, even a year whose blocks are all deleted.
            // Because it is sorted newest first, row 0 holds the highest year.
            string sql = "SELECT DISTINCT year FROM block_info ORDER BY year DESC";
            
            return Data.GetDataTable(sql);
        }

        /// <summary>
        /// Per block of the year, the units and kg packed for the pack instructions assigned to
        /// it, from the production records.
        /// </summary>
        internal static DataTable GetProduction(int year)
        {
            // The cleared = 0 test sits in the ON clause, not in WHERE. A block whose logs are all
            // cleared, or that has no logs, still appears, and ISNULL turns its NULL sums into 0.
            // Example: uncleared logs of 10 and 5 units plus a cleared log of 7 give units 15.
            return Data.GetDataTable(
                "SELECT b.block_info_id, b.block_no, b.variety, b.plant_year, b.area, " +
                "  ISNULL(SUM(l.units), 0) AS units, ISNULL(SUM(l.weight), 0) AS weight, ISNULL(SUM(l.waste), 0) AS waste " +
                "FROM dbo.block_info b LEFT OUTER JOIN dbo.logs l ON l.block_id = b.block_info_id AND l.cleared = 0 " +
                "WHERE b.year = @year AND b.deleted_datetime IS NULL " +
                "GROUP BY b.block_info_id, b.block_no, b.variety, b.plant_year, b.area ORDER BY b.block_no",
                Data.Param("@year", SqlDbType.Int, year));
        }

        internal static int GetNewest()
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}()");

            // This is the highest block_info_id, whether or not that row is deleted.
            string sql = "SELECT TOP 1 block_info_id FROM block_info ORDER BY block_info_id DESC ";
            return Data.ExecuteScalarInt(sql);
        }

        /// <summary>
        /// Inserts a block and returns the id that this insert gave it.
        /// </summary>
        internal static int Add(int year, string block_no, string plant_year, string variety, string root_stock, decimal between_row, decimal in_row, int total_stocks, decimal area, string watering, string shade)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(year:{year},block_no:{block_no},plant_year:{plant_year},variety:{variety},root_stock:{root_stock},between_row:{between_row},in_row:{in_row},total_stocks:{total_stocks},area:{area},watering:{watering},shade:{shade})");

            // modified_datetime is set on the server with GETDATE(), not from the caller's clock.
            // SCOPE_IDENTITY() runs in the same batch, so ExecuteScalar reads its value.
            string sql = "INSERT INTO [dbo].[block_info] " +
                                   " ([year],[block_no],[plant_year],[variety],[root_stock] "+
                                   "  ,[between_row],[in_row],[total_stocks],[area],[watering] " +
                                   "  ,[shade],[modified_datetime]) " +
                                   "VALUES" +
                                   "(@year, @block_no, @plant_year, @variety, @root_stock, @between_row, @in_row, @total_stocks, @area, @watering, @shade, GETDATE()); SELECT SCOPE_IDENTITY()";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand(sql, conn))
            {
                // Every string argument must be non-null. A parameter whose Value is null counts
                // as not supplied and the command fails. DBNull.Value is the way to store NULL.
                comm.Parameters.Add("@year", SqlDbType.Int).Value = year;
                comm.Parameters.Add("@block_no", SqlDbType.VarChar, 5).Value = block_no;
                comm.Parameters.Add("@plant_year", SqlDbType.VarChar, 5).Value = plant_year;
                comm.Parameters.Add("@variety", SqlDbType.VarChar, 30).Value = variety;
                comm.Parameters.Add("@root_stock", SqlDbType.VarChar, 20).Value = root_stock;
                // Prepare needs a size on each variable-length parameter and a precision and scale
                // on each decimal. That is why these are set before the call. With precision 19
                // and scale 9, a value can hold up to 10 digits before the point.
                comm.Parameters.Add("@between_row", SqlDbType.Decimal);
                comm.Parameters["@between_row"].Precision = 19;
                comm.Parameters["@between_row"].Scale = 9;
                comm.Parameters["@between_row"].Value = between_row;
                comm.Parameters.Add("@in_row", SqlDbType.Decimal);
                comm.Parameters["@in_row"].Precision = 19;
                comm.Parameters["@in_row"].Scale = 9;
                comm.Parameters["@in_row"].Value = in_row;
                comm.Parameters.Add("@total_stocks", SqlDbType.Int).Value = total_stocks;
                comm.Parameters.Add("@area", SqlDbType.Decimal);
                comm.Parameters["@area"].Precision = 19;
                comm.Parameters["@area"].Scale = 9;
                comm.Parameters["@area"].Value = area;
                comm.Parameters.Add("@watering", SqlDbType.VarChar, 20).Value = watering;
                comm.Parameters.Add("@shade", SqlDbType.VarChar, 30).Value = shade;
                
                // Prepare must come after Open, because preparing needs an open connection.
                conn.Open();
                comm.Prepare();
                // SCOPE_IDENTITY gives the id this insert made, whatever other clients insert.
                return Convert.ToInt32(comm.ExecuteScalar());
            }

        }

        internal static bool IsAssignedToGroup(int id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(id:{id})");
            string sql = "SELECT COUNT(*) FROM [group_instructions] WHERE [block_id] = " + id;
            // The block counts as assigned as soon as any group_instructions row names it,
            // whatever the block's deleted state.
            return Data.ExecuteScalarInt(sql) != 0;
        }

        internal static void Edit(int id, int year, string block_no, string plant_year, string variety, string root_stock, decimal between_row, decimal in_row, int total_stocks, decimal area, string watering, string shade)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(id:{id},year:{year},block_no:{block_no},plant_year:{plant_year},variety:{variety},root_stock:{root_stock},between_row:{between_row},in_row:{in_row},total_stocks:{total_stocks},area:{area},watering:{watering},shade:{shade})");

            // Every column is overwritten, year included, so an edit can move a block to another
            // year. The update does not clear deleted_datetime, so a deleted block stays deleted
            // after it is edited.
            string sql = "UPDATE [dbo].[block_info] SET" +
                                    "[year] = @year " +
                                    "  ,[block_no] = @block_no " +
                                    "  ,[plant_year] = @plant_year " +
                                    "  ,[variety] = @variety " +
                                    "  ,[root_stock] = @root_stock " +
                                    "  ,[between_row] = @between_row " +
                                    "  ,[in_row] = @in_row " +
                                    "  ,[total_stocks] = @total_stocks " +
                                    "  ,[area] = @area " +
                                    "  ,[watering] = @watering " +
                                    "  ,[shade] = @shade " +
                                    "  ,[modified_datetime] = GETDATE() " +
                                    "WHERE block_info_id = @id";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            using (SqlCommand comm = new SqlCommand(sql, conn))
            {
                // Same typing as in Add, because Prepare needs it here too.
                comm.Parameters.Add("@id", SqlDbType.Int).Value = id;
                comm.Parameters.Add("@year", SqlDbType.Int).Value = year;
                comm.Parameters.Add("@block_no", SqlDbType.VarChar, 5).Value = block_no;
                comm.Parameters.Add("@plant_year", SqlDbType.VarChar, 5).Value = plant_year;
                comm.Parameters.Add("@variety", SqlDbType.VarChar, 30).Value = variety;
                comm.Parameters.Add("@root_stock", SqlDbType.VarChar, 20).Value = root_stock;
                comm.Parameters.Add("@between_row", SqlDbType.Decimal);
                comm.Parameters["@between_row"].Precision = 19;
                comm.Parameters["@between_row"].Scale = 9;
                comm.Parameters["@between_row"].Value = between_row;
                comm.Parameters.Add("@in_row", SqlDbType.Decimal);
                comm.Parameters["@in_row"].Precision = 19;
                comm.Parameters["@in_row"].Scale = 9;
                comm.Parameters["@in_row"].Value = in_row;
                comm.Parameters.Add("@total_stocks", SqlDbType.Int).Value = total_stocks;
                comm.Parameters.Add("@area", SqlDbType.Decimal);
                comm.Parameters["@area"].Precision = 19;
                comm.Parameters["@area"].Scale = 9;
                comm.Parameters["@area"].Value = area;
                comm.Parameters.Add("@watering", SqlDbType.VarChar, 20).Value = watering;
                comm.Parameters.Add("@shade", SqlDbType.VarChar, 30).Value = shade;

                conn.Open();
                comm.Prepare();
                // The number of affected rows is discarded. An id with no row updates nothing and
                // raises no error.
                comm.ExecuteNonQuery();
            }
        }

        internal static void Delete(int id)
        {
            _log.Debug($".{MethodBase.GetCurrentMethod().Name}(id:{id})");

            // This is a soft delete. The row and any group_instructions rows that point at it
            // remain. Calling it again overwrites the timestamp with the later time.
            string sql = "UPDATE block_info SET deleted_datetime = GETDATE() WHERE block_info_id = " + id;
            Data.ExecuteSQL(sql);
        }
    }
}
