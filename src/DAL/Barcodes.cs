using log4net;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace PriroZa.DAL
{
    /// <summary>
    /// Barcode scanners, and the barcode labels generated in batches for a station and pack
    /// instruction. A label's barcode is the station (3 digits), the pack instruction (4), the
    /// day (yyMMdd) and its number for that day (5); scanning it credits the staff member logged
    /// in at its station.
    /// </summary>
    internal static class Barcodes
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal static DataTable GetAllScanners()
        {
            _log.Debug(".GetAllScanners()");
            return Data.GetDataTable("SELECT barcode_scanner_id, comport, barcode_scanner_type_id, description FROM dbo.barcode_scanners ORDER BY barcode_scanner_id");
        }

        internal static bool HasScanners()
        {
            return GetAllScanners().Rows.Count > 0;
        }

        /// <summary>
        /// value and display of each scanner, in the order of GetAllScanners; with includeNull a
        /// "None" row comes first.
        /// </summary>
        internal static DataTable GetScannersDropdown(bool includeNull)
        {
            _log.Debug(".GetScannersDropdown(includeNull:" + includeNull + ")");
            DataTable dt = new DataTable();
            dt.Columns.Add("value");
            dt.Columns.Add("display");
            if (includeNull)
            {
                dt.Rows.Add("0", "None");
            }
            foreach (DataRow dr in GetAllScanners().Rows)
            {
                dt.Rows.Add(dr["barcode_scanner_id"].ToString(), "Scanner " + dr["barcode_scanner_id"] + " - COM" + dr["comport"] + " " + dr["description"]);
            }
            return dt;
        }

        internal static DataTable GetScannersDropdownTools(bool includeNull)
        {
            return GetScannersDropdown(includeNull);
        }

        /// <summary>
        /// The batches of the current session, or every batch with showAll, newest first.
        /// </summary>
        internal static DataTable GetBatches(bool showAll)
        {
            _log.Debug(".GetBatches(showAll:" + showAll + ")");
            return Data.GetDataTable("SELECT b.barcode_batch_id, b.generateDateTime, b.station_no, p.product_name, p.unit_weight, p.unitsperscan, " +
                                     "  p.unit_weight * p.unitsperscan AS totalWeight, b.amount AS generated, " +
                                     "  (SELECT COUNT(*) FROM dbo.barcodes c WHERE c.barcode_batch_id = b.barcode_batch_id AND c.scannedDateTime IS NOT NULL) AS scanned, b.color " +
                                     "FROM dbo.barcode_batches b INNER JOIN dbo.pack_library p ON p.pack_library_id = b.pack_library_id " +
                                     "WHERE @showAll = 1 OR b.session_id = @session_id ORDER BY b.barcode_batch_id DESC",
                                     Data.Param("@showAll", SqlDbType.Bit, showAll),
                                     Data.Param("@session_id", SqlDbType.Int, Main.session_id));
        }

        /// <summary>
        /// The highest label number generated today for the station and pack instruction, 0 when
        /// there is none.
        /// </summary>
        internal static int GetMaxIdentifier(byte station, int pack_library_id)
        {
            object max = Data.ExecuteScalar("SELECT MAX(c.identifier) FROM dbo.barcodes c INNER JOIN dbo.barcode_batches b ON b.barcode_batch_id = c.barcode_batch_id " +
                                            "WHERE b.station_no = @station AND b.pack_library_id = @pack_library_id AND b.generateDate = @today",
                                            Data.Param("@station", SqlDbType.Int, station),
                                            Data.Param("@pack_library_id", SqlDbType.Int, pack_library_id),
                                            Data.Param("@today", SqlDbType.Date, DateTime.Today));
            return max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max);
        }

        /// <summary>
        /// Adds a batch for the current session and its amount labels, numbered on from today's
        /// highest number for the station and pack instruction.
        /// </summary>
        internal static void AddBatch(byte station, int pack_library_id, int color, int amount)
        {
            _log.Debug(".AddBatch(station:" + station + ",pack_library_id:" + pack_library_id + ",color:" + color + ",amount:" + amount + ")");
            int first = GetMaxIdentifier(station, pack_library_id) + 1;
            DateTime now = DateTime.Now;
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("INSERT INTO dbo.barcode_batches (session_id, station_no, pack_library_id, color, amount, generateDateTime, generateDate) " +
                                                       "VALUES (@session_id, @station, @pack_library_id, @color, @amount, @now, @today)", conn))
                {
                    cmd.Parameters.Add(Data.Param("@session_id", SqlDbType.Int, Main.session_id));
                    cmd.Parameters.Add(Data.Param("@station", SqlDbType.Int, station));
                    cmd.Parameters.Add(Data.Param("@pack_library_id", SqlDbType.Int, pack_library_id));
                    cmd.Parameters.Add(Data.Param("@color", SqlDbType.Int, color));
                    cmd.Parameters.Add(Data.Param("@amount", SqlDbType.Int, amount));
                    cmd.Parameters.Add(Data.Param("@now", SqlDbType.DateTime, now));
                    cmd.Parameters.Add(Data.Param("@today", SqlDbType.Date, now.Date));
                    cmd.ExecuteNonQuery();
                }
                using (SqlCommand cmd = new SqlCommand("INSERT INTO dbo.barcodes (barcode_batch_id, identifier, barcode) " +
                                                       "VALUES ((SELECT MAX(barcode_batch_id) FROM dbo.barcode_batches), @identifier, @barcode)", conn))
                {
                    SqlParameter identifier = cmd.Parameters.Add("@identifier", SqlDbType.Int);
                    SqlParameter barcode = cmd.Parameters.Add("@barcode", SqlDbType.VarChar, 20);
                    for (int i = first; i < first + amount; i++)
                    {
                        identifier.Value = i;
                        barcode.Value = string.Format("{0:000}{1:0000}{2:yyMMdd}{3:00000}", station, pack_library_id, now, i);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        internal static int GetNewestBatchID()
        {
            return Data.ExecuteScalarInt("SELECT MAX(barcode_batch_id) FROM dbo.barcode_batches");
        }

        /// <summary>
        /// One row a label of the batch: product_name, weight (kg a scan), barcode and station.
        /// </summary>
        internal static DataTable GetForPrint(int batch_id)
        {
            return Data.GetDataTable("SELECT p.product_name, p.unit_weight * p.unitsperscan AS weight, c.barcode, b.station_no AS station " +
                                     "FROM dbo.barcodes c INNER JOIN dbo.barcode_batches b ON b.barcode_batch_id = c.barcode_batch_id " +
                                     "  INNER JOIN dbo.pack_library p ON p.pack_library_id = b.pack_library_id " +
                                     "WHERE c.barcode_batch_id = @batch_id ORDER BY c.identifier",
                                     Data.Param("@batch_id", SqlDbType.Int, batch_id));
        }

        /// <summary>
        /// Records a scanned label. Returns 1 when the label is marked scanned now, credited to the
        /// staff member logged in at its station; 2 when it was scanned before; 0 when no label has
        /// this code. Line ends and the '#' that some scanners send are not part of the code.
        /// </summary>
        internal static byte ScanBarcode(string code, byte scanner)
        {
            code = code.Trim().TrimEnd('#');
            DataTable dt = Data.GetDataTable("SELECT c.barcode_id, c.scannedDateTime, b.station_no, b.session_id FROM dbo.barcodes c " +
                                             "INNER JOIN dbo.barcode_batches b ON b.barcode_batch_id = c.barcode_batch_id WHERE c.barcode = @barcode",
                                             Data.Param("@barcode", SqlDbType.VarChar, code));
            if (dt == null || dt.Rows.Count == 0)
            {
                return 0;
            }
            if (dt.Rows[0]["scannedDateTime"] != DBNull.Value)
            {
                return 2;
            }
            Data.ExecuteScalar("UPDATE dbo.barcodes SET scannedDateTime = GETDATE(), barcode_scanner_id = @scanner, " +
                               "  staff_id = (SELECT MAX(t.staff_id) FROM dbo.staff_timesheet t WHERE t.session_id = @session_id AND t.station_no = @station " +
                               "               AND t.startDateTime IS NOT NULL AND t.endDateTime IS NULL) " +
                               "WHERE barcode_id = @barcode_id",
                               Data.Param("@scanner", SqlDbType.TinyInt, scanner),
                               Data.Param("@session_id", SqlDbType.Int, dt.Rows[0]["session_id"]),
                               Data.Param("@station", SqlDbType.Int, dt.Rows[0]["station_no"]),
                               Data.Param("@barcode_id", SqlDbType.Int, dt.Rows[0]["barcode_id"]));
            return 1;
        }
    }
}
