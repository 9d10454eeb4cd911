// Stand-in for SQL Server, which can't be had here: it takes SqlClient's TDS connections on 127.0.0.1
// (port: the first argument, 1433 by default) and hands each command to PostgreSQL (PGHOST and PGPORT,
// 127.0.0.1:5432 by default) through Npgsql, signing in there with the TDS login's user, password and
// database. It speaks only what SqlClient sends without encryption: PRELOGIN, LOGIN7, SQL batches, RPC
// (sp_executesql, and procedures, called as functions with named arguments) and ATTENTION.
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 1433);
listener.Start();
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() =>
    {
        using (client) new Session(client.GetStream()).Run();
    }).Start();
}

class Session(Stream stream)
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    NpgsqlConnection pg;
    byte packetId;

    public void Run()
    {
        using (pg = new NpgsqlConnection())
            while (Read(out byte type, out byte[] message))
            {
                var w = new Writer();
                try
                {
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(message, w); break;
                        case 0x01: Execute(w, Translate(Encoding.Unicode.GetString(message, Headers(message), message.Length - Headers(message))), []); break;
                        case 0x03: Rpc(new BinaryReader(new MemoryStream(message, Headers(message), message.Length - Headers(message))), w); break;
                        case 0x06: w.Done(0x20, 0); break;
                    }
                }
                catch (Exception e)
                {
                    w = new Writer();
                    w.Error((e as PostgresException)?.MessageText ?? e.Message);
                    w.Done(0x02, 0);
                }
                Send(w);
                if (type == 0x10 && pg.State != System.Data.ConnectionState.Open) return;
            }
    }

    static int Headers(byte[] message) => (int)BinaryPrimitives.ReadUInt32LittleEndian(message);

    // SQL Server's bracketed names, such as [states] or SET[DataEntryStatus], as plain names.
    static string Translate(string sql) => Regex.Replace(sql, @"\[(\w+)\]", " $1 ");

    static void PreLogin(Writer w)
    {
        // Encryption is always answered as unsupported, so only clients that allow an unencrypted
        // connection get through. SQL Server itself can offer encryption during prelogin.
        byte[][] options = [[15, 0, 0, 0, 0, 0], [2], [0]]; // version, encryption not supported, instance
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write((byte)i);
            w.Write(BinaryPrimitives.ReverseEndianness((ushort)offset));
            w.Write(BinaryPrimitives.ReverseEndianness((ushort)options[i].Length));
            offset += options[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var option in options) w.Write(option);
    }

    void Login(byte[] m, Writer w)
    {
        string Field(int at, bool password = false)
        {
            int offset = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(at)), length = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(at + 2)) * 2;
            var bytes = m[offset..(offset + length)];
            if (password)
                for (int i = 0; i < bytes.Length; i++)
                {
                    int b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)(b << 4 | b >> 4);
                }
            return Encoding.Unicode.GetString(bytes);
        }
        string database = Field(68);
        pg.ConnectionString = new NpgsqlConnectionStringBuilder
        {
            Host = Environment.GetEnvironmentVariable("PGHOST") ?? "127.0.0.1",
            Port = int.Parse(Environment.GetEnvironmentVariable("PGPORT") ?? "5432"),
            Username = Field(40),
            Password = Field(44, true),
            Database = database,
        }.ConnectionString;
        pg.Open();
        w.EnvChange(1, Writer.BVarChar(database), Writer.BVarChar("master"));
        w.EnvChange(7, [5, .. Collation], [0]);
        var name = Writer.BVarChar("SqlServer stand-in");
        w.Write((byte)0xAD); // LOGINACK, TDS 7.4
        w.Write((ushort)(1 + 4 + name.Length + 4));
        w.Write([1, 0x74, 0, 0, 4, .. name, 15, 0, 0, 0]);
        w.EnvChange(4, Writer.BVarChar(PacketSize.ToString()), Writer.BVarChar(PacketSize.ToString()));
        w.Done(0, 0);
    }

    void Rpc(BinaryReader r, Writer w)
    {
        int nameLength = r.ReadUInt16();
        // Of the numbered procedure ids only sp_executesql is accepted here. SQL Server also takes
        // others, such as sp_prepare, and any of those throws NotSupportedException in this stub.
        string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : throw new NotSupportedException("procedure id"))
            : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16(); // option flags
        var parameters = new List<(string Name, object Value)>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)).TrimStart('@');
            // Parameter status flags are read and then ignored, so an output parameter never gets
            // a value back. SQL Server returns such values after the procedure runs.
            r.ReadByte(); // status flags
            parameters.Add((name, Value(r)));
        }
        if (procedure == "sp_executesql")
            Execute(w, Translate((string)parameters[0].Value), parameters.Skip(2));
        else
            Execute(w, $"SELECT * FROM {procedure}({string.Join(", ", parameters.Select(p => $"\"{p.Name.ToLowerInvariant()}\" => @{p.Name}"))})", parameters);
    }

    static object Value(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
                r.ReadByte();
                return r.ReadByte() switch { 0 => null, 1 => r.ReadByte(), 2 => r.ReadInt16(), 4 => r.ReadInt32(), _ => r.ReadInt64() };
            case 0x28: // DATEN: days since 0001-01-01
                return r.ReadByte() == 0 ? null : DateTime.MinValue.AddDays(r.ReadByte() | r.ReadByte() << 8 | r.ReadByte() << 16).ToString("yyyy-MM-dd");
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                int max = r.ReadUInt16();
                r.ReadBytes(5);
                return Text(type, max == 0xFFFF ? Plp(r) : r.ReadUInt16() is var length && length == 0xFFFF ? null : r.ReadBytes(length));
            case 0x23: case 0x63: // TEXT, NTEXT
                r.ReadUInt32();
                r.ReadBytes(5);
                return Text(type, r.ReadUInt32() is var size && size == 0xFFFFFFFF ? null : r.ReadBytes((int)size));
            default:
                throw new NotSupportedException($"parameter type 0x{type:X2}");
        }
    }

    static string Text(byte type, byte[] data) => data == null ? null : (type is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(data);

    static byte[] Plp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var data = new List<byte>();
        for (uint chunk; (chunk = r.ReadUInt32()) != 0;) data.AddRange(r.ReadBytes((int)chunk));
        return data.ToArray();
    }

    // PostgreSQL infers each parameter's type from where it stands, as SQL Server converts them.
    void Execute(Writer w, string sql, IEnumerable<(string Name, object Value)> parameters)
    {
        using var command = new NpgsqlCommand(sql, pg);
        foreach (var (name, value) in parameters)
            command.Parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Unknown) { Value = value?.ToString() ?? (object)DBNull.Value });
        using var reader = command.ExecuteReader();
        do
        {
            long rows = reader.FieldCount > 0 ? Rows(w, reader) : reader.RecordsAffected;
            w.Done(0x11, rows); // more, count
        } while (reader.NextResult());
        w.Done(0, 0);
    }

    static long Rows(Writer w, NpgsqlDataReader reader)
    {
        var kinds = new byte[reader.FieldCount];
        w.Write((byte)0x81); // COLMETADATA
        w.Write((ushort)kinds.Length);
        for (int i = 0; i < kinds.Length; i++)
        {
            w.Write(0u); // user type
            w.Write((ushort)1); // nullable
            // Only integer, smallint, bigint, date and timestamp columns keep a matching TDS type.
            // Every other PostgreSQL type, numeric or boolean for example, is sent as
            // NVARCHAR(max) text, whereas SQL Server sends each column's own type.
            kinds[i] = reader.GetDataTypeName(i) switch
            {
                "integer" or "smallint" => 4,
                "bigint" => 8,
                "date" => 0x28,
                "timestamp without time zone" => 0x6F,
                _ => 0xE7,
            };
            if (kinds[i] <= 8) w.Write([0x26, kinds[i]]); // INTN
            else if (kinds[i] == 0x28) w.Write(kinds[i]); // DATEN
            else if (kinds[i] == 0x6F) w.Write([kinds[i], 8]); // DATETIMN
            else w.Write([0xE7, 0xFF, 0xFF, .. Collation]); // NVARCHAR(max)
            w.Write(Writer.BVarChar(reader.GetName(i)));
        }
        long rows = 0;
        for (; reader.Read(); rows++)
        {
            w.Write((byte)0xD1); // ROW
            for (int i = 0; i < kinds.Length; i++)
            {
                object value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                if (value == null && kinds[i] != 0xE7) w.Write((byte)0);
                else if (kinds[i] == 4) w.Write([4, .. BitConverter.GetBytes(Convert.ToInt32(value))]);
                else if (kinds[i] == 8) w.Write([8, .. BitConverter.GetBytes(Convert.ToInt64(value))]);
                else if (kinds[i] == 0x28)
                {
                    int days = ((DateOnly)value).DayNumber;
                    w.Write([3, (byte)days, (byte)(days >> 8), (byte)(days >> 16)]);
                }
                else if (kinds[i] == 0x6F)
                {
                    var time = (DateTime)value;
                    w.Write((byte)8);
                    w.Write((time.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((int)(time.TimeOfDay.Ticks * 300 / TimeSpan.TicksPerSecond));
                }
                else if (value == null) w.Write(ulong.MaxValue);
                else
                {
                    var text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                    w.Write((ulong)text.Length);
                    if (text.Length > 0)
                    {
                        w.Write(text.Length);
                        w.Write(text);
                    }
                    w.Write(0);
                }
            }
        }
        return rows;
    }

    bool Read(out byte type, out byte[] message)
    {
        type = 0;
        var data = new MemoryStream();
        var header = new byte[8];
        message = null;
        do
        {
            if (stream.ReadAtLeast(header, 8, false) < 8) return false;
            type = header[0];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            data.Write(body);
        } while ((header[1] & 1) == 0);
        message = data.ToArray();
        return true;
    }

    void Send(Writer w)
    {
        byte[] data = w.ToArray();
        int at = 0;
        do
        {
            int size = Math.Min(data.Length - at, PacketSize - 8);
            bool last = at + size == data.Length;
            stream.Write([4, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, ++packetId, 0]);
            stream.Write(data, at, size);
            at += size;
        } while (at < data.Length);
    }
}

class Writer() : BinaryWriter(new MemoryStream())
{
    public byte[] ToArray() => ((MemoryStream)BaseStream).ToArray();

    public static byte[] BVarChar(string text) => [(byte)text.Length, .. Encoding.Unicode.GetBytes(text)];

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Write((byte)0xE3);
        Write((ushort)(1 + newValue.Length + oldValue.Length));
        Write(type);
        Write(newValue);
        Write(oldValue);
    }

    public void Error(string message)
    {
        var server = BVarChar("SqlServer stand-in");
        Write((byte)0xAA);
        Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + server.Length + 1 + 4));
        Write(50000);
        Write([1, 16]); // state, class
        Write((ushort)message.Length);
        Write(Encoding.Unicode.GetBytes(message));
        Write(server);
        Write((byte)0); // procedure
        Write(1); // line
    }

    public void Done(ushort status, long rows)
    {
        Write((byte)0xFD);
        Write(status);
        Write((ushort)0);
        Write(rows);
    }
}
