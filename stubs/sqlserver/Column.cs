// Part of the SQL Server stand-in: describes a MariaDB result column as the SQL Server type it
// would have, and writes its values.
using System.Data.Common;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn;

public class Column
{
    private string name;
    private byte type;
    private int length;
    private byte precision, scale;

    public static Column From(DbColumn schema)
    {
        var column = new Column { name = schema.ColumnName ?? "" };
        var provider = (schema as MySqlDbColumn)?.ProviderType ?? MySqlDbType.VarChar;
        switch (provider)
        {
            // Every integer type, 64-bit ones included, is described as a four-byte int, and
            // WriteValue writes only the low four bytes, whereas SQL Server would describe a
            // 64-bit column as bigint of length 8.
            case MySqlDbType.Int64: case MySqlDbType.UInt64: case MySqlDbType.Int32: case MySqlDbType.UInt32: case MySqlDbType.Int24: case MySqlDbType.UInt24:
                column.type = 0x26; column.length = 4; break;
            case MySqlDbType.Int16: case MySqlDbType.UInt16: case MySqlDbType.Year:
                column.type = 0x26; column.length = 2; break;
            case MySqlDbType.Byte: case MySqlDbType.UByte:
                column.type = 0x26; column.length = 1; break;
            case MySqlDbType.Bit: case MySqlDbType.Bool:
                column.type = 0x68; column.length = 1; break;
            case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                // The decimal length is always 17 here, whatever the precision, whereas SQL Server
                // sizes it by precision, for example 5 bytes up to precision 9.
                column.type = 0x6A; column.length = 17;
                column.scale = (byte)Math.Min(Math.Max(schema.NumericScale ?? 0, 0), 28);
                column.precision = (byte)Math.Max(Math.Min(schema.NumericPrecision ?? 38, 38), column.scale + 1);
                break;
            case MySqlDbType.Double: case MySqlDbType.Float:
                column.type = 0x6D; column.length = 8; break;
            // Columns with no time part are also sent as datetime, whereas SQL Server's date type
            // has a wire type of its own.
            case MySqlDbType.DateTime: case MySqlDbType.Date: case MySqlDbType.Timestamp: case MySqlDbType.Newdate:
                column.type = 0x6F; column.length = 8; break;
            case MySqlDbType.TinyBlob: case MySqlDbType.Blob: case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: case MySqlDbType.Binary: case MySqlDbType.VarBinary:
                column.type = 0xA5; column.length = (schema.ColumnSize ?? int.MaxValue) <= 8000 ? 8000 : 0xFFFF; break;
            default:
                column.type = 0xE7; column.length = (schema.ColumnSize ?? int.MaxValue) <= 4000 ? 8000 : 0xFFFF; break;
        }
        return column;
    }

    public void WriteMetadata(TdsWriter w)
    {
        w.Int(0);
        w.UShort(0x01 | 0x08);
        w.Byte(type);
        switch (type)
        {
            case 0x6A: w.Byte(17); w.Byte(precision); w.Byte(scale); break;
            case 0xE7: w.UShort(length); w.Bytes(TdsWriter.Collation); break;
            case 0xA5: w.UShort(length); break;
            default: w.Byte((byte)length); break;
        }
        w.BVarChar(name);
    }

    public void WriteValue(TdsWriter w, object value)
    {
        if (type == 0xE7 || type == 0xA5)
        {
            byte[] bytes = value == null ? null : type == 0xA5 && value is byte[] b ? b : Encoding.Unicode.GetBytes(Text(value));
            if (length == 0xFFFF)
            {
                if (bytes == null) { w.Long(-1); return; }
                w.Long(bytes.Length);
                if (bytes.Length > 0) { w.Int(bytes.Length); w.Bytes(bytes); }
                w.Int(0);
                return;
            }
            if (bytes == null) { w.UShort(0xFFFF); return; }
            w.UShort(bytes.Length);
            w.Bytes(bytes);
            return;
        }
        if (value == null)
        {
            w.Byte(0);
            return;
        }
        switch (type)
        {
            case 0x26:
                long number = Convert.ToInt64(value);
                w.Byte((byte)length);
                if (length == 1) w.Byte((byte)number);
                else if (length == 2) w.UShort((int)number);
                else w.Int((int)number);
                break;
            case 0x68:
                w.Byte(1);
                w.Byte(Convert.ToBoolean(value is ulong u ? u != 0 : value) ? (byte)1 : (byte)0);
                break;
            case 0x6A:
                decimal d = Math.Round(Convert.ToDecimal(value), scale);
                var magnitude = new System.Numerics.BigInteger(Math.Abs(d) * (decimal)Math.Pow(10, scale));
                var bytes = new byte[16];
                magnitude.TryWriteBytes(bytes, out _, isUnsigned: true);
                w.Byte(17);
                w.Byte(d < 0 ? (byte)0 : (byte)1);
                w.Bytes(bytes);
                break;
            case 0x6D:
                w.Byte(8);
                w.Bytes(BitConverter.GetBytes(Convert.ToDouble(value)));
                break;
            case 0x6F:
                var date = value is DateOnly only ? only.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(value);
                var since = date - new DateTime(1900, 1, 1);
                w.Byte(8);
                w.Int((int)Math.Floor(since.TotalDays));
                w.Int((int)Math.Round((since - TimeSpan.FromDays(Math.Floor(since.TotalDays))).TotalMilliseconds * 0.3));
                break;
        }
    }

    private static string Text(object value) => value switch
    {
        DateTime t => t.ToString("yyyy-MM-dd HH:mm:ss"),
        byte[] b => Encoding.UTF8.GetString(b),
        _ => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
    };
}
