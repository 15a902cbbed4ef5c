// Stand-in for SQL Server, which can't be had on these machines. It is not part of the site.
// It listens on 127.0.0.1 and speaks the part of TDS 7.4 that Mono's SqlClient uses: PRELOGIN
// (encryption not supported), LOGIN7 (any login is taken), SQL batches and RPC sp_executesql.
// The SQL runs in SQLite (Microsoft.Data.Sqlite). It changes only what SQL Server does otherwise for
// the statements the project sends: "insert into T values (...)" skips T's identity column, and each
// column goes back with the type its table declares (int, bit, datetime, text as nvarchar).
// Usage: dotnet SqlServer.dll PORT DATABASE_FILE SCHEMA_SQL (the schema runs into a new database).
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Answers TDS clients on a loopback port from a SQLite file. When the file is missing or empty, it
// is first built from the schema script. Each accepted connection then gets a background thread
// and its own SQLite connection, and each message read is answered with one reply built from
// SQLite's results.
int port = int.Parse(args[0]);
string connectionString = new SqliteConnectionStringBuilder { DataSource = args[1], DefaultTimeout = 30 }.ToString();
if (!File.Exists(args[1]) || new FileInfo(args[1]).Length == 0)
{
    using var db = new SqliteConnection(connectionString);
    db.Open();
    using var cmd = db.CreateCommand();
    // SQLite numbers an "integer primary key autoincrement" column as SQL Server numbers an identity.
    cmd.CommandText = "pragma journal_mode=wal;" + Regex.Replace(File.ReadAllText(args[2]),
        @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)\s+primary\s+key", "integer primary key autoincrement", RegexOptions.IgnoreCase);
    cmd.ExecuteNonQuery();
}
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, database {args[1]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client, connectionString).Serve()) { IsBackground = true }.Start();
}

class Session
{
    const byte Prelogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    // Latin1_General_CI_AS
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly Regex InsertWithoutColumns = new(@"\binsert\s+into\s+\[?(\w+)\]?\s+values\b", RegexOptions.IgnoreCase);

    readonly TcpClient client;
    readonly string connectionString;
    readonly NetworkStream stream;
    SqliteConnection db;

    public Session(TcpClient client, string connectionString)
    {
        this.client = client;
        this.connectionString = connectionString;
        stream = client.GetStream();
    }

    public void Serve()
    {
        using (client)
        using (db = new SqliteConnection(connectionString))
        {
            db.Open();
            try
            {
                while (ReadMessage(out byte type, out byte[] payload))
                {
                    switch (type)
                    {
                        // The prelogin reply reports encryption as not supported and MARS as off,
                        // so a client that demands encryption cannot connect here, whereas SQL
                        // Server can negotiate TLS.
                        case Prelogin: Send(0x04, PreloginAnswer()); break;
                        // The LOGIN7 payload is ignored: any user name and password are accepted
                        // and the database is always reported as master, whereas SQL Server checks
                        // the login.
                        case Login7: Send(0x04, LoginAnswer()); break;
                        case SqlBatch: Send(0x04, Run(BatchText(payload), new List<(string, object)>(), false)); break;
                        case Rpc: Send(0x04, RunRpc(payload)); break;
                        case Attention: Send(0x04, Done(0xFD, DoneAttn, 0, 0)); break;
                        default: Send(0x04, Done(0xFD, 0, 0, 0)); break;
                    }
                }
            }
            catch (IOException) { }
        }
    }

    bool ReadMessage(out byte type, out byte[] payload)
    {
        var message = new MemoryStream();
        type = 0;
        var header = new byte[8];
        while (true)
        {
            if (!ReadFully(header)) { payload = null; return false; }
            type = header[0];
            var body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFully(body)) { payload = null; return false; }
            message.Write(body);
            if ((header[1] & 0x01) != 0) break;
        }
        payload = message.ToArray();
        return true;
    }

    bool ReadFully(byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }

    void Send(byte type, byte[] payload)
    {
        const int chunk = 4096 - 8;
        byte packet = 1;
        for (int offset = 0; offset == 0 || offset < payload.Length; offset += chunk)
        {
            int length = Math.Min(chunk, payload.Length - offset);
            bool last = offset + length >= payload.Length;
            stream.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0 });
            stream.Write(payload, offset, length);
        }
    }

    static byte[] PreloginAnswer()
    {
        // Options: VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off), then their data.
        var options = new (byte token, byte[] data)[]
        {
            (0x00, new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }), (0x01, new byte[] { 0x02 }), (0x02, new byte[] { 0 }), (0x04, new byte[] { 0 })
        };
        var w = new MemoryStream();
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            w.Write(new byte[] { token, (byte)(offset >> 8), (byte)offset, 0, (byte)data.Length });
            offset += data.Length;
        }
        w.WriteByte(0xFF);
        foreach (var (_, data) in options) w.Write(data);
        return w.ToArray();
    }

    static byte[] LoginAnswer()
    {
        var w = new BinaryWriter(new MemoryStream());
        EnvChange(w, 1, BVarChar("master"), BVarChar("master"));
        EnvChange(w, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
        var ack = new BinaryWriter(new MemoryStream());
        ack.Write((byte)1);
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.Write(BVarChar("Microsoft SQL Server"));
        ack.Write(new byte[] { 11, 0, 0x0C, 0x38 });
        var body = ((MemoryStream)ack.BaseStream).ToArray();
        w.Write((byte)0xAD);
        w.Write((ushort)body.Length);
        w.Write(body);
        w.Write(Done(0xFD, 0, 0, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    static byte[] BVarChar(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

    static byte[] Done(byte token, ushort status, ushort command, long rows)
    {
        var w = new BinaryWriter(new MemoryStream());
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    static string BatchText(byte[] payload)
    {
        int headers = BitConverter.ToInt32(payload, 0);
        return Encoding.Unicode.GetString(payload, headers, payload.Length - headers);
    }

    byte[] RunRpc(byte[] payload)
    {
        var r = new BinaryReader(new MemoryStream(payload));
        r.ReadBytes(r.ReadInt32() - 4);
        ushort nameLength = r.ReadUInt16();
        string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16();
        var parameters = new List<(string, object)>();
        try
        {
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                parameters.Add((name, ReadValue(r)));
            }
            // Only sp_executesql runs here; any other procedure name gets an error, where SQL
            // Server would run that stored procedure.
            if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException($"Could not find stored procedure '{procedure}'.");
        }
        catch (NotSupportedException e)
        {
            return Error(e.Message, true);
        }
        return Run((string)parameters[0].Item2, parameters.Skip(2).ToList(), true);
    }

    // TYPE_INFO and value of one RPC parameter, for the types that SqlClient sends here.
    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0xE7: // NVARCHAR
                ushort max = r.ReadUInt16();
                r.ReadBytes(5);
                if (max != 0xFFFF)
                {
                    ushort length = r.ReadUInt16();
                    return length == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(r.ReadBytes(length));
                }
                if (r.ReadUInt64() == ulong.MaxValue) return DBNull.Value;
                var text = new MemoryStream();
                for (int chunk; (chunk = r.ReadInt32()) != 0;) text.Write(r.ReadBytes(chunk));
                return Encoding.Unicode.GetString(text.ToArray());
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6F: // DATETIMN
                r.ReadByte();
                byte size = r.ReadByte();
                if (size == 0) return DBNull.Value;
                if (type == 0x68) return r.ReadByte() != 0;
                if (type == 0x6F) return new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() / 0.3));
                return r.ReadInt32();
            default:
                // Parameters of any TDS type other than NVARCHAR, INTN, BITN and DATETIMN are
                // refused with an error, while SQL Server also takes types such as decimal or
                // varbinary.
                throw new NotSupportedException($"The stand-in takes no parameter of TDS type 0x{type:X2}.");
        }
    }

    byte[] Run(string sql, List<(string name, object value)> parameters, bool rpc)
    {
        var w = new BinaryWriter(new MemoryStream());
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        try
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = InsertWithoutColumns.Replace(sql, SkipIdentity);
            foreach (var (name, value) in parameters) cmd.Parameters.AddWithValue(name, value);
            using var reader = cmd.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                long rows = WriteResult(w, reader);
                w.Write(Done(done, DoneMore | DoneCount, 0xC1, rows));
            } while (reader.NextResult());
            int changed = reader.RecordsAffected;
            w.Write(Done(done, (ushort)((rpc ? DoneMore : 0) | (changed >= 0 ? DoneCount : 0)), 0xC3, Math.Max(changed, 0)));
        }
        catch (Exception e)
        {
            return Error(e.Message, rpc);
        }
        if (rpc)
        {
            w.Write((byte)0x79);
            w.Write(0);
            w.Write(Done(0xFE, 0, 0xE0, 0));
        }
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    // "insert into T values (...)" names T's columns but its identity, which SQLite then numbers.
    string SkipIdentity(Match m)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = "select name, type, pk from pragma_table_info($table)";
        cmd.Parameters.AddWithValue("$table", m.Groups[1].Value);
        var columns = new List<string>();
        bool identity = false;
        using (var reader = cmd.ExecuteReader())
            while (reader.Read())
            {
                if (reader.GetInt64(2) == 1 && reader.GetString(1).Equals("integer", StringComparison.OrdinalIgnoreCase)) identity = true;
                else columns.Add(reader.GetString(0));
            }
        return identity ? $"insert into {m.Groups[1].Value} ({string.Join(", ", columns)}) values" : m.Value;
    }

    enum Kind { Int, Bit, DateTime, Text }

    static Kind KindOf(string declared)
    {
        declared = declared.ToLowerInvariant();
        if (declared.Contains("int")) return Kind.Int;
        if (declared == "bit") return Kind.Bit;
        if (declared.Contains("date") || declared.Contains("time")) return Kind.DateTime;
        return Kind.Text;
    }

    // COLMETADATA and the ROWs of one result; the rows are read before anything is kept, so that a
    // value that can't be converted fails the whole statement.
    static long WriteResult(BinaryWriter w, SqliteDataReader reader)
    {
        // Every column is sent as int, bit, datetime or nvarchar(max), chosen only from the
        // declared type name, so a bigint column goes out as a 4-byte int, unlike SQL Server,
        // which sends each column's own type.
        var kinds = Enumerable.Range(0, reader.FieldCount).Select(i => KindOf(reader.GetDataTypeName(i))).ToArray();
        var body = new BinaryWriter(new MemoryStream());
        long rows = 0;
        while (reader.Read())
        {
            rows++;
            body.Write((byte)0xD1);
            for (int i = 0; i < kinds.Length; i++) WriteValue(body, kinds[i], reader.IsDBNull(i) ? null : reader.GetValue(i));
        }
        w.Write((byte)0x81);
        w.Write((ushort)kinds.Length);
        for (int i = 0; i < kinds.Length; i++)
        {
            w.Write(0);
            w.Write((ushort)0x0001); // nullable
            switch (kinds[i])
            {
                case Kind.Int: w.Write(new byte[] { 0x26, 4 }); break;
                case Kind.Bit: w.Write(new byte[] { 0x68, 1 }); break;
                case Kind.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                default: w.Write(new byte[] { 0xE7, 0xFF, 0xFF }); w.Write(Collation); break;
            }
            w.Write(BVarChar(reader.GetName(i)));
        }
        w.Write(((MemoryStream)body.BaseStream).ToArray());
        return rows;
    }

    static void WriteValue(BinaryWriter w, Kind kind, object value)
    {
        if (value == null)
        {
            if (kind == Kind.Text) w.Write(ulong.MaxValue);
            else w.Write((byte)0);
            return;
        }
        var invariant = CultureInfo.InvariantCulture;
        switch (kind)
        {
            case Kind.Int:
                w.Write((byte)4);
                w.Write(Convert.ToInt32(value, invariant));
                break;
            case Kind.Bit:
                w.Write((byte)1);
                w.Write((byte)(Convert.ToInt64(value, invariant) != 0 ? 1 : 0));
                break;
            case Kind.DateTime:
                if (value is not DateTime time && !DateTime.TryParse(Convert.ToString(value, invariant), invariant, DateTimeStyles.None, out time))
                    throw new FormatException("Conversion failed when converting date and/or time from character string.");
                w.Write((byte)8);
                w.Write((time.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((uint)Math.Round(time.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            default:
                var text = Encoding.Unicode.GetBytes(Convert.ToString(value, invariant));
                w.Write((ulong)text.Length);
                if (text.Length > 0)
                {
                    w.Write(text.Length);
                    w.Write(text);
                }
                w.Write(0);
                break;
        }
    }

    static byte[] Error(string message, bool rpc)
    {
        var body = new BinaryWriter(new MemoryStream());
        // Every error carries number 50000, state 1 and severity 16 with SQLite's message text,
        // whereas SQL Server sends each error's own number and message.
        body.Write(50000);
        body.Write((byte)1);
        body.Write((byte)16);
        body.Write((ushort)message.Length);
        body.Write(Encoding.Unicode.GetBytes(message));
        body.Write(BVarChar("127.0.0.1"));
        body.Write(BVarChar(""));
        body.Write(1);
        var bytes = ((MemoryStream)body.BaseStream).ToArray();
        var w = new BinaryWriter(new MemoryStream());
        w.Write((byte)0xAA);
        w.Write((ushort)bytes.Length);
        w.Write(bytes);
        w.Write(Done(rpc ? (byte)0xFE : (byte)0xFD, DoneError, 0, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }
}
