using System.Data;
using System.Data.SqlClient;

namespace Syvetix.GSUtils
{
    public static class GreatPlains
    {
        /// <summary>
        /// An opened connection to the database on the server with SQL Server authentication.
        /// </summary>
        public static SqlConnection GetSqlConnection(string server, string database, string user, string password)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = server,
                InitialCatalog = database,
                UserID = user,
                Password = password,
                IntegratedSecurity = false
            };
            var connection = new SqlConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// The GP system database of a company, kept in the company's SY00100.DBNAME; DYNAMICS
        /// where none is set or the table cannot be read.
        /// </summary>
        public static string GetSystemDB(string companyId, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            try
            {
                string systemDB = SqlUtils.ExecuteAndGetString("SELECT MAX(DBNAME) FROM [" + (companyId ?? string.Empty).Trim().Replace("]", "]]") + "]..SY00100", con);
                return string.IsNullOrEmpty(systemDB) ? "DYNAMICS" : systemDB;
            }
            catch (SqlException)
            {
                return "DYNAMICS";
            }
        }
    }
}
