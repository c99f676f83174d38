/*
 * Reads and writes pack records in the pack_library table and the vwPack view on SQL Server, and
 * tracks which graders still need a pack's instruction. Reads and simple writes go through the
 * Data helper, which returns tables, data sets or scalars. Insert and Update open their own
 * SqlConnection from the connection-string setting and bind typed parameters. Both compute a
 * checksum in C# through COM.Globals.CheckSumPackConvert. Other writes recompute the checksum
 * inside the database with dbo.fnPack_CalculateCheckSumByID. Deletion only stamps
 * deleted_datetime, and grader_pack_instructions rows are compared against the pack's checksum to
 * decide what must be sent again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text.RegularExpressions;


namespace PriroZa.DAL
{
    /// <summary>
    /// Static class with no per-call state; the logger and the regex are its only fields, so
    /// methods can be called in any order.
    /// </summary>
    internal static class PackLibrary
    {
        #region private fields

        /// <summary>
        /// One logger for the whole class, named after the declaring type that reflection resolves
        /// when the class is first used.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Matches one ORDER BY term: a dotted chain of names, each either bracketed (no closing
        /// bracket inside) or made of letters, digits and underscores, with an optional ASC or DESC
        /// in any case. For example, "p.product_name desc" and "[pack id] ASC" match, while
        /// "len(product_name)" fails because parentheses are not allowed.
        /// </summary>
        private static readonly Regex _orderTerm = new Regex(
            @"^\s*(\[[^\]]+\]|[A-Za-z0-9_]+)(\.(\[[^\]]+\]|[A-Za-z0-9_]+))*(\s+(ASC|DESC))?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Splits on every comma and requires each piece to match the term pattern. An empty piece,
        /// as in "a,,b" or a trailing comma, fails. A bracketed name that contains a comma, such as
        /// "[a,b]", is split into "[a" and "b]" and also fails. Callers must pass a non-null
        /// string, because Split is called on it directly.
        /// </summary>
        private static bool IsOrderByList(string order)
        {
            foreach (string term in order.Split(','))
            {
                if (!_orderTerm.IsMatch(term))
                    return false;
            }
            return true;
        }

        #endregion private fields

        #region public methods

        /// <summary>
        /// Returns the packs that are not deleted and have an id of at least 0. The optional order
        /// is a comma-separated ORDER BY list, and without one the database chooses the row order.
        /// </summary>
        public static DataTable GetAll(string order)
        {
            _log.Debug(".GetAll()");

            // The LEFT OUTER JOIN keeps packs that have no row in vwPack_NeedUploadCount; their
            // needsUpload column comes back NULL instead of the pack being dropped.
            string sql = "SELECT p.*, need.needsUpload FROM vwPack p "
                      +"   LEFT OUTER JOIN vwPack_NeedUploadCount need ON p.pack_library_id = need.pack_library_id "
                      +" WHERE deleted_datetime IS NULL and p.pack_library_id >= 0 "; 

            // Null or empty skips both the check and the ORDER BY clause; IsOrderByList is never
            // reached with null.
            if (!string.IsNullOrEmpty(order))
            {
               // Validation happens before any database work, so a rejected list throws
               // ArgumentException without running a query.
               if (!IsOrderByList(order))
                   throw new ArgumentException("Invalid ORDER BY list.", "order");

               // The text is appended exactly as given once every term has matched the pattern.
               sql += " ORDER BY " + order + " ";
            }

            return Data.GetDataTable(sql);
        }
        /// <summary>
        /// Fetches one pack by id, whether or not it is deleted, because there is no
        /// deleted_datetime filter. If no row matches, Rows[0] throws IndexOutOfRangeException.
        /// </summary>
        public static DataRow GetByID(int id)
        {
            _log.Debug(".GetByID(id:" + id + ")");

            string sql = "SELECT * FROM vwPack WHERE pack_library_id = {0}";

            // The id is an int, so formatting it only ever inserts digits and an optional minus
            // sign.
            sql = string.Format(sql, id);


            return Data.GetDataset(sql).Tables[0].Rows[0];
        }
        /// <summary>
        /// Builds the list for a pack drop-down, with value and display columns, sorted by display.
        /// It returns a DataTable, typed as object.
        /// </summary>
        internal static object GetDropDown(bool includeNull)
        {
            _log.Debug(".GetDropDown()");

            string sql = "";

            if (includeNull)
            {
                // Adds a first entry with value 0. The leading space in ' None' makes it sort
                // ahead of names that start with a letter or digit. ORDER BY applies to the whole
                // UNION, and UNION also drops duplicate value/display pairs.
                sql += "SELECT 0 as value, ' None' as display UNION ";
            }

            sql += " SELECT pack_library_id as value, product_name as display "+
                    " FROM vwPack " +
                    " WHERE deleted_datetime IS NULL "+
                    " and pack_library_id >= 0 "+
                    " ORDER BY display ASC ";

            return Data.GetDataTable(sql);
        }
        /// <summary>
        /// Inserts a new pack row and returns the computed checksum, not the new id; GetNewestID is
        /// the way to read the id afterwards. The row is stored as not deleted, weighed is 0, and
        /// spec, pack, mark, target and hc are empty strings. Both stamps are set to the database's
        /// current time.
        /// </summary>
        public static int Insert(int berry_size_min, int berry_size_max, string inventory, decimal lim_low, decimal lim_high,
                                decimal tare, int image1_id, int image2_id, int image3_id, string product_name, decimal lockout_range, decimal berry_weight, 
                                decimal unit_weight, int lockout_delay, int unitsperpallet, int bonus_cents_per_instruction, bool material1_include_tare, 
                                bool material2_include_tare, bool material3_include_tare, int material1_count_per_instruction, int material2_count_per_instruction, int material3_count_per_instruction,
                                int material1_weighs, int material2_weighs, int material3_weighs, decimal totalTare, int unitsperscan)
        {
            _log.Debug(".Insert(berry_size_min:" + berry_size_min + ",berry_size_max:" + berry_size_max + ",inventory:" + inventory + ",lim_low:" + lim_low + ",lim_high:" + lim_high +
                        ",tare:" + tare + ",image1_id:" + image1_id + ",image2_id:" + image2_id + ",image3_id:" + image3_id + ",product_name:" + product_name + ",lockout_range:" + lockout_range + ",berry_weight:" + berry_weight + ",unit_weight:" + unit_weight +
                        ",lockout_delay:" + lockout_delay + ",unitsperpallet:" + unitsperpallet + ",bonus_cents_per_instruction:" + bonus_cents_per_instruction + ",material1_include_tare:" + material1_include_tare + ",material2_include_tare:" + material2_include_tare +
                        ",material3_include_tare:" + material3_include_tare + ",material1_count_per_instruction:" + material1_count_per_instruction + ",material2_count_per_instruction:" + material2_count_per_instruction + ",material3_count_per_instruction:" + material3_count_per_instruction +
                        ",material1_weighs:" + material1_weighs + ",material2_weighs:" + material2_weighs + ",material3_weighs:" + material3_weighs +
                       ",totalTare:" + totalTare +
                       ",unitsperscan:" + unitsperscan + ")" );
            // Only these ten values feed the checksum. The tare column receives tare, but the
            // checksum uses totalTare. Berry sizes, inventory, unit weight, pallet and scan counts
            // and the material settings do not change it.
            int checkSum = COM.Globals.CheckSumPackConvert(product_name, lim_low, lim_high, totalTare, berry_weight, lockout_range, lockout_delay, image1_id, image2_id, image3_id);
                  
            string sql ="INSERT INTO [dbo].[pack_library] ([berry_size_min], [berry_size_max] ,[inventory], [lim_low], [lim_high] ," +
                         "  [tare], [image1_id], [image2_id], [image3_id], [product_name] ,[lockout_range], [lockout_delay], [berry_weight], [unit_weight], [unitsperpallet] ," +
                        "  [bonus_cents_per_instruction], [material1_include_tare], [material2_include_tare], [material3_include_tare], [material1_count] ," +
                        "  [material2_count], [material3_count], [checksumStamp], [deleted_datetime], [modified_datetime] ," +
                        "  [material1_weighs], [material2_weighs], [material3_weighs], [unitsperscan], [weighed] ," +
                        "  [checksum], [spec], [pack], [mark], [target], [hc] ) VALUES (" +
                         "  @berry_size_min,@berry_size_max ,@inventory,@lim_low,@lim_high ," +
                         "  @tare,@image1_id,@image2_id,@image3_id,@name ,@lockout_range,@lockout_delay,@berry_weight,@unit_weight,@unitsperpallet ," +
                         "  @bonus_cents_per_instruction,@material1_include_tare,@material2_include_tare,@material3_include_tare,@material1_count ," +
                         "  @material2_count,@material3_count, GETDATE() ," +
                         "  NULL, GETDATE() ," +
                         "  @material1_weighs,@material2_weighs, @material3_weighs, @unitsperscan, 0 ," +
                         "  @checksum, '', '', '', '', '' " + 
                        ")";

            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {

                    cmd.Parameters.Add("@berry_size_min", SqlDbType.Int).Value = berry_size_min;
                    cmd.Parameters.Add("@berry_size_max", SqlDbType.Int).Value = berry_size_max;
                    // Size 20 caps the inventory text sent to the server at 20 characters.
                    cmd.Parameters.Add("@inventory", SqlDbType.VarChar, 20).Value = inventory;
                    // Every decimal parameter is declared as decimal(8,3): up to five digits
                    // before the point and three after, such as 12345.678.
                    cmd.Parameters.Add("@lim_low", SqlDbType.Decimal);
                    cmd.Parameters["@lim_low"].Precision = 8;
                    cmd.Parameters["@lim_low"].Scale = 3;
                    cmd.Parameters["@lim_low"].Value = lim_low;
                    cmd.Parameters.Add("@lim_high", SqlDbType.Decimal);
                    cmd.Parameters["@lim_high"].Precision = 8;
                    cmd.Parameters["@lim_high"].Scale = 3;
                    cmd.Parameters["@lim_high"].Value = lim_high;
                    cmd.Parameters.Add("@tare", SqlDbType.Decimal);
                    cmd.Parameters["@tare"].Precision = 8;
                    cmd.Parameters["@tare"].Scale = 3;
                    cmd.Parameters["@tare"].Value = tare;
                    cmd.Parameters.Add("@image1_id", SqlDbType.Int).Value = image1_id;
                    cmd.Parameters.Add("@image2_id", SqlDbType.Int).Value = image2_id;
                    cmd.Parameters.Add("@image3_id", SqlDbType.Int).Value = image3_id;
                    // Size 8 caps the product-name text sent to the server at 8 characters.
                    cmd.Parameters.Add("@name", SqlDbType.VarChar, 8).Value = product_name;
                    cmd.Parameters.Add("@lockout_range", SqlDbType.Decimal);
                    cmd.Parameters["@lockout_range"].Precision = 8;
                    cmd.Parameters["@lockout_range"].Scale = 3;
                    cmd.Parameters["@lockout_range"].Value = lockout_range;
                    cmd.Parameters.Add("@lockout_delay", SqlDbType.Int).Value = lockout_delay;
                    cmd.Parameters.Add("@berry_weight", SqlDbType.Decimal);
                    cmd.Parameters["@berry_weight"].Precision = 8;
                    cmd.Parameters["@berry_weight"].Scale = 3;
                    cmd.Parameters["@berry_weight"].Value = berry_weight;
                    cmd.Parameters.Add("@unit_weight", SqlDbType.Decimal);
                    cmd.Parameters["@unit_weight"].Precision = 8;
                    cmd.Parameters["@unit_weight"].Scale = 3;
                    cmd.Parameters["@unit_weight"].Value = unit_weight;
                    cmd.Parameters.Add("@unitsperpallet", SqlDbType.Int).Value = unitsperpallet;
                    cmd.Parameters.Add("@unitsperscan", SqlDbType.Int).Value = unitsperscan;
                    cmd.Parameters.Add("@bonus_cents_per_instruction", SqlDbType.Int).Value = bonus_cents_per_instruction;
                    cmd.Parameters.Add("@material1_include_tare", SqlDbType.Bit).Value = material1_include_tare;
                    cmd.Parameters.Add("@material2_include_tare", SqlDbType.Bit).Value = material2_include_tare;
                    cmd.Parameters.Add("@material3_include_tare", SqlDbType.Bit).Value = material3_include_tare;
                    cmd.Parameters.Add("@material1_count", SqlDbType.Int).Value = material1_count_per_instruction;
                    cmd.Parameters.Add("@material2_count", SqlDbType.Int).Value = material2_count_per_instruction;
                    cmd.Parameters.Add("@material3_count", SqlDbType.Int).Value = material3_count_per_instruction;
                    cmd.Parameters.Add("@material1_weighs", SqlDbType.Int).Value = material1_weighs;
                    cmd.Parameters.Add("@material2_weighs", SqlDbType.Int).Value = material2_weighs;
                    cmd.Parameters.Add("@material3_weighs", SqlDbType.Int).Value = material3_weighs;
                    // This binds the checksum computed above, so the stored checksum matches the
                    // value that Insert returns.
                    cmd.Parameters.Add("@checksum", SqlDbType.Int).Value = checkSum;

                    // Prepare needs an open connection, and it needs every parameter to have an
                    // explicit type. Variable-length types also need a size and decimals a
                    // precision and scale, which is why each parameter sets them above.
                    connection.Open();
                    cmd.Prepare();

                    cmd.ExecuteNonQuery();
                }
            }

            // Callers can keep this value and pass it to Update later as currentChecksum.
            return checkSum;
        }
        /// <summary>
        /// Overwrites every editable column of the pack with this id and refreshes
        /// modified_datetime, even on deleted rows. It then returns the newly computed checksum.
        /// currentChecksum is the value the caller last knew; it decides whether the checksum and
        /// its stamp are rewritten.
        /// </summary>
        public static int Update(int id, int berry_size_min, int berry_size_max, string inventory, decimal lim_low, decimal lim_high,
                                decimal tare, int image1_id, int image2_id, int image3_id, string product_name, decimal lockout_range, decimal berry_weight,
                                decimal unit_weight, int lockout_delay, int unitsperpallet, int bonus_cents_per_instruction, bool material1_include_tare,
                                bool material2_include_tare, bool material3_include_tare, int material1_count, int material2_count, int material3_count,
                                int material1_weighs, int material2_weighs, int material3_weighs, decimal totalTare, int unitsperscan, int currentChecksum)
        {
            _log.Debug(".Update(pack_id:" + id + ",berry_size_min:" + berry_size_min + ",berry_size_max:" + berry_size_max + ",inventory:" + inventory + ",lim_low:" + lim_low + ",lim_high:" + lim_high +
                       ",tare:" + tare +",image1_id:" + image1_id + ",image2_id:" + image2_id + ",image3_id:" + image3_id + ",product_name:" + product_name + ",lockout_range:" + lockout_range + ",berry_weight:" + berry_weight + ",unit_weight:" + unit_weight +
                       ",lockout_delay:" + lockout_delay + ",unitsperpallet:" + unitsperpallet + ",bonus_cents_per_instruction:" + bonus_cents_per_instruction + ",material1_include_tare:" + material1_include_tare + ",material2_include_tare:" + material2_include_tare +
                       ",material3_include_tare:" + material3_include_tare + ",material1_count:" + material1_count + ",material2_count:" + material2_count + ",material3_count:" + material3_count +
                       ",material1_weighs:" + material1_weighs + ",material2_weighs:" + material2_weighs + ",material3_weighs:" + material3_weighs +
                       ",totalTare:" + totalTare +
                       ",unitsperscan:" + unitsperscan + ")");


            int checkSum = COM.Globals.CheckSumPackConvert(product_name, lim_low, lim_high, totalTare, berry_weight, lockout_range, lockout_delay, image1_id, image2_id, image3_id);

            string sql = "UPDATE dbo.pack_library SET berry_size_min = @berry_size_min, berry_size_max = @berry_size_max, "+
                                                      "   inventory = @inventory, lim_low = @lim_low, lim_high = @lim_high, "+
                                                      "   tare = @tare, image1_id = @image1_id, image2_id = @image2_id, image3_id = @image3_id, product_name = @name, "+
                                                      "   lockout_range = @lockout_range, lockout_delay = @lockout_delay, berry_weight = @berry_weight, unit_weight = @unit_weight, unitsperpallet = @unitsperpallet, "+
                                                      "   bonus_cents_per_instruction = @bonus_cents_per_instruction, material1_include_tare = @material1_include_tare, material2_include_tare = @material2_include_tare, material3_include_tare = @material3_include_tare, "+
                                                      "   material1_count = @material1_count, material2_count = @material2_count, material3_count = @material3_count, "+
                                                      "   material1_weighs = @material1_weighs, material2_weighs = @material2_weighs, material3_weighs = @material3_weighs, "+
                                                      "   modified_datetime = GETDATE(), unitsperscan = @unitsperscan ";
      
                  // Example: if the caller passes 1234 and the recomputation also gives 1234, both
                  // columns and checksumStamp stay as they were. If it gives 5678, both are
                  // written and the stamp moves to now.
                  if (checkSum != currentChecksum)
                        sql += "   ,checksum = @checksum, checksumStamp = GETDATE() ";
                
                  // The WHERE clause is appended last, so the optional SET items above stay inside
                  // the SET list.
                  sql += "WHERE pack_library_id = @id ";


            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {


                    cmd.Parameters.Add("@berry_size_min", SqlDbType.Int).Value = berry_size_min;
                    cmd.Parameters.Add("@berry_size_max", SqlDbType.Int).Value = berry_size_max;
                    cmd.Parameters.Add("@inventory", SqlDbType.VarChar, 20).Value = inventory;
                    cmd.Parameters.Add("@lim_low", SqlDbType.Decimal);
                    cmd.Parameters["@lim_low"].Precision = 8;
                    cmd.Parameters["@lim_low"].Scale = 3;
                    cmd.Parameters["@lim_low"].Value = lim_low;
                    cmd.Parameters.Add("@lim_high", SqlDbType.Decimal);
                    cmd.Parameters["@lim_high"].Precision = 8;
                    cmd.Parameters["@lim_high"].Scale = 3;
                    cmd.Parameters["@lim_high"].Value = lim_high;
                    cmd.Parameters.Add("@tare", SqlDbType.Decimal);
                    cmd.Parameters["@tare"].Precision = 8;
                    cmd.Parameters["@tare"].Scale = 3;
                    cmd.Parameters["@tare"].Value = tare;
                    cmd.Parameters.Add("@image1_id", SqlDbType.Int).Value = image1_id;
                    cmd.Parameters.Add("@image2_id", SqlDbType.Int).Value = image2_id;
                    cmd.Parameters.Add("@image3_id", SqlDbType.Int).Value = image3_id;
                    cmd.Parameters.Add("@name", SqlDbType.VarChar, 8).Value = product_name;
                    cmd.Parameters.Add("@lockout_range", SqlDbType.Decimal);
                    cmd.Parameters["@lockout_range"].Precision = 8;
                    cmd.Parameters["@lockout_range"].Scale = 3;
                    cmd.Parameters["@lockout_range"].Value = lockout_range;
                    cmd.Parameters.Add("@lockout_delay", SqlDbType.Int).Value = lockout_delay;
                    cmd.Parameters.Add("@berry_weight", SqlDbType.Decimal);
                    cmd.Parameters["@berry_weight"].Precision = 8;
                    cmd.Parameters["@berry_weight"].Scale = 3;
                    cmd.Parameters["@berry_weight"].Value = berry_weight;
                    cmd.Parameters.Add("@unit_weight", SqlDbType.Decimal);
                    cmd.Parameters["@unit_weight"].Precision = 8;
                    cmd.Parameters["@unit_weight"].Scale = 3;
                    cmd.Parameters["@unit_weight"].Value = unit_weight;
                    cmd.Parameters.Add("@unitsperpallet", SqlDbType.Int).Value = unitsperpallet;
                    cmd.Parameters.Add("@unitsperscan", SqlDbType.Int).Value = unitsperscan;
                    cmd.Parameters.Add("@bonus_cents_per_instruction", SqlDbType.Int).Value = bonus_cents_per_instruction;
                    cmd.Parameters.Add("@material1_include_tare", SqlDbType.Bit).Value = material1_include_tare;
                    cmd.Parameters.Add("@material2_include_tare", SqlDbType.Bit).Value = material2_include_tare;
                    cmd.Parameters.Add("@material3_include_tare", SqlDbType.Bit).Value = material3_include_tare;
                    cmd.Parameters.Add("@material1_count", SqlDbType.Int).Value = material1_count;
                    cmd.Parameters.Add("@material2_count", SqlDbType.Int).Value = material2_count;
                    cmd.Parameters.Add("@material3_count", SqlDbType.Int).Value = material3_count;
                    cmd.Parameters.Add("@material1_weighs", SqlDbType.Int).Value = material1_weighs;
                    cmd.Parameters.Add("@material2_weighs", SqlDbType.Int).Value = material2_weighs;
                    cmd.Parameters.Add("@material3_weighs", SqlDbType.Int).Value = material3_weighs;

                    // This must mirror the condition that added "@checksum" to the SQL. Otherwise
                    // the command would either lack a parameter it references or carry one it
                    // never uses.
                    if (checkSum != currentChecksum)
                        cmd.Parameters.Add("@checksum", SqlDbType.Int).Value = checkSum;

                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = id;
                    

                    connection.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }

            // Returned whether or not it was written, so the caller can keep it as the new
            // currentChecksum.
            return checkSum;
        }
        /// <summary>
        /// Saves new low and high limits; the checksum is computed again from the stored row.
        /// </summary>
        internal static void UpdateLimits(int id, decimal lim_low, decimal lim_high)
        {
            _log.Debug(".UpdateLimits(id:" + id + ",lim_low:" + lim_low + ",lim_high:" + lim_high + ")");
            // Runs two statements in one batch, and the order matters: the second recomputes the
            // checksum from the row the first has just changed. Unlike Update, this always
            // rewrites checksum and checksumStamp, even if the value comes out the same. The
            // scalar result is ignored.
            Data.ExecuteScalar("UPDATE dbo.pack_library SET lim_low = @lim_low, lim_high = @lim_high, modified_datetime = GETDATE() WHERE pack_library_id = @id; " +
                               "UPDATE dbo.pack_library SET checksum = dbo.fnPack_CalculateCheckSumByID(pack_library_id), checksumStamp = GETDATE() WHERE pack_library_id = @id",
                               new SqlParameter("@lim_low", SqlDbType.Decimal) { Precision = 8, Scale = 3, Value = lim_low },
                               new SqlParameter("@lim_high", SqlDbType.Decimal) { Precision = 8, Scale = 3, Value = lim_high },
                               Data.Param("@id", SqlDbType.Int, id));
        }

        /// <summary>
        /// Counts how many group_instructions rows link this instruction id to groups of the
        /// current session, read from Main.session_id. Zero means no group in that session uses it.
        /// </summary>
        internal static int InGroupCount(int id)
        {
            _log.Debug(".InGroupCount(id:" + id + ")");

            // Both values are ints concatenated into the text, so only digits and an optional
            // minus sign enter the SQL.
            string sql = " SELECT COUNT(*) "+
                         " FROM group_instructions gi "+ 
                         "   INNER JOIN groups g ON g.group_id = gi.group_id "+
                         " WHERE gi.instruction_id = "+ id +" "+
                         "   AND g.session_id  = "+Main.session_id;

            return Data.ExecuteScalarInt(sql);
        }
        /// <summary>
        /// Marks the pack as deleted by stamping deleted_datetime; the row stays in the table.
        /// GetAll and GetDropDown hide it afterwards, while GetByID still returns it.
        /// </summary>
        public static void Delete(int pack_id)
        {
            _log.Debug(".Delete(pack_id:" + pack_id + ")");

            string sql = "UPDATE dbo.pack_library SET deleted_datetime = GETDATE() WHERE pack_library_id = " + pack_id;

            _log.Debug(".Delete()sql:" + sql);

            Data.ExecuteSQL(sql);
        }
        /// <summary>
        /// Returns the highest pack_library_id, counting deleted rows. Right after Insert it gives
        /// the new row, provided ids grow with each insert and no other insert happens in between.
        /// </summary>
        public static int GetNewestID()
        {
            _log.Debug(".GetNewestID()");

            string sql = "SELECT TOP 1 pack_library_id FROM dbo.pack_library ORDER BY pack_library_id DESC";

            return Data.ExecuteScalarInt(sql);
        }
        /// <summary>
        /// Calls Graders.UpdateGraderInstructionLibrary first, then resets every grader instruction
        /// row for this pack. Status becomes 'New', checksum becomes 0, and num and checksumStamp
        /// become NULL. Because GetGradersWithOutInstructions selects rows with status 'New', each
        /// reset row is listed there again.
        /// </summary>
        public static void ResetInstruction(int pack_id)
        { 
            Graders.UpdateGraderInstructionLibrary();

            _log.Debug(".ResetInstruction(pack_id:" + pack_id + ")");

            string sql = "UPDATE dbo.grader_pack_instructions SET status = 'New', checksum = 0, num = NULL, checksumStamp = NULL WHERE pack_library_id = " + pack_id;

            _log.Debug(".ResetInstruction(pack_id:" + pack_id + ")sql:" + sql);
            
            Data.ExecuteSQL(sql);
        }
        public static void CloneInstruction(int pack_library_id)
        {
            _log.Debug(".CloneInstruction(pack_library_id:" + pack_library_id + ")");

            // Copies one pack into a new row with the same values and checksum. It gets fresh
            // checksumStamp and modified_datetime, and deleted_datetime is NULL even if the source
            // was deleted. unitsperscan, weighed and checksumStampImage are not listed, so they
            // take whatever the table supplies. If no row has this id, nothing is inserted. The
            // copy's id can then be read with GetNewestID.
            string sql = "INSERT INTO dbo.pack_library (spec, berry_size_min, berry_size_max, pack, mark, target, hc, inventory, lim_low, lim_high, tare, image1_id, image2_id, image3_id, product_name, lockout_range, lockout_delay, berry_weight, unit_weight, unitsperpallet, bonus_cents_per_instruction, material1_include_tare, material2_include_tare, material3_include_tare, material1_count, material2_count, material3_count, material1_weighs, material2_weighs, material3_weighs, checksumStamp, deleted_datetime, modified_datetime, checksum) select spec, berry_size_min, berry_size_max, pack, mark, target, hc, inventory, lim_low, lim_high, tare, image1_id, image2_id, image3_id, product_name, lockout_range, lockout_delay, berry_weight, unit_weight, unitsperpallet, bonus_cents_per_instruction, material1_include_tare, material2_include_tare, material3_include_tare, material1_count, material2_count, material3_count, material1_weighs, material2_weighs, material3_weighs, GETDATE(), NULL, GETDATE(), checksum from dbo.pack_library WHERE pack_library_id = " + pack_library_id;

            Data.ExecuteSQL(sql);
        }
        /// <summary>
        /// Returns the grader instruction rows, on enabled graders in the session, that still have
        /// to be sent for the pack.
        /// </summary>
        public static DataSet GetGradersWithOutInstructions(int session, int pack_instruction)
        {
            _log.Debug(".GetGradersWithOutInstructions(session:" + session + ",pack_instruction:" + pack_instruction + ")");


            // {0} is the session and {1} the pack id. A grader row qualifies if its status is
            // 'New' or 'Fail', or if its stored checksum differs from the pack's current one. For
            // example, after Update changes the pack checksum from 1234 to 5678, rows still
            // holding 1234 appear. Graders with no grader_pack_instructions row for this pack are
            // left out by the inner join.
            string sql = string.Format("SELECT g.network_id, gpi.checksum, gpi.status, gpi.grader_pack_instructions_id, g.server_id FROM vwGraders g "
                                     + "	INNER JOIN grader_pack_instructions gpi ON gpi.network_id = g.network_id AND gpi.pack_library_id = {1} "
                                     + "   INNER JOIN vwPack p ON p.pack_library_id = gpi.pack_library_id "
                                     + "WHERE g.session_id = {0} "
                                     + "  AND g.enabled = 1  "
                                     + "  AND (gpi.status = 'New' OR gpi.status = 'Fail' OR gpi.checksum <> p.checksum)", session, pack_instruction);

            return Data.GetDataset(sql);
        }
        public static DataSet Verify(int session, string status, string pack_library_id)
        {
            _log.Debug(".Verify(session:" + session + ",status:" + status + ",pack_library_id:" + pack_library_id + ")");

            // Null becomes an empty string, and each single quote is doubled so the value stays
            // inside the quoted literal it is placed in below.
            string safeStatus = (status ?? string.Empty).Replace("'", "''");
            string safePackLibraryId = (pack_library_id ?? string.Empty).Replace("'", "''");

            // The argument is the text and the stored c.status is the LIKE pattern. So "Fail"
            // matches rows whose status is 'Fail', and any % or _ in a stored status acts as a
            // wildcard. The pack id is compared as a quoted literal that SQL Server converts to
            // the column's type. The join uses pack_library rather than vwPack, so deleted packs
            // are included.
            string sql = string.Format("SELECT c.status, c.network_id, product_name FROM dbo.grader_pack_instructions c "+
                                       "	join vwgraders a on a.network_id = c.network_id and a.session_id = {0} "+
                                       "	join pack_library b on b.pack_library_id = c.pack_library_id " +
                                       "where '{1}' like c.status and b.pack_library_id = '{2}' ",session,safeStatus,safePackLibraryId); 

            return Data.GetDataset(sql);
        }
        /// <summary>
        /// Stamps checksumStampImage with the current time on every pack that uses this material in
        /// any of its three image slots. The checksum itself is left unchanged.
        /// </summary>
        internal static void UpdateCheckSumImage(int material_id)
        {
            _log.Debug(".UpdateCheckSumImage(material_id:" + material_id + ")");

            string sql = "UPDATE dbo.pack_library SET checksumStampImage = GETDATE() WHERE image1_id = "+ material_id+ "   OR image2_id = " + material_id + "  OR image3_id = " + material_id;

            _log.Debug(".UpdateCheckSumImage(material_id:" + material_id + ")sql:"+ sql);

            Data.ExecuteSQL(sql);
        }
        internal static void UpdateCheckSumByIncludedMaterialID(int material_id)
        {
            _log.Debug(".UpdateCheckSumByIncludedMaterialID(material_id:" + material_id + ")");

            // Recomputes the checksum in the database, and refreshes checksumStamp, for every pack
            // that uses this material in any image slot. Each row is passed to
            // dbo.fnPack_CalculateCheckSumByID by its own id.
            string sql = "UPDATE dbo.pack_library SET checksumStamp = GETDATE() "+
                         "   , checksum = dbo.fnPack_CalculateCheckSumByID(pack_library_id) "+
                         "WHERE image1_id = " + material_id + "   OR image2_id = " + material_id + "  OR image3_id = " + material_id;

            Data.ExecuteSQL(sql);
        }

        #endregion public methods
    }
}
