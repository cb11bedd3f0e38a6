// Stand-in for Microsoft SQL Server, which cannot run on these machines. It is not Microsoft's code and not a full
// SQL Server: a TDS 7.4 server on 127.0.0.1 that keeps its data in a SQLite file (Microsoft.Data.Sqlite) and speaks
// what Microsoft.Data.SqlClient needs for the Flow Bootstrap and Flow.Data: PRELOGIN without TLS (the client's
// Encrypt must be Optional or False), LOGIN7 (credentials are not checked), SQL batches, sp_executesql RPCs, their
// result sets, row counts and errors. T-SQL is rewritten into SQLite's dialect where the two differ (TSql.cs).
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Flow.Stubs.SqlServer;

public sealed class TdsServer : IDisposable
{
    private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    private readonly TcpListener _listener;
    private readonly SqliteConnection _sqlite;
    private readonly HashSet<string> _bigintIdentityColumns = new(StringComparer.OrdinalIgnoreCase);

    public TdsServer(int port, string sqliteFile, params string[] scripts)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        _sqlite = new SqliteConnection($"Data Source={sqliteFile};Pooling=False");
        _sqlite.Open();

        foreach (string script in scripts)
        {
            foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                using var command = _sqlite.CreateCommand();
                command.CommandText = TSql.ToSqlite(batch, _bigintIdentityColumns);
                command.ExecuteNonQuery();
            }
        }
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public void Start()
    {
        _listener.Start();
        _ = Task.Run(async () =>
        {
            while (true)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        });
    }

    public void Dispose()
    {
        _listener.Stop();
        lock (_sqlite)
            _sqlite.Dispose();
    }

    #region Connection

    private void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            int packetSize = 4096;
            try
            {
                while (true)
                {
                    (byte type, byte[] message) = ReadMessage(stream);
                    var response = new MemoryStream();
                    var writer = new BinaryWriter(response, Encoding.Unicode);

                    switch (type)
                    {
                        case 0x12: WritePrelogin(writer); break;
                        case 0x10: packetSize = WriteLogin(writer, message); break;
                        case 0x01: Execute(writer, Encoding.Unicode.GetString(message, AllHeadersLength(message), message.Length - AllHeadersLength(message)), null, false); break;
                        case 0x03: ExecuteRpc(writer, message); break;
                        // A connection handles one request at a time, so an attention is read only
                        // after the earlier batch has finished, and here it is merely
                        // acknowledged; SQL Server instead stops the batch that is running.
                        case 0x06: WriteDone(writer, 0xFD, 0x20, 0, 0); break;
                        // These requests get an empty reply and open no transaction, so SQLite
                        // commits each statement as it runs and a rollback undoes nothing, whereas
                        // SQL Server holds the work until commit or rollback.
                        default: WriteDone(writer, 0xFD, 0, 0, 0); break; // transaction manager requests and the like
                    }

                    Send(stream, response.ToArray(), packetSize);
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
        }
    }

    private static (byte, byte[]) ReadMessage(Stream stream)
    {
        var message = new MemoryStream();
        byte[] header = new byte[8];
        while (true)
        {
            stream.ReadExactly(header);
            byte[] body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            stream.ReadExactly(body);
            message.Write(body);
            if ((header[1] & 0x01) != 0)
                return (header[0], message.ToArray());
        }
    }

    private static void Send(Stream stream, byte[] data, int packetSize)
    {
        byte packetId = 1;
        int offset = 0;
        do
        {
            int length = Math.Min(packetSize - 8, data.Length - offset);
            byte[] header = { 0x04, (byte)(offset + length == data.Length ? 0x01 : 0x00), 0, 0, 0, 0, packetId++, 0 };
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(2), (ushort)(length + 8));
            stream.Write(header);
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
        stream.Flush();
    }

    private static void WritePrelogin(BinaryWriter writer)
    {
        // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS (off), terminator
        byte[][] options = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            writer.Write((byte)i);
            writer.Write(BinaryPrimitives.ReverseEndianness((ushort)offset));
            writer.Write(BinaryPrimitives.ReverseEndianness((ushort)options[i].Length));
            offset += options[i].Length;
        }
        writer.Write((byte)0xFF);
        foreach (byte[] option in options)
            writer.Write(option);
    }

    private static int WriteLogin(BinaryWriter writer, byte[] login)
    {
        int packetSize = BitConverter.ToInt32(login, 8);
        // Any database name is accepted and reported back as the current database, and all names
        // share the one SQLite file; SQL Server refuses a login to a database that does not exist.
        string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70) * 2);

        WriteEnvChange(writer, 1, BVarChar(database), BVarChar("master"));
        WriteEnvChange(writer, 7, new[] { (byte)Collation.Length }.Concat(Collation).ToArray(), new byte[] { 0 });
        WriteEnvChange(writer, 2, BVarChar("us_english"), BVarChar(""));

        // Every client is sent this fixed product name and version, where SQL Server reports its
        // own build.
        byte[] progName = BVarChar("Microsoft SQL Server");
        writer.Write((byte)0xAD);
        writer.Write((ushort)(1 + 4 + progName.Length + 4));
        writer.Write((byte)1);
        writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        writer.Write(progName);
        writer.Write(new byte[] { 16, 0, 0, 0 });

        WriteEnvChange(writer, 4, BVarChar(packetSize.ToString(CultureInfo.InvariantCulture)), BVarChar("4096"));
        WriteDone(writer, 0xFD, 0, 0, 0);
        return packetSize;
    }

    private static void WriteEnvChange(BinaryWriter writer, byte type, byte[] newValue, byte[] oldValue)
    {
        writer.Write((byte)0xE3);
        writer.Write((ushort)(1 + newValue.Length + oldValue.Length));
        writer.Write(type);
        writer.Write(newValue);
        writer.Write(oldValue);
    }

    private static byte[] BVarChar(string value) => new[] { (byte)value.Length }.Concat(Encoding.Unicode.GetBytes(value)).ToArray();

    private static void WriteDone(BinaryWriter writer, byte token, ushort status, ushort command, long rowCount)
    {
        writer.Write(token);
        writer.Write(status);
        writer.Write(command);
        writer.Write(rowCount);
    }

    private static int AllHeadersLength(byte[] message) => BitConverter.ToInt32(message, 0);

    #endregion

    #region Requests

    private void ExecuteRpc(BinaryWriter writer, byte[] message)
    {
        var reader = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
        reader.BaseStream.Position = AllHeadersLength(message);
        // Only sp_executesql, sent by its numeric ID, is accepted; SQL Server also runs stored
        // procedures that are called by name.
        if (reader.ReadUInt16() != 0xFFFF || reader.ReadUInt16() != 10)
            throw new NotSupportedException("Only sp_executesql is served");
        reader.ReadUInt16(); // option flags

        string statement = null;
        var parameters = new List<(string, object)>();
        for (int index = 0; reader.BaseStream.Position < message.Length; index++)
        {
            string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
            reader.ReadByte(); // status flags
            object value = ReadValue(reader);
            // The parameter declaration string at index 1 is read but not used, so values reach
            // SQLite with the types the client sent, where sp_executesql converts them to the
            // declared types.
            if (index == 0)
                statement = (string)value;
            else if (index > 1)
                parameters.Add((name, value));
        }

        Execute(writer, statement, parameters, true);
    }

    private static object ReadValue(BinaryReader reader)
    {
        byte type = reader.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6D: // FLTN
            case 0x24: // GUID
                reader.ReadByte();
                int length = reader.ReadByte();
                byte[] data = reader.ReadBytes(length);
                return length == 0 ? null
                    : type == 0x24 ? new Guid(data)
                    : type == 0x6D ? (length == 4 ? BitConverter.ToSingle(data) : BitConverter.ToDouble(data))
                    : length switch { 1 => data[0], 2 => BitConverter.ToInt16(data), 4 => BitConverter.ToInt32(data), _ => (object)BitConverter.ToInt64(data) };
            case 0x2A: // DATETIME2N
                int scale = reader.ReadByte();
                int size = reader.ReadByte();
                if (size == 0)
                    return null;
                byte[] time = reader.ReadBytes(size - 3).Concat(new byte[8]).Take(8).ToArray();
                byte[] date = reader.ReadBytes(3).Concat(new byte[] { 0 }).ToArray();
                return DateTime.MinValue.AddDays(BitConverter.ToInt32(date)).AddTicks(BitConverter.ToInt64(time) * (long)Math.Pow(10, 7 - scale));
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
            case 0xA7: // VARCHAR
            case 0xAF: // CHAR
            case 0xA5: // VARBINARY
            case 0xAD: // BINARY
                ushort maxLength = reader.ReadUInt16();
                if (type != 0xA5 && type != 0xAD)
                    reader.ReadBytes(5); // collation
                byte[] bytes = maxLength == 0xFFFF ? ReadPlp(reader) : ReadUShortLengthBytes(reader);
                return bytes is null ? null
                    : type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes)
                    : type == 0xA7 || type == 0xAF ? Encoding.Latin1.GetString(bytes)
                    : bytes;
            default:
                throw new NotSupportedException($"Parameter type 0x{type:X2} is not served");
        }
    }

    private static byte[] ReadUShortLengthBytes(BinaryReader reader)
    {
        ushort length = reader.ReadUInt16();
        return length == 0xFFFF ? null : reader.ReadBytes(length);
    }

    private static byte[] ReadPlp(BinaryReader reader)
    {
        if (reader.ReadUInt64() == ulong.MaxValue)
            return null;
        var data = new MemoryStream();
        for (int chunk = reader.ReadInt32(); chunk > 0; chunk = reader.ReadInt32())
            data.Write(reader.ReadBytes(chunk));
        return data.ToArray();
    }

    private void Execute(BinaryWriter writer, string sql, List<(string Name, object Value)> parameters, bool rpc)
    {
        byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
        ushort failed = 0;
        lock (_sqlite)
        {
            try
            {
                using var command = _sqlite.CreateCommand();
                command.CommandText = TSql.ToSqlite(sql, _bigintIdentityColumns);
                foreach (var (name, value) in parameters ?? new())
                    command.Parameters.AddWithValue(name, value ?? DBNull.Value);

                using var reader = command.ExecuteReader();
                bool resultSet = false;
                while (reader.FieldCount > 0)
                {
                    resultSet = true;
                    WriteResultSet(writer, reader, doneToken);
                    if (!reader.NextResult())
                        break;
                }

                if (!resultSet || reader.RecordsAffected > 0)
                    WriteDone(writer, doneToken, 0x11, 0xC5, Math.Max(reader.RecordsAffected, 0));
            }
            catch (Exception exception) when (exception is SqliteException or InvalidOperationException or FormatException)
            {
                byte[] text = Encoding.Unicode.GetBytes(exception.Message);
                byte[] server = BVarChar("127.0.0.1");
                writer.Write((byte)0xAA);
                writer.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
                writer.Write(50000);
                writer.Write((byte)1);
                writer.Write((byte)16);
                writer.Write((ushort)(text.Length / 2));
                writer.Write(text);
                writer.Write(server);
                writer.Write((byte)0);
                writer.Write(1);
                WriteDone(writer, doneToken, 0x03, 0, 0);
                failed = 0x02;
            }
        }

        if (rpc)
        {
            writer.Write((byte)0x79);
            writer.Write(0);
            WriteDone(writer, 0xFE, failed, 0xE0, 0);
        }
        else
        {
            WriteDone(writer, 0xFD, failed, 0, 0);
        }
    }

    #endregion

    #region Results

    private enum ColumnType { Int, BigInt, Bit, Float, DateTime2, Guid, NVarChar, VarBinary }

    private void WriteResultSet(BinaryWriter writer, SqliteDataReader reader, byte doneToken)
    {
        bool hasRow = reader.Read();
        var types = new ColumnType[reader.FieldCount];

        writer.Write((byte)0x81);
        writer.Write((ushort)reader.FieldCount);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            types[i] = GetColumnType(reader, i);
            writer.Write(0); // user type
            writer.Write((ushort)0x0001); // nullable
            // Columns are described only by these types: all text as nvarchar(max), all dates and
            // times as datetime2(7), and whole numbers as int or bigint, whereas SQL Server
            // reports each column's declared type, length and precision.
            switch (types[i])
            {
                case ColumnType.Int: writer.Write(new byte[] { 0x26, 4 }); break;
                case ColumnType.BigInt: writer.Write(new byte[] { 0x26, 8 }); break;
                case ColumnType.Bit: writer.Write(new byte[] { 0x68, 1 }); break;
                case ColumnType.Float: writer.Write(new byte[] { 0x6D, 8 }); break;
                case ColumnType.DateTime2: writer.Write(new byte[] { 0x2A, 7 }); break;
                case ColumnType.Guid: writer.Write(new byte[] { 0x24, 16 }); break;
                case ColumnType.VarBinary: writer.Write(new byte[] { 0xA5, 0xFF, 0xFF }); break;
                default: writer.Write(new byte[] { 0xE7, 0xFF, 0xFF }); writer.Write(Collation); break;
            }
            // An expression whose text is 128 characters or shorter still goes out with that text
            // as its name, while SQL Server gives every unnamed expression column an empty name.
            writer.Write(BVarChar(reader.GetName(i).Length > 128 ? "" : reader.GetName(i))); // an expression's text is no name
        }

        long rows = 0;
        for (; hasRow; hasRow = reader.Read(), rows++)
        {
            writer.Write((byte)0xD1);
            for (int i = 0; i < reader.FieldCount; i++)
                WriteValue(writer, types[i], reader.IsDBNull(i) ? null : reader.GetValue(i));
        }

        WriteDone(writer, doneToken, 0x11, 0xC1, rows);
    }

    // The type of a column from its declared type; a computed column's from its CAST(... AS type), else from its value
    private ColumnType GetColumnType(SqliteDataReader reader, int ordinal)
    {
        string name = reader.GetName(ordinal);
        Match cast = Regex.Match(name, @"CAST\(.*\bAS\s+(\w+)", RegexOptions.IgnoreCase);
        string type = (cast.Success ? cast.Groups[1].Value : reader.GetDataTypeName(ordinal)).ToLowerInvariant();

        return type switch
        {
            "integer" => _bigintIdentityColumns.Contains(name) ? ColumnType.BigInt : ColumnType.Int,
            "int" or "smallint" or "tinyint" => ColumnType.Int,
            "bigint" => ColumnType.BigInt,
            "bit" => ColumnType.Bit,
            "float" or "real" => ColumnType.Float,
            "datetime2" or "datetime" => ColumnType.DateTime2,
            "uniqueidentifier" => ColumnType.Guid,
            "varbinary" or "binary" or "blob" => ColumnType.VarBinary,
            _ => ColumnType.NVarChar
        };
    }

    private static void WriteValue(BinaryWriter writer, ColumnType type, object value)
    {
        switch (type)
        {
            case ColumnType.Int:
                writer.Write((byte)(value is null ? 0 : 4));
                if (value is not null) writer.Write(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                break;
            case ColumnType.BigInt:
                writer.Write((byte)(value is null ? 0 : 8));
                if (value is not null) writer.Write(Convert.ToInt64(value, CultureInfo.InvariantCulture));
                break;
            case ColumnType.Bit:
                writer.Write((byte)(value is null ? 0 : 1));
                if (value is not null) writer.Write((byte)(Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0 ? 1 : 0));
                break;
            case ColumnType.Float:
                writer.Write((byte)(value is null ? 0 : 8));
                if (value is not null) writer.Write(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                break;
            case ColumnType.DateTime2:
                writer.Write((byte)(value is null ? 0 : 8));
                if (value is not null)
                {
                    DateTime dateTime = value as DateTime? ?? DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    writer.Write(BitConverter.GetBytes(dateTime.TimeOfDay.Ticks), 0, 5);
                    writer.Write(BitConverter.GetBytes((dateTime.Date - DateTime.MinValue).Days), 0, 3);
                }
                break;
            case ColumnType.Guid:
                writer.Write((byte)(value is null ? 0 : 16));
                if (value is not null) writer.Write((value is byte[] guid ? new Guid(guid) : Guid.Parse(value.ToString())).ToByteArray());
                break;
            default:
                if (value is null)
                {
                    writer.Write(ulong.MaxValue);
                    break;
                }
                byte[] data = value as byte[] ?? (type == ColumnType.VarBinary
                    ? Encoding.UTF8.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture))
                    : Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture)));
                writer.Write((ulong)data.Length);
                if (data.Length > 0)
                {
                    writer.Write(data.Length);
                    writer.Write(data);
                }
                writer.Write(0);
                break;
        }
    }

    #endregion
}
