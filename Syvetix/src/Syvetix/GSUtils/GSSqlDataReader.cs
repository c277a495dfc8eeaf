/*
 * Wraps a SqlDataReader so rows are read by column name and database nulls become fixed empty
 * values: an empty string, 1 January 1900 for dates, and zero for numbers. Call Read before each
 * row's getters, as with the wrapped reader. Dispose also disposes the wrapped reader.
 */
using System;
using System.Data.SqlClient;

namespace Syvetix.GSUtils
{
    /// <summary>
    /// Reads columns by name; GP pads its text columns, so strings come back trimmed, and a null
    /// reads as the type's empty value.
    /// </summary>
    public class GSSqlDataReader : IDisposable
    {
        private readonly SqlDataReader reader;

        public GSSqlDataReader(SqlDataReader reader)
        {
            this.reader = reader;
        }

        public static explicit operator GSSqlDataReader(SqlDataReader reader)
        {
            return new GSSqlDataReader(reader);
        }

        public bool Read()
        {
            return reader.Read();
        }

        private object Value(string name)
        {
            object value = reader[name];
            // This is the one place DBNull turns into null; each typed getter then maps that null
            // to its own empty value.
            return value == DBNull.Value ? null : value;
        }

        public string GetString(string name)
        {
            object value = Value(name);
            return value == null ? string.Empty : value.ToString().Trim();
        }

        public DateTime GetDate(string name)
        {
            object value = Value(name);
            return value == null ? new DateTime(1900, 1, 1) : Convert.ToDateTime(value);
        }

        public decimal GetDecimal(string name)
        {
            // The fallback zero converts to each getter's type, so a null column reads as 0.
            return Convert.ToDecimal(Value(name) ?? 0m);
        }

        public short GetShort(string name)
        {
            // Convert.ToInt16 throws OverflowException when the stored number lies outside the
            // range of short.
            return Convert.ToInt16(Value(name) ?? 0);
        }

        public int GetInt(string name)
        {
            return Convert.ToInt32(Value(name) ?? 0);
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
