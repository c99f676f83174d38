/*
 * Static helpers that run SQL against the database named by the connectionString setting, opening
 * and disposing a new connection on each call. Results come back as a DataTable, a DataSet, a raw
 * scalar or a scalar parsed to string, int or bool. Failures are not rethrown: most are logged,
 * shown in a message box, and turned into a fallback return such as null, empty text, 0, false or
 * the error message. Only GetDataTable and ExecuteScalar take parameters, which Param builds, and
 * the Convert extension rewrites a column of an already loaded table in place.
 */
using log4net;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using PriroZa.COM;
using PriroZa.Properties;

namespace PriroZa.DAL
{
    internal static class Data
    {
        /// <summary>
        /// Logger named after the declaring type; every catch block logs here at Fatal level except
        /// the one in ExecuteScalarIntSafe.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Replaces each cell of the column in place, across all rows of its table, with the
        /// conversion's result.
        /// </summary>
        public static void Convert<T>(this DataColumn column, Func<object, T> conversion)
        {
            foreach (DataRow row in column.Table.Rows)
            {
                // The conversion also receives DBNull for empty cells. A null or empty printed
                // result stores DBNull instead of the converted value.
                string value = conversion(row[column])?.ToString();
                if (string.IsNullOrEmpty(value))
                {
                    row[column] = DBNull.Value;
                }
                else
                {
                    // The conversion runs a second time here to get the stored value, so it must
                    // give the same result for the same input as it did in the test above.
                    row[column] = conversion(row[column]);
                }
            }
        }

        /// <summary>
        /// Returns a table named "Result" holding every row the reader yields, or null after a
        /// failure has been logged and shown, so callers must check for null.
        /// </summary>
        public static DataTable GetDataTable(string sql, params SqlParameter[] parameters)
        {
            try
            {
                DataTable tb = new DataTable("Result");
                using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand(sql))
                    {
                        cmd.Connection = conn;
                        // Values travel as SqlParameter objects, normally built with Param, rather
                        // than being joined into the SQL text.
                        cmd.Parameters.AddRange(parameters);
                        conn.Open();
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            tb.Load(dr);
                        }
                        conn.Close();
                    }
                }
                return tb;
            }
            catch (Exception ex)
            {
                _log.Fatal(".GetDataTable(sql:" + sql + ")", ex);
                UI.ShowMessageBox(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            } // try
        } // GetDataTable	

        /// <summary>
        /// Runs SQL that takes its values as parameters and returns the first column of the first
        /// row, or null when there is none. On failure the error is logged and shown, and null is
        /// returned.
        /// </summary>
        public static object ExecuteScalar(string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddRange(parameters);
                    conn.Open();
                    return cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                _log.Fatal(".ExecuteScalar(sql:" + sql + ")", ex);
                UI.ShowMessageBox(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
        }

        /// <summary>
        /// A null value becomes DBNull.Value, because ADO.NET treats a parameter whose Value is
        /// null as not supplied rather than as SQL NULL.
        /// </summary>
        internal static SqlParameter Param(string name, SqlDbType type, object value)
        {
            return new SqlParameter(name, type) { Value = value ?? DBNull.Value };
        }

        /// <summary>
        /// Takes no parameters, so any values must already be part of the SQL text; the result has
        /// one table named "Result" at index 0, or is null after a failure.
        /// </summary>
        public static DataSet GetDataset(string sql)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.Tables.Add("Result");
                using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand(sql))
                    {
                        cmd.Connection = conn;
                        conn.Open();
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            ds.Tables[0].Load(dr);
                        }
                        conn.Close();
                    }
                }
                return ds;
            }
            catch (Exception ex)
            {
                _log.Fatal(".GetDataset(sql:" + sql + ")", ex);
                UI.ShowMessageBox(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            } // try
        } // GetDataset

        /// <summary>
        /// Returns the literal "OK" on success or the exception message on failure, so callers tell
        /// the outcomes apart by comparing with "OK".
        /// </summary>
        public static string ExecuteSQL(string sql)
        {
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    return "OK";
                }
                catch (Exception ex)
                {
                    _log.Fatal(".ExecuteSQL(sql:" + sql + ")", ex);
                    UI.ShowMessageBox(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return ex.Message;
                } // try
            } // using
        } // ExecuteSQL

        public static string ExecuteScalarStr(string sql)
        {
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        object x = cmd.ExecuteScalar();

                        // ExecuteScalar gives null when there are no rows; a NULL in the first
                        // cell arrives as DBNull, whose ToString is empty, so both cases yield "".
                        if (x != null)
                        {
                            return x.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Fatal(".ExecuteScalarStr(sql:" + sql + ")", ex);
                    UI.ShowMessageBox(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // A failure also yields an empty string, the same as no rows, after being
                    // logged and shown.
                    return string.Empty;
                } // try
            } // using
        } // ExecuteScalarStr

        public static int ExecuteScalarInt(string sql)
        {
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        // No rows makes ExecuteScalar return null, so ToString throws and the
                        // catch returns 0 with a message box; a NULL cell prints as "" and fails
                        // int.Parse the same way. For example a scalar 42 prints as "42" and
                        // returns 42.
                        return int.Parse(cmd.ExecuteScalar().ToString());
                    }
                }
                catch (Exception ex)
                {
                    _log.Fatal(".ExecuteScalarInt(sql:" + sql + ")", ex);
                    UI.ShowMessageBox(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return 0;
                } // try
            } // using
        } // ExecuteScalarInt

        /// <summary>
        /// Unlike ExecuteScalarInt, nothing here is logged or shown: no rows, a NULL cell (printed
        /// as "", which int.Parse rejects) and any other failure all return 0 without a message.
        /// </summary>
        public static int ExecuteScalarIntSafe(string sql)
        {
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        object x = cmd.ExecuteScalar();

                        if (x != null)
                        {
                            return int.Parse(x.ToString());
                        }
                    }
                }
                catch (Exception)
                {
                    return 0;
                }

                return 0;
            } // using
        } // ExecuteScalarIntSafe

        public static bool ExecuteScalarBool(string sql)
        {
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        // A SQL bit arrives as a bool and prints as "True" or "False", which
                        // bool.Parse accepts; a number such as 1 prints as "1", fails to parse,
                        // and ends in the catch returning false with a message box.
                        return bool.Parse(cmd.ExecuteScalar().ToString());
                    }
                }
                catch (Exception ex)
                {
                    _log.Fatal(".ExecuteScalarBool(sql:" + sql + ")", ex);
                    UI.ShowMessageBox(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                } // try
            } // using
        } // ExecuteScalarBool
    }
}
