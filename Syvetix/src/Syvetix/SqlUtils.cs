using System;
using System.Data.SqlClient;

namespace Syvetix
{
    public static class SqlUtils
    {
        public static int ExecuteScalarInt(SqlCommand command)
        {
            object value = command.ExecuteScalar();
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public static int ExecuteScalarInt(string sql, SqlConnection connection)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                return ExecuteScalarInt(command);
            }
        }

        /// <summary>
        /// The first column of the first row, trimmed; null when there is no row or it is null.
        /// </summary>
        public static string ExecuteAndGetString(string sql, SqlConnection connection)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                object value = command.ExecuteScalar();
                return value == null || value == DBNull.Value ? null : value.ToString().Trim();
            }
        }

        public static string GetCountSql(string sql)
        {
            return "SELECT COUNT(*) FROM (" + sql + ") counted";
        }

        /// <summary>
        /// True where the GP system tables live in the connection's own database (it's all one
        /// database).
        /// </summary>
        public static bool IsFAKEGP(SqlConnection connection)
        {
            return ExecuteScalarInt("SELECT COUNT(*) FROM sysobjects WHERE xtype = 'U' AND name = 'SY01500'", connection) > 0;
        }

        /// <summary>
        /// The text as a quoted SQL literal.
        /// </summary>
        public static string SqlPrep(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
