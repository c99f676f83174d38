/*
 * Reads and writes the materials table, keeps each material's image checksum up to date, and
 * tracks which graders hold which images in grader_images. Row 1 of the servers table, read
 * through Warehouse.GetServer(1), sets the checksum type. Type 0 checksums the decoded image
 * bytes. Type 1 exports the materials, then checksums the exported JPEG of one material in grader
 * hex form. Writes that change images or tare afterwards refresh the checksums, both in materials
 * and through PackLibrary. UpdateGraderImageLibrary creates the grader_images rows that
 * GetGradersWithOutImages, UpdateGraderChecksum and UpdateImageAckReceived later select and
 * update.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using log4net;
using PriroZa.COM;
using System.Drawing;

namespace PriroZa.DAL
{
    static class Materials
    {
        static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Methods

        /// <summary>
        /// Gets materials from library table
        /// </summary>
        internal static DataTable GetAll(string order, bool includeBlank)
        {
            _log.Debug(".GetAll()");
            // The material_id >= 0 filter drops negative ids. The row with id 0 is kept only when
            // includeBlank is true.
            string sql = @"SELECT * FROM materials WHERE deleted_datetime IS NULL  and material_id >= 0";

            if (!includeBlank)
            {
                sql += "  AND material_id <> 0 ";
            }

            // The same character check as the category query applies here: an order value that
            // fails it is ignored, and rows come back unsorted.
            if (!string.IsNullOrEmpty(order) && Regex.IsMatch(order, @"^[\w\s,\.\[\]]+$"))
            {
                sql += @"ORDER BY " + order + @" ";
            }
            _log.Debug(".GetAll()sql:" + sql);
            return Data.GetDataTable(sql);
        }

        /// <summary>
        /// Gets a list of materials by category id
        /// </summary>
        public static DataTable GetByCategoryIDNoBlank(int id)
        {
            _log.Debug(".GetByCategoryIDNoBlank(id:" + id + ")");
            // This selects the category's live materials, leaving out id 0 and negative ids, and
            // sorts them by material_code.
            string sql = @"SELECT * FROM materials " +
                            "WHERE material_category_id = " + id + " " +
                            "  AND material_id <> 0 " +
                            "  AND deleted_datetime IS NULL  and material_id >= 0" +
                            "ORDER BY material_code ASC ";

            return Data.GetDataTable(sql);
        }



        /// <summary>
        /// Gets a material with the specified id
        /// </summary>
        public static DataTable GetByID(int id)
        {
            _log.Debug(".GetByID(id:" + id + ")");
            // This returns an empty table rather than throwing when the id is unknown, and it
            // includes soft-deleted rows.
            string sql = @"SELECT * FROM materials WHERE material_id = " + id;
            return Data.GetDataTable(sql);
        }

        public static DataRow GetByIDRow(int id)
        {
            _log.Debug(".GetByIDRow(id:" + id + ")");
            // Rows[0] throws when GetByID returned no rows.
            return GetByID(id).Rows[0];
        }

        /// <summary>
        /// Adds a new material to the database.
        /// </summary>
        public static void AddMaterial(string code, string description,
                                       int stock, int material_category_id,
                                       byte[] material_image, byte[] thumb, decimal tare)
        {
            _log.Debug(".AddMaterial(code:" + code
                                 + ",description:" + description
                                 + ",stock:" + stock
                                 + ",material_category_id:" + material_category_id
                                 + ",material_image:" + material_image
                                 + ",thumb:" + thumb
                                 + ",tare:" + tare + ")");
            DataRow dr = Warehouse.GetServer(1);
            // int.Parse throws if the server row's checksum type column is empty or not numeric.
            int imgchksumtype = int.Parse(dr[Constants.STR_DB_servers_imgChkSumType].ToString());
            int imgchksum = 0;
            // checksumStamp and modified_datetime both get the server time. The checksum column is
            // written from @checksum, which is still 0 at this point.
            string sql = @"INSERT INTO [dbo].[materials] ([material_code], [material_description], 
                            [stock_left], [material_category_id], [material_image] 
                            ,[thumb], [tare_weight], [checksumStamp], [modified_datetime], [checksum]) VALUES 
                            (@code, @description, @stock, @category_id, @image 
                            , @thumb, @tare, GETDATE(), GETDATE(), @checksum)";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.Add("@code", SqlDbType.NVarChar, 50).Value = code;
                    cmd.Parameters.Add("@description", SqlDbType.NVarChar, 100).Value = description;
                    cmd.Parameters.Add("@stock", SqlDbType.Int).Value = stock;
                    cmd.Parameters.Add("@category_id", SqlDbType.Int).Value = material_category_id;
                    // The tare is sent as decimal with precision 18 and scale 8.
                    cmd.Parameters.Add("@tare", SqlDbType.Decimal);
                    cmd.Parameters["@tare"].Precision = 18;
                    cmd.Parameters["@tare"].Scale = 8;
                    cmd.Parameters["@tare"].Value = tare;
                    // A size of -1 declares the image parameters as varbinary(max), so images of
                    // any length fit.
                    cmd.Parameters.Add("@image", SqlDbType.VarBinary, -1).Value = material_image;
                    cmd.Parameters.Add("@thumb", SqlDbType.VarBinary, -1).Value = thumb;
                    cmd.Parameters.Add("@checksum", SqlDbType.Int).Value = imgchksum;

                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }

            // MAX(material_id) is read back as the id of the row just inserted, so that the type 1
            // export can locate its JPEG.
            sql = "SELECT MAX(material_id) from dbo.materials";
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    conn.Open();
                    cmd.Prepare();
                   
                    int newMaterial = (int)cmd.ExecuteScalar();

                    // Type 0 decodes the byte array and checksums the image. Type 1 first runs
                    // Globals.exportMaterials, then reads the new material's JPEG bytes, converts
                    // them to grader hex and checksums the characters. Any other type leaves
                    // imgchksum at 0.
                    if (imgchksumtype == 0)
                    {
                        imgchksum = Globals.CheckSumImage(Globals.byteArrayToImage(material_image));
                    }
                    else if (imgchksumtype == 1)
                    {
                        Globals.exportMaterials();
                        imgchksum = Globals.calculateImageChecksum(Globals.toGraderHex(Globals.readImageMaterialJpegBytes(newMaterial)).ToCharArray());
                    }


                }
            }

            // This recomputes and stores the checksum of every material, id 0 included, so the new
            // row no longer holds the 0 written by the insert.
            UpdateAllChecksumsForce();

        }

        /// <summary>
        /// Edits an existing material in the database.
        /// </summary>
        public static void EditMaterial(int id, string code, string description,
                                        int stock, byte[] material_image, byte[] thumb, decimal tare, bool updateStock, bool updateImage, bool updateTare)
        {
            _log.Debug(".EditMaterial(material_id:" + id + ",code:" + code
                                 + ",description:" + description
                                 + ",stock:" + stock
                                 + ",material_image:" + material_image
                                 + ",thumb:" + thumb
                                 + ",tare:" + tare + ")");
            // The SET list is assembled from the flags. Code and description are always set, and
            // each optional column is appended with a leading comma. With only updateTare true,
            // for example, the list becomes code, description, tare_weight, modified_datetime.
            string sql = @"UPDATE [dbo].[materials] SET" +
                            "[material_code] = @code " +
                            ",[material_description] = @description ";
            if (updateStock)
            {
                sql += ",[stock_left] = @stock ";
            }
            if (updateImage)
            {
                sql += ",[material_image] = @image " +
                            ",[thumb] = @thumb " +
                            ",[checksumStamp] = GETDATE() " +
                            ",[checksum] = @checksum ";
            }
            if (updateTare)
            {
                sql += ",[tare_weight] = @tare ";
            }

            // modified_datetime is refreshed on every edit, whichever flags are set.
            sql +=       ",[modified_datetime] = GETDATE() WHERE material_id = @id ";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.Add("@code", SqlDbType.NVarChar, 50).Value = code;
                    cmd.Parameters.Add("@description", SqlDbType.NVarChar, 100).Value = description;
                    // Parameters are added under the same flags as their placeholders. A
                    // placeholder left without its parameter would make ExecuteNonQuery fail.
                    if (updateStock)
                    {
                        cmd.Parameters.Add("@stock", SqlDbType.Int).Value = stock;
                    }
                    if (updateTare)
                    {
                        // Here the tare is declared as decimal with precision 8 and scale 3,
                        // unlike the 18 and 8 used in AddMaterial.
                        cmd.Parameters.Add("@tare", SqlDbType.Decimal);
                        cmd.Parameters["@tare"].Precision = 8;
                        cmd.Parameters["@tare"].Scale = 3;
                        cmd.Parameters["@tare"].Value = tare;
                    }
                    if (updateImage)
                    {
                        // The checksum type is read only when the image changes.
                        DataRow dr = Warehouse.GetServer(1);
                        int imgchksumtype = int.Parse(dr[Constants.STR_DB_servers_imgChkSumType].ToString());
                        int imgchksum = 0;

                        // Type 0 needs only the new bytes, so the checksum goes into this UPDATE.
                        // Under type 1, @checksum stays 0 here.
                        if (imgchksumtype == 0)
                        {
                            imgchksum = Globals.CheckSumImage(Globals.byteArrayToImage(material_image));
                        }
                        // Type 1 checksums the JPEG exported from the stored image, so it is
                        // taken after the UPDATE below, once the new image is stored.



                        cmd.Parameters.Add("@image", SqlDbType.VarBinary, -1).Value = material_image;
                        cmd.Parameters.Add("@thumb", SqlDbType.VarBinary, -1).Value = thumb;
                        cmd.Parameters.Add("@checksum", SqlDbType.Int).Value = imgchksum;
                    }
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = id;

                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }

            if (updateImage)
            {
                // The server row is read a second time to decide whether a type 1 checksum must
                // replace the 0 stored by the UPDATE.
                if (int.Parse(Warehouse.GetServer(1)[Constants.STR_DB_servers_imgChkSumType].ToString()) == 1)
                {
                    Globals.exportMaterials();
                    // The export and checksum run against the image already saved by the UPDATE.
                    // UpdateChecksum then overwrites the placeholder 0.
                    UpdateChecksum(id, Globals.calculateImageChecksum(Globals.toGraderHex(Globals.readImageMaterialJpegBytes(id)).ToCharArray()));
                }
                // The call to PackLibrary runs after the material's checksum has reached its final
                // value for either type.
                PackLibrary.UpdateCheckSumImage(id);
            }

            if (updateTare)
            {
                // A tare change triggers PackLibrary.UpdateCheckSumByIncludedMaterialID for this
                // material. The name matches IsIncluded, which looks for pack_library rows whose
                // include_tare flag is set for this material.
                PackLibrary.UpdateCheckSumByIncludedMaterialID(id);
            }
        }

        /// <summary>
        /// Soft deletes the selected item in the database.
        /// </summary>
        public static void Delete(int id)
        {
            _log.Debug(".Delete(id:" + id + ")");
            // This is a soft delete. The UpdateGraderImageLibrary MERGE does not filter on
            // deleted_datetime, and its cleanup DELETE removes only ids missing from materials, so
            // a soft-deleted material keeps its grader_images rows.
            string sql = @"UPDATE dbo.materials SET deleted_datetime = GETDATE() " +
                          "WHERE material_id = " + id;
            _log.Debug(".Delete()sql:" + sql);
            Data.ExecuteSQL(sql);
        }
        
        public static DataSet GetGradersWithOutImages(int session, int material_id)
        {
            _log.Debug(".GetGradersWithOutImages(session:" + session + ",material_id:" + material_id + ")");
            // The result has one row for each enabled grader in the session whose stored checksum
            // for this material is NULL or differs from the material's current checksum, meaning
            // that grader still needs the image.
            string sql = "SELECT g.network_id, gi.checksum, gi.status, gi.grader_images_id, g.server_id, g.station_no, g.line_num " +
                            "FROM dbo.vwGraders g " +
                            "  INNER JOIN grader_images gi on gi.network_id = g.network_id " +
                            "  INNER JOIN materials m ON m.material_id = gi.material_id " + 
                            "WHERE g.session_id = {0} " +
                            "  AND (gi.checksum <> m.checksum OR gi.checksum IS NULL) " + 
                            "  AND gi.material_id = {1} " +
                            "  AND g.enabled = 1";
            // Both arguments are ints, so only digits and a possible minus sign enter the SQL
            // text.
            sql = string.Format(sql, session, material_id);
            return Data.GetDataset(sql);
        }

        /// <summary>
        /// Updates the grader_images table.  This tells the grader a file to look for. 
        /// </summary>
        public static void UpdateGraderImageLibrary()
        {
            _log.Debug(".UpdateGraderImageLibrary()");
            // The MERGE pairs every material except id 0 with every grader in the current session
            // and inserts the missing pairs with status 'New'. For example, 3 materials and 2
            // graders give 6 pairs. With no WHEN MATCHED branch, existing rows keep their checksum
            // and status.
            string sql = string.Format(@"MERGE INTO dbo.grader_images AS Target
                                            USING (
	                                            SELECT m.material_id, g.network_id 
	                                            FROM dbo.materials m, vwGraders g 
	                                            WHERE g.session_id = {0}
                                                  AND m.material_id <> 0 
                                            ) AS Source ON Target.material_id = Source.material_id
                                                        AND Target.network_id = Source.network_id
                                            WHEN NOT MATCHED THEN
                                                INSERT (network_id, material_id, status) VALUES (Source.network_id, Source.material_id, 'New');", Main.session_id);
            Data.ExecuteSQL(sql);
            // This removes grader_images rows whose material_id no longer appears in materials at
            // all.
            Data.ExecuteSQL("DELETE FROM dbo.grader_images WHERE material_id NOT IN ( SELECT material_id FROM dbo.materials )");
        }

        /// <summary>
        /// Updates the grader checksum for the calculated checksum.  
        /// </summary>
        /// <param name="material_id"></param>
        /// <param name="network_id"></param>
        /// <param name="checksum"></param>
        public static void UpdateGraderChecksum(string material_id, string network_id, int checksum)
        {
            _log.Debug(".UpdateGraderChecksum(material_id:" + material_id + ",network_id:" + network_id + ",checksum:" + checksum + ")");
            // This records the checksum sent to one grader for one material, together with the
            // current session id. Only rows created earlier by UpdateGraderImageLibrary can match.
            string sql = @"UPDATE dbo.grader_images SET checksum = @checksum,
                             session_id = @session_id WHERE material_id = @material_id 
                             AND network_id = @network_id ";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    // Both ids arrive as strings, and int.Parse throws FormatException if either
                    // is not numeric.
                    cmd.Parameters.Add("@network_id", SqlDbType.Int).Value = int.Parse(network_id);
                    cmd.Parameters.Add("@material_id", SqlDbType.Int).Value = int.Parse(material_id);
                    cmd.Parameters.Add("@checksum", SqlDbType.Int).Value = checksum;
                    cmd.Parameters.Add("@session_id", SqlDbType.Int).Value = Main.session_id;
                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Updates the checksum for the designated material.
        /// </summary>
        /// <param name="material_id"></param>
        /// <param name="checksum"></param>
        public static void UpdateChecksum(int material_id, int checksum)
        {
            _log.Debug(".UpdateChecksum(material_id:" + material_id + ",checksum:" + checksum + ")");
            // The checksum is written as quoted text inside the SQL string, not as a parameter.
            Data.ExecuteSQL(String.Format("UPDATE dbo.materials SET checksum = '{0}' where material_id = {1}", checksum, material_id));
        }

        /// <summary>
        /// Updates all material checksums.  
        /// </summary>
        public static void UpdateAllChecksums()
        {
            _log.Debug(".UpdateAllChecksums()");
            // The empty order string skips the ORDER BY. Passing true includes the id 0 row, so
            // every material with id 0 or higher gets a checksum.
            using (DataTable dt = GetAll("",true))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    int material_id = Int32.Parse(dr["material_id"].ToString());
                    int currentchecksum = 0;
                    if (!string.IsNullOrEmpty(dr["checksum"].ToString()))
                    {
                        currentchecksum = Int32.Parse(dr["checksum"].ToString());
                    }

                    // The cast throws if material_image is DBNull, which stops the loop for all
                    // the remaining rows.
                    byte[] b = (byte[])dr["material_image"];
                    Image img = Globals.byteArrayToImage(b);

                    // The server row is fetched again on every iteration.
                    DataRow serverRow = Warehouse.GetServer(1);
                    int graderChksumType = int.Parse(serverRow[Constants.STR_DB_servers_imgChkSumType].ToString());
                    int checksum = 0;
                    // Here every non-zero type takes the JPEG path, and exportMaterials is not
                    // called first, so the JPEG read is whatever is already on disk.
                    if (graderChksumType == 0) checksum = Globals.CheckSumImage(img); else checksum = Globals.calculateImageChecksum(Globals.toGraderHex(Globals.readImageMaterialJpegBytes(material_id)).ToCharArray());
                    img.Dispose();
                    

                    UpdateChecksum(material_id, checksum);
                }
            }

        }


        /// <summary>
        /// Updates all material checksums.  
        /// </summary>
        public static void UpdateAllChecksumsForce()
        {
            // The body matches UpdateAllChecksums line for line.
            _log.Debug(".UpdateAllChecksumsForce()");
            // AddMaterial calls this method after each insert, so every add recomputes the
            // checksum of every material.
            using (DataTable dt = GetAll("", true))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    int material_id = Int32.Parse(dr["material_id"].ToString());
                    int currentchecksum = 0;
                    if (!string.IsNullOrEmpty(dr["checksum"].ToString()))
                    {
                        currentchecksum = Int32.Parse(dr["checksum"].ToString());
                    }

                    byte[] b = (byte[])dr["material_image"];
                    Image img = Globals.byteArrayToImage(b);

                    DataRow serverRow = Warehouse.GetServer(1);
                    int graderChksumType = int.Parse(serverRow[Constants.STR_DB_servers_imgChkSumType].ToString());
                    int checksum = 0;
                    // As in UpdateAllChecksums, any type other than 0 reads the material's JPEG
                    // bytes without exporting them first.
                    if (graderChksumType == 0) checksum = Globals.CheckSumImage(img); else checksum = Globals.calculateImageChecksum(Globals.toGraderHex(Globals.readImageMaterialJpegBytes(material_id)).ToCharArray());
                    img.Dispose();
                    

                    UpdateChecksum(material_id, checksum);
                }
            }

        }


        /// <param name="checksum"></param>
        /// <param name="material"></param>
        /// <param name="network_id"></param>
        public static void UpdateImageAckReceived(string checksum, int material, int network_id)
        {
            _log.Debug(".UpdateImageAckReceived(checksum:" + checksum + ",material:" + material + ",network_id:" + network_id + ")");
            // The first statement marks the row 'IMG OK' when the acknowledged checksum equals the
            // stored one, and the second marks it 'IMG CHECK FAIL' when they differ. For example,
            // with 1234 stored, an acknowledgement of "1234" gives OK and "99" gives FAIL. A row
            // whose stored checksum is NULL matches neither statement and keeps its status.
            string[] statements =
            {
                "update dbo.grader_images set status = 'IMG OK' " +
                    "where material_id = @material and checksum = @checksum and network_id = @network_id",
                "update dbo.grader_images set status = 'IMG CHECK FAIL' " +
                    "where material_id = @material and checksum <> @checksum and network_id = @network_id"
            };

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                // One connection is opened, and both commands run on it in order.
                conn.Open();
                foreach (string sql in statements)
                {
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        cmd.Parameters.Add("@material", SqlDbType.Int).Value = material;
                        // A null checksum is sent as DBNull. Every comparison then evaluates to
                        // unknown, so neither statement updates any row.
                        cmd.Parameters.Add("@checksum", SqlDbType.NVarChar, 50).Value = (object)checksum ?? DBNull.Value;
                        cmd.Parameters.Add("@network_id", SqlDbType.Int).Value = network_id;
                        cmd.ExecuteNonQuery();
                    }
                }
            }


        }

        /// <summary>
        /// Determines if the material is used.
        /// </summary>
        internal static bool IsUsed(int id)
        {
            _log.Debug(".IsUsed(id:" + id + ")");
            // This counts live pack_library rows that reference the material in any of the three
            // image slots. One match is enough to return 'true'.
            string sql = "SELECT CASE WHEN COUNT(*) > 0 THEN 'true' ELSE 'false' END AS isUsed FROM pack_library " +
                            "WHERE deleted_datetime IS NULL " +
                            "  AND (" +
                            "         image1_id = {0} " +
                            "         OR image2_id = {0} " +
                            "         OR image3_id = {0} " +
                            "       )";
            sql = string.Format(sql, id);
            return Data.ExecuteScalarBool(sql);
        }

        /// <summary>
        /// Returns the id of the newest material set.  
        /// </summary>
        internal static int GetNewest()
        {
            _log.Debug(".GetNewest()");
            // The highest material id is returned, soft-deleted rows included.
            string sql = "SELECT TOP 1 material_id FROM dbo.materials ORDER BY material_id DESC ";
            return Data.ExecuteScalarInt(sql);
        }

        internal static bool IsIncluded(int id)
        {
            _log.Debug(".IsIncluded(id:" + id + ")");
            // Unlike IsUsed, a slot counts only when its matching include_tare flag is 1. A
            // material sitting in image2_id with material2_include_tare = 0, for example, does not
            // count.
            string sql = "SELECT CASE WHEN COUNT(*) > 0 THEN 'true' ELSE 'false' END AS IsIncluded FROM pack_library " +
                            "WHERE deleted_datetime IS NULL " +
                            "  AND (" +
                            "         (image1_id = {0} AND material1_include_tare = 1)" +
                            "         OR (image2_id = {0} AND material2_include_tare = 1)" +
                            "         OR (image3_id = {0} AND material3_include_tare = 1)" +
                            "       )";
            sql = string.Format(sql, id);
            return Data.ExecuteScalarBool(sql);
        }

        #endregion


    }
}
