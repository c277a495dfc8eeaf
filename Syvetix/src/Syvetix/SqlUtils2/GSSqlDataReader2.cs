using System;
using System.Data.SqlClient;
using Syvetix.GSUtils;

namespace Syvetix.SqlUtils2
{
    /// <summary>
    /// The column reader under its second name, reading dates as GetDateTime.
    /// </summary>
    public class GSSqlDataReader2 : GSSqlDataReader
    {
        public GSSqlDataReader2(SqlDataReader reader)
            : base(reader)
        {
        }

        public static explicit operator GSSqlDataReader2(SqlDataReader reader)
        {
            return new GSSqlDataReader2(reader);
        }

        public DateTime GetDateTime(string name)
        {
            return GetDate(name);
        }
    }
}
