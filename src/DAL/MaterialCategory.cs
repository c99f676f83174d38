/*
 * Reads and writes the material_categories table. Reads build SQL text and go through the shared
 * Data helper. Inserts and updates use parameterized SqlCommands on a new connection opened from
 * the configured connection string. Deletion is soft: Delete stamps deleted_datetime, GetAll
 * leaves stamped rows out, and GetByID and GetNewest still see them. IsEmpty checks the materials
 * table for live rows in a category, so a caller can tell whether a category still holds materials
 * before deleting it.
 */
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using log4net;
using PriroZa.COM;

namespace PriroZa.DAL
{
    static class MaterialCategory
    {
        static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Methods

        /// <summary>
        /// Gets material categories from the categories table
        /// </summary>
        internal static DataTable GetAll(string order)
        {
            _log.Debug(".GetAll()");
            // The trailing space lets an ORDER BY clause be appended directly.
            string sql = @"SELECT * FROM material_categories WHERE deleted_datetime IS NULL ";

            // The order text is appended only if it consists of word characters, whitespace,
            // commas, dots and square brackets. "category_name DESC" passes, while a value
            // containing a semicolon or quote fails, and the query then runs unsorted.
            if (!string.IsNullOrEmpty(order) && Regex.IsMatch(order, @"^[\w\s,\.\[\]]+$"))
            {
                sql += @"ORDER BY " + order + @" ";
            }
            _log.Debug(".GetAll()sql:" + sql);
            return Data.GetDataTable(sql);
        }

        public static DataRow GetByID(int id)
        {
            _log.Debug(".GetByID(id:" + id + ")");
            string sql = @"SELECT * FROM material_categories WHERE material_category_id = " + id;
            // Rows[0] throws if no row has this id. The query does not filter on deleted_datetime,
            // so soft-deleted categories are still returned.
            return Data.GetDataTable(sql).Rows[0];
        }

        public static void AddCategory(string category)
        {
            _log.Debug(".AddCategory(category:" + category + ")");
            string sql = @"INSERT INTO [dbo].[material_categories] ([category_name], [modified_datetime])  " +
                            " VALUES (@name, GETDATE() ) ";

            // Each write opens its own connection, and both using blocks close it even when
            // ExecuteNonQuery throws.
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    // The name is sent as an NVarChar parameter declared with size 50, not spliced
                    // into the SQL text.
                    cmd.Parameters.Add("@name", SqlDbType.NVarChar, 50).Value = category;

                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void EditCategory(string category, int id)
        {
            _log.Debug(".EditCategory(category:" + category + ",id:" + id + ")");
            string sql = @"UPDATE [dbo].[material_categories] SET [category_name] = @name, " +
                    "    [modified_datetime] = GETDATE() WHERE material_category_id = @id ";

            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.Add("@name", SqlDbType.NVarChar, 50).Value = category;
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = id;

                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void Delete(int id)
        {
            _log.Debug(".Delete(id:" + id + ")");
            // The row stays in the table. GetAll hides it from then on, but GetByID still finds
            // it.
            string sql = @"UPDATE dbo.material_categories SET deleted_datetime = GETDATE() " +
                          "WHERE material_category_id = " + id;
            _log.Debug(".Delete()sql:" + sql);
            Data.ExecuteSQL(sql);
        }

        /// <summary>
        /// Determines if category is empty.  
        /// </summary>
        internal static bool IsEmpty(int id)
        {
            _log.Debug(".IsEmpty(id:" + id + ")");
            // The CASE yields the text 'true' only when no non-deleted material has this category
            // id. Data.ExecuteScalarBool reads that result.
            string sql = "SELECT CASE WHEN COUNT(*) > 0 THEN 'false' ELSE 'true' END AS isEmpty " +
                            "FROM dbo.materials WHERE deleted_datetime IS NULL " +
                            "  AND material_category_id = " + id;
            return Data.ExecuteScalarBool(sql);
        }

        /// <summary>
        /// Returns the id of the newest material category.  
        /// </summary>
        internal static int GetNewest()
        {
            _log.Debug(".GetNewest()");
            // This returns the highest id, soft-deleted rows included, so straight after
            // AddCategory it gives the new category's id when ids grow with each insert.
            string sql = "SELECT TOP 1 material_category_id FROM dbo.material_categories ORDER BY material_category_id DESC ";
            return Data.ExecuteScalarInt(sql);
        }

        #endregion
    }
}
