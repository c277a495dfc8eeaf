// Stand-in for Microsoft SQL Server, which cannot be had here. It starts a private MariaDB
// instance, loads the Dynamics GP sample databases and the product's schema on first start,
// and speaks SQL Server's wire protocol (TDS 7.4) on 127.0.0.1 to the project's SqlClient,
// handing each statement to MariaDB. Settings (environment): STANDIN_PORT (14330),
// STANDIN_MARIADB_PORT (14331), STANDIN_DATA (folder of the MariaDB data), STANDIN_USER (sa)
// and STANDIN_PASSWORD (the login that may do everything).
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn;

public static class Program
{
    private static string Setting(string name, string fallback) => Environment.GetEnvironmentVariable(name) is { Length: > 0 } v ? v : fallback;

    public static int Main()
    {
        int port = int.Parse(Setting("STANDIN_PORT", "14330"));
        int mariaDbPort = int.Parse(Setting("STANDIN_MARIADB_PORT", "14331"));
        string data = Path.GetFullPath(Setting("STANDIN_DATA", Path.Combine(Path.GetTempPath(), "sqlserver-standin")));
        string user = Setting("STANDIN_USER", "sa"), password = Setting("STANDIN_PASSWORD", "StandIn#1");
        string socket = Path.Combine(data, "mariadb.sock");
        string sqlFolder = Path.Combine(AppContext.BaseDirectory, "sql");

        bool fresh = !Directory.Exists(Path.Combine(data, "db", "mysql"));
        if (fresh)
        {
            Directory.CreateDirectory(Path.Combine(data, "db"));
            Run("mariadb-install-db", $"--no-defaults --user=root --datadir=\"{data}/db\" --auth-root-authentication-method=normal --skip-test-db --lower-case-table-names=1");
        }
        var mariadb = Process.Start(new ProcessStartInfo("mariadbd",
            $"--no-defaults --user=root --datadir=\"{data}/db\" --socket=\"{socket}\" --pid-file=\"{data}/mariadb.pid\" --lower-case-table-names=1 --sql-mode=MSSQL --bind-address=127.0.0.1 --port={mariaDbPort} --log-error=\"{data}/mariadb.log\" --innodb-buffer-pool-size=64M")
        { UseShellExecute = false });
        using var stop = new ManualResetEventSlim();
        void Stop()
        {
            if (!mariadb.HasExited)
            {
                Run("kill", "-TERM " + mariadb.Id);
                mariadb.WaitForExit(30000);
            }
            stop.Set();
        }
        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; Stop(); });
        using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; Stop(); });

        try
        {
            string root = new MySqlConnectionStringBuilder { Server = socket, ConnectionProtocol = MySqlConnectionProtocol.UnixSocket, UserID = "root", Pooling = false, AllowUserVariables = true }.ConnectionString;
            for (int i = 0; ; i++)
            {
                try { using var c = new MySqlConnection(root); c.Open(); break; }
                catch (MySqlException) when (i < 120 && !mariadb.HasExited) { Thread.Sleep(500); }
            }
            using (var connection = new MySqlConnection(root))
            {
                connection.Open();
                if (fresh)
                {
                    Load(connection, sqlFolder);
                }
                Exec(connection, $"CREATE USER IF NOT EXISTS '{user}'@'%' IDENTIFIED BY '{password.Replace("'", "''")}'; ALTER USER '{user}'@'%' IDENTIFIED BY '{password.Replace("'", "''")}'; GRANT ALL ON *.* TO '{user}'@'%' WITH GRANT OPTION");
            }
        }
        catch
        {
            Stop();
            throw;
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{port} (MariaDB on {mariaDbPort}, data in {data})");
        new Thread(() =>
        {
            while (!stop.IsSet)
            {
                try
                {
                    var client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    new Thread(new Session(client, mariaDbPort).Run) { IsBackground = true }.Start();
                }
                catch (SocketException) { }
            }
        }) { IsBackground = true }.Start();
        stop.Wait();
        listener.Stop();
        Console.WriteLine("SQL Server stand-in stopped");
        return 0;
    }

    private static void Run(string file, string arguments)
    {
        using var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        process.StandardOutput.ReadToEnd();
        process.WaitForExit();
    }

    private static void Exec(MySqlConnection connection, string sql)
    {
        using var command = new MySqlCommand(sql, connection);
        command.ExecuteNonQuery();
    }

    private static IEnumerable<string> Batches(string script) =>
        Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(b => b.Trim().Length > 0);

    /// <summary>
    /// The GP sample databases (what follows the EACH COMPANY marker in every company), then in each database the helpers that stand for SQL Server's
    /// catalog and functions, and the product's schema script.
    /// </summary>
    private static void Load(MySqlConnection connection, string sqlFolder)
    {
        // This master.sysdatabases has only a name column and lists every MariaDB schema, whereas
        // SQL Server's view has many more columns.
        Exec(connection, "CREATE DATABASE IF NOT EXISTS master; CREATE OR REPLACE VIEW master.sysdatabases AS SELECT SCHEMA_NAME AS name FROM information_schema.SCHEMATA");
        var sample = File.ReadAllText(Path.Combine(sqlFolder, "sample-data.sql")).Split("-- EACH COMPANY");
        foreach (var batch in Batches(sample[0]))
        {
            Exec(connection, batch);
        }
        var databases = new List<string>();
        using (var command = new MySqlCommand("SELECT INTERID FROM DYNAMICS.Companies", connection))
        using (var reader = command.ExecuteReader())
        {
            while (reader.Read()) databases.Add(reader.GetString(0));
        }
        foreach (var company in databases)
        {
            Exec(connection, $"USE `{company}`; " + sample[1]);
        }
        databases.Clear();
        using (var command = new MySqlCommand("SELECT SCHEMA_NAME FROM information_schema.SCHEMATA WHERE SCHEMA_NAME NOT IN ('mysql', 'information_schema', 'performance_schema', 'sys')", connection))
        using (var reader = command.ExecuteReader())
        {
            while (reader.Read()) databases.Add(reader.GetString(0));
        }
        var schema = Directory.GetFiles(sqlFolder, "*.sql").Where(f => Path.GetFileName(f) != "sample-data.sql").OrderBy(f => f).ToList();
        foreach (var database in databases)
        {
            Exec(connection, $"USE `{database}`");
            // SERVERPROPERTY answers only edition and productversion, each with a fixed value, and
            // returns NULL for any other property, unlike SQL Server, which reports real values
            // for many properties; sysobjects lists only tables, as U, and views, as V, with ids
            // built from CRC32 of the name, whereas SQL Server's also lists other object kinds and
            // assigns ids of its own.
            Exec(connection, $@"CREATE OR REPLACE FUNCTION LEN(s LONGTEXT) RETURNS INT DETERMINISTIC RETURN CHAR_LENGTH(RTRIM(s));
                CREATE OR REPLACE FUNCTION SERVERPROPERTY(p VARCHAR(128)) RETURNS VARCHAR(128) DETERMINISTIC RETURN CASE LOWER(p) WHEN 'edition' THEN 'Developer Edition (64-bit)' WHEN 'productversion' THEN '15.0.2000.5' ELSE NULL END;
                CREATE OR REPLACE VIEW sysobjects AS SELECT TABLE_NAME AS name, CASE TABLE_TYPE WHEN 'VIEW' THEN 'V' ELSE 'U' END AS xtype, CAST(CRC32(TABLE_NAME) AS SIGNED) AS id FROM information_schema.TABLES WHERE TABLE_SCHEMA = '{database}';
                CREATE OR REPLACE VIEW syscolumns AS SELECT COLUMN_NAME AS name, CAST(CRC32(TABLE_NAME) AS SIGNED) AS id FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = '{database}'");
            if (database == "master") continue;
            foreach (var file in schema)
            {
                foreach (var batch in Batches(File.ReadAllText(file)))
                {
                    Exec(connection, Translator.Translate(batch));
                }
            }
        }
    }
}
