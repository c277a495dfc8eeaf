using System;
using System.Data.SqlClient;

namespace Syvetix.SqlUtils2
{
    public class GSSqlDataReader2 : IDisposable
    {
        private readonly SqlDataReader reader;

        public GSSqlDataReader2(SqlDataReader reader)
        {
            this.reader = reader;
        }

        public static explicit operator GSSqlDataReader2(SqlDataReader reader)
        {
            return new GSSqlDataReader2(reader);
        }

        public bool Read()
        {
            return reader.Read();
        }

        /// <summary>
        /// A null date reads as 1900-01-01, GP's empty date.
        /// </summary>
        public DateTime GetDateTime(string name)
        {
            object value = reader[name];
            return value == DBNull.Value ? new DateTime(1900, 1, 1) : Convert.ToDateTime(value);
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
