// Part of the SQL Server stand-in: builds TDS token streams and sends them in packets.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Collects TDS tokens in a memory buffer. Sized builds a token body in a separate writer so that
/// its length can be written before it. Flush splits the buffer into packets of at most PacketSize
/// bytes, each with an 8-byte header, then clears the buffer.
/// </summary>
public class TdsWriter
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    private readonly MemoryStream buffer = new MemoryStream();
    public int PacketSize = 4096;

    public void Byte(byte value) => buffer.WriteByte(value);
    /// <summary>Drops what was written since the last flush.</summary>
    public void Reset() => buffer.SetLength(0);
    public void Bytes(byte[] value) => buffer.Write(value, 0, value.Length);
    public void UShort(int value) { Byte((byte)value); Byte((byte)(value >> 8)); }
    public void Int(int value) => Bytes(BitConverter.GetBytes(value));
    public void Long(long value) => Bytes(BitConverter.GetBytes(value));
    public void BVarChar(string value) { Byte((byte)value.Length); Bytes(Encoding.Unicode.GetBytes(value)); }
    public void UsVarChar(string value) { UShort(value.Length); Bytes(Encoding.Unicode.GetBytes(value)); }

    /// <summary>A token whose body starts with its own length.</summary>
    public void Sized(byte token, Action<TdsWriter> body)
    {
        var inner = new TdsWriter();
        body(inner);
        var bytes = inner.buffer.ToArray();
        Byte(token);
        UShort(bytes.Length);
        Bytes(bytes);
    }

    public void EnvChange(byte type, string newValue, string oldValue) =>
        Sized(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

    public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue) =>
        Sized(0xE3, w => { w.Byte(type); w.Byte((byte)newValue.Length); w.Bytes(newValue); w.Byte((byte)oldValue.Length); w.Bytes(oldValue); });

    public void Done(byte token, int status, long rows, int command = 0xC1)
    {
        Byte(token);
        UShort(status);
        UShort(command);
        Long(rows);
    }

    public void Error(int number, byte severity, string message) =>
        Sized(0xAA, w => { w.Int(number); w.Byte(1); w.Byte(severity); w.UsVarChar(message); w.BVarChar("STANDIN"); w.BVarChar(""); w.Int(1); });

    public void LoginAck() =>
        Sized(0xAD, w => { w.Byte(1); w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); w.BVarChar("Microsoft SQL Server"); w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 }); });

    /// <summary>Sends what was written as one message of the given packet type.</summary>
    public void Flush(NetworkStream stream, byte type = 0x04)
    {
        var data = buffer.ToArray();
        buffer.SetLength(0);
        int max = PacketSize - 8, offset = 0, id = 1;
        do
        {
            int length = Math.Min(max, data.Length - offset);
            bool last = offset + length >= data.Length;
            var header = new byte[] { type, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, (byte)id++, 0 };
            stream.Write(header, 0, 8);
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
        stream.Flush();
    }
}
