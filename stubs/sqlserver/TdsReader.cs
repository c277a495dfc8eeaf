// Part of the SQL Server stand-in: reads the typed parameters of an RPC request.
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Parses parameter values from a byte array, starting at the given offset and moving one shared
/// position forward with each read. TypedValue reads a type byte, then that type's metadata and
/// value, and returns null for a zero or maximum length marker. AtEnd stops at the array's end or
/// at a 0x80 or 0xFF byte.
/// </summary>
public class TdsReader
{
    private readonly byte[] data;
    private int position;

    public TdsReader(byte[] data, int position)
    {
        this.data = data;
        this.position = position;
    }

    public bool AtEnd => position >= data.Length || data[position] == 0x80 || data[position] == 0xFF;
    public byte Byte() => data[position++];
    public int UShort() { int v = BitConverter.ToUInt16(data, position); position += 2; return v; }
    private byte[] Take(int count) { var bytes = new byte[count]; Array.Copy(data, position, bytes, 0, count); position += count; return bytes; }
    public string Chars(int count) => Encoding.Unicode.GetString(Take(count * 2));

    /// <summary>A TYPE_INFO followed by its value; null for a NULL.</summary>
    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
            {
                Byte();
                int length = Byte();
                if (length == 0) return null;
                var bytes = Take(length);
                switch (type)
                {
                    case 0x26: return length == 1 ? bytes[0] : length == 2 ? BitConverter.ToInt16(bytes, 0) : length == 4 ? BitConverter.ToInt32(bytes, 0) : BitConverter.ToInt64(bytes, 0);
                    case 0x68: return bytes[0] != 0;
                    case 0x6D: return length == 4 ? BitConverter.ToSingle(bytes, 0) : BitConverter.ToDouble(bytes, 0);
                    case 0x6E: return (length == 4 ? BitConverter.ToInt32(bytes, 0) : ((long)BitConverter.ToInt32(bytes, 0) << 32) | BitConverter.ToUInt32(bytes, 4)) / 10000m;
                    case 0x24: return new Guid(bytes);
                    default:
                        return length == 4
                            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(bytes, 0)).AddMinutes(BitConverter.ToUInt16(bytes, 2))
                            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(bytes, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(bytes, 4) * 10 / 3.0));
                }
            }
            case 0x6A: case 0x6C:
            {
                Byte();
                Byte();
                int scale = Byte();
                int length = Byte();
                if (length == 0) return null;
                bool positive = Byte() == 1;
                var magnitude = new System.Numerics.BigInteger(Take(length - 1), isUnsigned: true);
                decimal value = (decimal)magnitude / (decimal)System.Numerics.BigInteger.Pow(10, scale);
                return positive ? value : -value;
            }
            case 0x2A: case 0x28: case 0x29:
            {
                int scale = type == 0x28 ? 0 : Byte();
                int length = Byte();
                if (length == 0) return null;
                var bytes = Take(length);
                int timeLength = type == 0x28 ? 0 : length - (type == 0x2A ? 3 : 0);
                long time = 0;
                for (int i = timeLength - 1; i >= 0; i--) time = (time << 8) | bytes[i];
                var span = TimeSpan.FromTicks(time * (long)Math.Pow(10, 7 - scale));
                if (type == 0x29) return span;
                int days = bytes[timeLength] | (bytes[timeLength + 1] << 8) | (bytes[timeLength + 2] << 16);
                return new DateTime(1, 1, 1).AddDays(days).Add(span);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = UShort();
                bool text = type != 0xA5 && type != 0xAD;
                if (text) Take(5);
                byte[] bytes;
                if (max == 0xFFFF)
                {
                    ulong total = BitConverter.ToUInt64(data, position);
                    position += 8;
                    if (total == ulong.MaxValue) return null;
                    var all = new MemoryStream();
                    for (int chunk = BitConverter.ToInt32(data, position); chunk != 0; chunk = BitConverter.ToInt32(data, position))
                    {
                        position += 4;
                        all.Write(Take(chunk));
                    }
                    position += 4;
                    bytes = all.ToArray();
                }
                else
                {
                    int length = UShort();
                    if (length == 0xFFFF) return null;
                    bytes = Take(length);
                }
                if (!text) return bytes;
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            default:
                // Any other type byte throws here, while SQL Server also accepts parameter types
                // such as sql_variant and table-valued parameters.
                throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not served.");
        }
    }
}
