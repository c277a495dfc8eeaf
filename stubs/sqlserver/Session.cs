// Part of the SQL Server stand-in: one client connection, from PRELOGIN to close. Each request is
// translated and run on MariaDB with the client's own login, and answered as SQL Server would.
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn;

public class Session
{
    private static readonly Regex UseDatabase = new Regex(@"^\s*use\s+\[?([^\]\s;]+)\]?\s*;?\s*$", RegexOptions.IgnoreCase);
    private readonly NetworkStream stream;
    private readonly int mariaDbPort;
    private readonly TdsWriter writer = new TdsWriter();
    private MySqlConnection connection;
    private string loginDatabase;
    private string database;
    private long transactionId;

    public Session(TcpClient client, int mariaDbPort)
    {
        stream = client.GetStream();
        this.mariaDbPort = mariaDbPort;
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] payload))
            {
                // A reset here only rolls back an open transaction and returns to the login
                // database, whereas SQL Server's connection reset also clears other session state
                // such as temporary tables and SET options.
                if ((status & 0x18) != 0 && connection != null)
                {
                    ResetConnection();
                }
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(payload)) return; break;
                    case 0x01: Batch(Encoding.Unicode.GetString(payload, SkipHeaders(payload), payload.Length - SkipHeaders(payload))); break;
                    case 0x03: Rpc(payload); break;
                    case 0x0E: TransactionManager(payload); break;
                    // Attention is answered with a DONE that carries the attention bit, and
                    // nothing is cancelled, because each request has run to its end before the
                    // next message is read.
                    case 0x06: writer.Done(0xFD, 0x20, 0); writer.Flush(stream); break;
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        finally
        {
            connection?.Dispose();
            stream.Dispose();
        }
    }

    private bool ReadMessage(out byte type, out byte status, out byte[] payload)
    {
        var message = new MemoryStream();
        type = 0;
        status = 0;
        bool first = true;
        var header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header, 8))
            {
                payload = null;
                return false;
            }
            if (first)
            {
                type = header[0];
                status = header[1];
                first = false;
            }
            var body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExactly(body, body.Length))
            {
                payload = null;
                return false;
            }
            message.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0)
            {
                payload = message.ToArray();
                return true;
            }
        }
    }

    private bool ReadExactly(byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    private static int SkipHeaders(byte[] payload) => payload.Length >= 4 ? BitConverter.ToInt32(payload, 0) : 0;

    private void PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID (empty), MARS.
        var options = new (byte token, byte[] data)[]
        {
            (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }),
        };
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            writer.Byte(token);
            writer.Byte((byte)(offset >> 8)); writer.Byte((byte)offset);
            writer.Byte((byte)(data.Length >> 8)); writer.Byte((byte)data.Length);
            offset += data.Length;
        }
        writer.Byte(0xFF);
        foreach (var (_, data) in options) writer.Bytes(data);
        writer.Flush(stream);
    }

    private static string LoginString(byte[] payload, int at)
    {
        int offset = BitConverter.ToUInt16(payload, at), length = BitConverter.ToUInt16(payload, at + 2);
        return Encoding.Unicode.GetString(payload, offset, length * 2);
    }

    private bool Login(byte[] payload)
    {
        string user = LoginString(payload, 40);
        int passwordOffset = BitConverter.ToUInt16(payload, 44), passwordLength = BitConverter.ToUInt16(payload, 46) * 2;
        var password = new byte[passwordLength];
        for (int i = 0; i < passwordLength; i++)
        {
            // LOGIN7 carries the password with its nibbles swapped and XORed with 0xA5.
            byte b = (byte)(payload[passwordOffset + i] ^ 0xA5);
            password[i] = (byte)((b << 4) | (b >> 4));
        }
        loginDatabase = LoginString(payload, 68);
        if (loginDatabase.Length == 0) loginDatabase = "master";
        var builder = new MySqlConnectionStringBuilder
        {
            Server = "127.0.0.1", Port = (uint)mariaDbPort, UserID = user, Password = Encoding.Unicode.GetString(password),
            Database = loginDatabase, Pooling = false, AllowUserVariables = true, TreatTinyAsBoolean = false,
            ConvertZeroDateTime = true, IgnoreCommandTransaction = true, GuidFormat = MySqlGuidFormat.None,
        };
        try
        {
            connection = new MySqlConnection(builder.ConnectionString);
            connection.Open();
        }
        catch (MySqlException e)
        {
            writer.Error(e.ErrorCode == MySqlErrorCode.UnknownDatabase ? 4060 : 18456, 14, "Login failed for user '" + user + "'. " + e.Message);
            writer.Done(0xFD, 0x02, 0);
            writer.Flush(stream);
            return false;
        }
        database = loginDatabase;
        writer.EnvChange(1, database, "master");
        writer.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
        writer.EnvChange(4, writer.PacketSize.ToString(), writer.PacketSize.ToString());
        writer.LoginAck();
        writer.Done(0xFD, 0, 0);
        writer.Flush(stream);
        return true;
    }

    private void ResetConnection()
    {
        if (transactionId != 0)
        {
            NonQuery("ROLLBACK");
            transactionId = 0;
        }
        ChangeDatabase(loginDatabase);
    }

    private void NonQuery(string sql)
    {
        using var command = new MySqlCommand(sql, connection);
        command.ExecuteNonQuery();
    }

    private void ChangeDatabase(string name)
    {
        NonQuery("USE `" + name.Replace("`", "``") + "`");
        if (!string.Equals(name, database, StringComparison.OrdinalIgnoreCase))
        {
            writer.EnvChange(1, name, database);
        }
        database = name;
    }

    private void Batch(string sql)
    {
        var use = UseDatabase.Match(sql);
        if (use.Success)
        {
            Answer(false, () => ChangeDatabase(use.Groups[1].Value));
            return;
        }
        Answer(false, () => Execute(sql, new List<MySqlParameter>(), false));
    }

    private void Rpc(byte[] payload)
    {
        Answer(true, () =>
        {
            var reader = new TdsReader(payload, SkipHeaders(payload));
            int nameLength = reader.UShort();
            string procedure = nameLength == 0xFFFF ? "#" + reader.UShort() : reader.Chars(nameLength);
            reader.UShort();
            var parameters = new List<(string name, object value)>();
            while (!reader.AtEnd)
            {
                string name = reader.Chars(reader.Byte());
                reader.Byte();
                parameters.Add((name, reader.TypedValue()));
            }
            // Only sp_executesql, given by name or as procedure id 10, is run; SQL Server would
            // run any procedure.
            if ((procedure != "#10" && !procedure.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase)) || parameters.Count == 0)
            {
                throw new NotSupportedException("Only sp_executesql is served: " + procedure);
            }
            // The second parameter, the parameter definition list, is skipped, so each parameter
            // takes its type from the value sent, and output parameters are never sent back.
            var values = parameters.Skip(2).Select(p => new MySqlParameter(p.name, p.value ?? DBNull.Value)).ToList();
            Execute((string)parameters[0].value, values, true);
        });
    }

    private void TransactionManager(byte[] payload)
    {
        int request = BitConverter.ToUInt16(payload, SkipHeaders(payload));
        Answer(false, () =>
        {
            var old = BitConverter.GetBytes(transactionId);
            // Only begin, commit and rollback requests do anything; any other transaction manager
            // request gets a plain DONE and has no effect, unlike SQL Server.
            switch (request)
            {
                case 5:
                    NonQuery("START TRANSACTION");
                    transactionId = DateTime.UtcNow.Ticks;
                    writer.EnvChangeBytes(8, BitConverter.GetBytes(transactionId), new byte[0]);
                    break;
                case 7:
                    NonQuery("COMMIT");
                    transactionId = 0;
                    writer.EnvChangeBytes(9, new byte[0], old);
                    break;
                case 8:
                    NonQuery("ROLLBACK");
                    transactionId = 0;
                    writer.EnvChangeBytes(10, new byte[0], old);
                    break;
            }
        });
    }

    /// <summary>Runs the work and ends the answer with DONE or DONEPROC; a failure becomes an ERROR token.</summary>
    private void Answer(bool procedure, Action work)
    {
        int status = 0;
        try
        {
            work();
        }
        catch (Exception e)
        {
            writer.Reset();
            var mysql = e as MySqlException;
            // Only a few MariaDB errors are mapped to SQL Server numbers; every other failure is
            // reported as 50000 with MariaDB's own message.
            int number = mysql == null ? 50000 : mysql.ErrorCode switch
            {
                MySqlErrorCode.NoSuchTable => 208,
                MySqlErrorCode.UnknownDatabase => 911,
                MySqlErrorCode.TableAccessDenied or MySqlErrorCode.DatabaseAccessDenied or MySqlErrorCode.ColumnAccessDenied => 229,
                MySqlErrorCode.DuplicateKeyEntry => 2627,
                _ => 50000,
            };
            writer.Error(number, 16, e.Message);
            status = 0x02;
        }
        if (procedure)
        {
            writer.Byte(0x79);
            writer.Int(status == 0 ? 0 : -6);
        }
        writer.Done(procedure ? (byte)0xFE : (byte)0xFD, status, 0);
        writer.Flush(stream);
    }

    private void Execute(string sql, List<MySqlParameter> parameters, bool procedure)
    {
        using var command = new MySqlCommand(Translator.Translate(sql), connection);
        command.Parameters.AddRange(parameters.ToArray());
        using var reader = command.ExecuteReader();
        byte done = procedure ? (byte)0xFF : (byte)0xFD;
        do
        {
            if (reader.FieldCount == 0) continue;
            var columns = reader.GetColumnSchema().Select(Column.From).ToList();
            writer.Byte(0x81);
            writer.UShort(columns.Count);
            foreach (var column in columns) column.WriteMetadata(writer);
            long rows = 0;
            while (reader.Read())
            {
                writer.Byte(0xD1);
                for (int i = 0; i < columns.Count; i++) columns[i].WriteValue(writer, reader.IsDBNull(i) ? null : reader.GetValue(i));
                rows++;
            }
            writer.Done(done, 0x11, rows);
        } while (reader.NextResult());
        if (reader.RecordsAffected >= 0)
        {
            writer.Done(done, 0x11, reader.RecordsAffected, 0xC3);
        }
    }
}
