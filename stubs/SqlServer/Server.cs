// Stand-in for Microsoft SQL Server, which cannot run here: a small TDS 7.4 listener on 127.0.0.1 that
// the program's own SqlClient connects to. It answers PRELOGIN (no encryption) and LOGIN7, runs SQL
// batches and RPC requests (sp_executesql, sp_prepare/sp_prepexec/sp_execute and stored procedures),
// and hands the T-SQL, rewritten by TSql, to MariaDB through MySqlConnector. Result sets come back as
// TDS tokens in the types SqlClient expects, and MariaDB's errors as TDS error tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
    public class Server
    {
        readonly string mysql;
        readonly TcpListener listener;

        public Server(int port, string mysql)
        {
            this.mysql = mysql;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Run()
        {
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client, mysql).Serve()) { IsBackground = true }.Start();
            }
        }
    }

    class Session
    {
        const byte SQLBATCH = 1, RPC = 3, REPLY = 4, ATTENTION = 6, LOGIN7 = 16, PRELOGIN = 18, TRANSACTION = 14;
        readonly TcpClient client;
        readonly Stream net;
        readonly string mysqlConnection;
        MySqlConnection db;
        int packetSize = 4096;
        readonly Dictionary<int, string> prepared = new Dictionary<int, string>();
        int nextHandle = 1;

        public Session(TcpClient client, string mysql)
        {
            this.client = client;
            net = client.GetStream();
            mysqlConnection = mysql;
        }

        public void Serve()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] msg = ReadMessage(out type);
                    if (msg == null) break;
                    switch (type)
                    {
                        case PRELOGIN: PreLogin(); break;
                        case LOGIN7: Login(msg); break;
                        case SQLBATCH: Batch(msg); break;
                        case RPC: Rpc(msg); break;
                        // Transaction manager requests get a bare DONE and never reach MariaDB, so
                        // nothing is begun, committed or rolled back there. SQL Server acts on
                        // each request and answers a begin with an ENVCHANGE that holds the
                        // transaction descriptor.
                        case TRANSACTION: { var w = new TdsWriter(); w.Done(0, 0, 0xFD); Send(w); break; }
                        case ATTENTION: { var w = new TdsWriter(); w.Done(0x20, 0, 0xFD); Send(w); break; }
                        default: break;
                    }
                }
            }
            catch (IOException) { }
            catch (Exception ex) { Console.Error.WriteLine(ex); }
            finally
            {
                db?.Dispose();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type)
        {
            type = 0;
            var ms = new MemoryStream();
            while (true)
            {
                byte[] header = ReadExact(8);
                if (header == null) return null;
                type = header[0];
                int len = (header[2] << 8) | header[3];
                byte[] body = ReadExact(len - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 1) != 0) return ms.ToArray();
            }
        }

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = net.Read(b, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return b;
        }

        void Send(TdsWriter w, byte type = REPLY)
        {
            byte[] data = w.ToArray();
            int max = packetSize - 8;
            int offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                var p = new byte[n + 8];
                p[0] = type;
                p[1] = (byte)(offset + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[6] = id++;
                Array.Copy(data, offset, p, 8, n);
                net.Write(p, 0, p.Length);
                offset += n;
            } while (offset < data.Length);
            net.Flush();
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            var opts = new List<(byte, byte[])>
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[] { 0, 0, 0, 0 }),
                (4, new byte[] { 0 })
            };
            var w = new TdsWriter();
            int offset = opts.Count * 5 + 1;
            foreach (var (tok, data) in opts)
            {
                w.Byte(tok); w.UShortBE(offset); w.UShortBE(data.Length);
                offset += data.Length;
            }
            w.Byte(0xFF);
            foreach (var (_, data) in opts) w.Bytes(data);
            Send(w);
        }

        void Login(byte[] msg)
        {
            // Only the requested packet size is read from LOGIN7, and the database named by the
            // login is ignored. The ENVCHANGE that follows always reports dbo, while SQL Server
            // opens the database that the login asks for.
            packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(msg, 8)));
            if (packetSize == 0) packetSize = 4096;
            db = new MySqlConnection(mysqlConnection);
            db.Open();
            var w = new TdsWriter();
            w.EnvChange(1, "dbo", "master");
            w.EnvChangeBytes(7, new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[0]);
            w.EnvChange(4, packetSize.ToString(), "4096");
            // LOGINACK: SQL_TSQL, TDS 7.4
            var ack = new TdsWriter();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            byte[] a = ack.ToArray();
            w.Byte(0xAD); w.UShort(a.Length); w.Bytes(a);
            w.Done(0, 0, 0xFD);
            Send(w);
        }

        void Batch(byte[] msg)
        {
            int start = BitConverter.ToInt32(msg, 0);
            string sql = Encoding.Unicode.GetString(msg, start, msg.Length - start);
            var w = new TdsWriter();
            Execute(w, sql, new List<RpcParam>(), false);
            w.Done(0, 0, 0xFD);
            Send(w);
        }

        void Rpc(byte[] msg)
        {
            var r = new TdsReader(msg);
            r.Pos = BitConverter.ToInt32(msg, 0);
            var w = new TdsWriter();
            int nameLen = r.UShort();
            string proc;
            int procId = 0;
            if (nameLen == 0xFFFF) { procId = r.UShort(); proc = "#" + procId; }
            else proc = r.Unicode(nameLen);
            r.UShort(); // option flags
            var ps = new List<RpcParam>();
            while (r.Pos < msg.Length)
            {
                if (msg[r.Pos] == 0x80 || msg[r.Pos] == 0xFF) break;
                ps.Add(r.Param());
            }
            string lower = proc.ToLowerInvariant();
            try
            {
                if (procId == 10 || lower == "sp_executesql")
                {
                    Execute(w, (string)ps[0].Value, ps.Skip(2).ToList(), true);
                }
                else if (procId == 11 || lower == "sp_prepare")
                {
                    int handle = Prepare(ps[2].Value as string ?? "");
                    w.ReturnInt(0, ps[0].Name, handle);
                }
                else if (procId == 13 || lower == "sp_prepexec")
                {
                    int handle = Prepare((string)ps[2].Value);
                    w.ReturnInt(0, ps[0].Name, handle);
                    Execute(w, prepared[handle], ps.Skip(3).ToList(), true);
                }
                else if (procId == 12 || lower == "sp_execute")
                {
                    Execute(w, prepared[Convert.ToInt32(ps[0].Value)], ps.Skip(1).ToList(), true);
                }
                else if (procId == 15 || lower == "sp_unprepare")
                {
                    prepared.Remove(Convert.ToInt32(ps[0].Value));
                }
                else
                {
                    // Any other procedure becomes a MariaDB CALL with the parameter names as its
                    // arguments, so dbo.[Save] with @a and @b gives CALL Save(@a, @b). Its return
                    // status is always sent as 0, and no RETURNVALUE is sent for output
                    // parameters. SQL Server sends the procedure's own status and the values of
                    // its output parameters.
                    string call = "CALL " + proc.Replace("dbo.", "").Replace("[", "").Replace("]", "") + "(" + string.Join(", ", ps.Select(p => p.Name)) + ")";
                    Run(w, call, ps, true);
                    w.Byte(0x79); w.Int(0);
                }
            }
            catch (Exception ex)
            {
                w.Error(ex.Message);
            }
            w.Done(0, 0, 0xFE);
            Send(w);
        }

        int Prepare(string stmt)
        {
            int handle = nextHandle++;
            prepared[handle] = stmt;
            return handle;
        }

        void Execute(TdsWriter w, string sql, List<RpcParam> ps, bool inProc)
        {
            var text = ps.Where(p => p.IsText).Select(p => p.Name).ToList();
            string translated;
            try
            {
                translated = TSql.Translate(sql, text);
            }
            catch (Exception ex)
            {
                w.Error("T-SQL not understood by the stand-in: " + ex.Message);
                return;
            }
            if (translated.Trim().Length == 0) return;
            try
            {
                Run(w, translated, ps, inProc);
            }
            catch (MySqlException ex)
            {
                Console.Error.WriteLine("SQL error: " + ex.Message + "\n  in: " + translated);
                w.Error(ex.Message);
            }
        }

        void Run(TdsWriter w, string sql, List<RpcParam> ps, bool inProc)
        {
            byte doneToken = (byte)(inProc ? 0xFF : 0xFD);
            using (var cmd = new MySqlCommand(sql, db))
            {
                foreach (var p in ps)
                    cmd.Parameters.AddWithValue(p.Name, p.Value ?? DBNull.Value);
                using (var reader = cmd.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount > 0)
                        {
                            var cols = Column.From(reader);
                            w.ColMetadata(cols);
                            long rows = 0;
                            while (reader.Read())
                            {
                                w.Byte(0xD1);
                                for (int i = 0; i < cols.Length; i++) w.Value(cols[i], reader.IsDBNull(i) ? null : reader.GetValue(i));
                                rows++;
                            }
                            w.Done(0x11, 0xC1, doneToken, rows);
                        }
                    } while (reader.NextResult());
                    // Affected rows are reported once, after all result sets, as the total that
                    // MySqlConnector gives for the whole batch. SQL Server sends a DONE with its
                    // own count after each statement.
                    if (reader.RecordsAffected >= 0) w.Done(0x11, 0xC3, doneToken, reader.RecordsAffected);
                }
            }
        }
    }

    /// <summary>The TDS type a result column is sent as.</summary>
    public class Column
    {
        public string Name;
        public byte Type;      // 0x26 INTN, 0x68 BITN, 0x6D FLTN, 0x6F DATETIMN, 0x6A DECIMALN, 0xE7 NVARCHAR, 0xA5 VARBINARY
        public int Length;
        public byte Precision, Scale;
        public bool Plp;

        public static Column[] From(MySqlDataReader r)
        {
            var schema = r.GetColumnSchema();
            var cols = new Column[r.FieldCount];
            for (int i = 0; i < cols.Length; i++)
            {
                var t = r.GetFieldType(i);
                var c = new Column { Name = r.GetName(i) };
                if (t == typeof(bool)) { c.Type = 0x68; c.Length = 1; }
                else if (t == typeof(byte) || t == typeof(sbyte) || t == typeof(short)) { c.Type = 0x26; c.Length = 2; }
                else if (t == typeof(ushort) || t == typeof(int)) { c.Type = 0x26; c.Length = 4; }
                else if (t == typeof(uint) || t == typeof(long) || t == typeof(ulong)) { c.Type = 0x26; c.Length = 8; }
                else if (t == typeof(float) || t == typeof(double)) { c.Type = 0x6D; c.Length = 8; }
                else if (t == typeof(decimal))
                {
                    c.Type = 0x6A; c.Length = 17;
                    c.Precision = (byte)Math.Min(38, Math.Max(1, schema[i].NumericPrecision ?? 38));
                    c.Scale = (byte)Math.Min(c.Precision, schema[i].NumericScale ?? 0);
                }
                else if (t == typeof(DateTime)) { c.Type = 0x6F; c.Length = 8; }
                else if (t == typeof(byte[])) { c.Type = 0xA5; c.Plp = true; }
                else
                {
                    // A type not matched above, such as TimeSpan, is sent as nvarchar text. SQL
                    // Server sends a time column in its own type.
                    c.Type = 0xE7;
                    int size = schema[i].ColumnSize ?? 4000;
                    c.Plp = size <= 0 || size > 4000;
                    c.Length = c.Plp ? 0xFFFF : Math.Max(2, size * 2);
                }
                cols[i] = c;
            }
            return cols;
        }
    }

    public class RpcParam
    {
        public string Name;
        public object Value;
        public bool IsText;
    }

    class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] b) { this.b = b; }
        public byte Byte() => b[Pos++];
        public int UShort() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public byte[] Take(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }

        byte[] Plp()
        {
            long total = Long();
            if (total == -1) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0) break;
                ms.Write(b, Pos, chunk); Pos += chunk;
            }
            return ms.ToArray();
        }

        public RpcParam Param()
        {
            var p = new RpcParam { Name = Unicode(Byte()) };
            Byte(); // status
            byte type = Byte();
            if (p.Name == "") p.Name = "@p" + Pos;
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24:
                    {
                        Byte();
                        int len = Byte();
                        if (len == 0) break;
                        byte[] v = Take(len);
                        if (type == 0x26) p.Value = len == 1 ? (object)(int)v[0] : len == 2 ? BitConverter.ToInt16(v, 0) : len == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                        else if (type == 0x68) p.Value = v[0] != 0;
                        else if (type == 0x6D) p.Value = len == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                        else if (type == 0x24) p.Value = new Guid(v).ToString();
                        else p.Value = len == 8 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) * 10.0 / 3.0))
                                                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2));
                        break;
                    }
                case 0x6A: case 0x6C:
                    {
                        Byte(); Byte(); int scale = Byte();
                        int len = Byte();
                        if (len == 0) break;
                        int sign = Byte();
                        byte[] mag = Take(len - 1);
                        var big = new System.Numerics.BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
                        decimal d = (decimal)big;
                        for (int i = 0; i < scale; i++) d /= 10m;
                        p.Value = sign == 0 ? -d : d;
                        break;
                    }
                case 0x28:
                    {
                        int len = Byte();
                        if (len == 0) break;
                        byte[] v = Take(3);
                        p.Value = new DateTime(1, 1, 1).AddDays(v[0] | (v[1] << 8) | (v[2] << 16));
                        break;
                    }
                case 0x2A: case 0x29:
                    {
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) break;
                        int tlen = len - (type == 0x2A ? 3 : 0);
                        byte[] tb = Take(tlen);
                        long ticks = 0;
                        for (int i = tlen - 1; i >= 0; i--) ticks = (ticks << 8) | tb[i];
                        for (int i = scale; i < 7; i++) ticks *= 10;
                        if (type == 0x29) { p.Value = new TimeSpan(ticks); break; }
                        byte[] v = Take(3);
                        p.Value = new DateTime(1, 1, 1).AddDays(v[0] | (v[1] << 8) | (v[2] << 16)).AddTicks(ticks);
                        break;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    {
                        int max = UShort();
                        Take(5); // collation
                        bool unicode = type == 0xE7 || type == 0xEF;
                        byte[] v;
                        if (max == 0xFFFF) v = Plp();
                        else { int len = UShort(); v = len == 0xFFFF ? null : Take(len); }
                        p.IsText = true;
                        if (v != null) p.Value = unicode ? Encoding.Unicode.GetString(v) : Encoding.Latin1.GetString(v);
                        break;
                    }
                case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        byte[] v;
                        if (max == 0xFFFF) v = Plp();
                        else { int len = UShort(); v = len == 0xFFFF ? null : Take(len); }
                        p.Value = v;
                        break;
                    }
                default:
                    // Some parameter types are not listed here, among them money and table-valued
                    // parameters. The exception for such a type is thrown before Rpc's try, so
                    // Serve logs it and closes the connection, while SQL Server accepts these
                    // types.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
            return p;
        }
    }

    class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public byte[] ToArray() => ms.ToArray();
        public void Byte(int v) => ms.WriteByte((byte)v);
        public void Bytes(byte[] v) => ms.Write(v, 0, v.Length);
        public void UShort(int v) { Byte(v & 0xFF); Byte((v >> 8) & 0xFF); }
        public void UShortBE(int v) { Byte((v >> 8) & 0xFF); Byte(v & 0xFF); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, string nv, string ov)
        {
            var t = new TdsWriter();
            t.Byte(type); t.BVarChar(nv); t.BVarChar(ov);
            var a = t.ToArray();
            Byte(0xE3); UShort(a.Length); Bytes(a);
        }

        public void EnvChangeBytes(int type, byte[] nv, byte[] ov)
        {
            Byte(0xE3); UShort(3 + nv.Length + ov.Length);
            Byte(type); Byte(nv.Length); Bytes(nv); Byte(ov.Length); Bytes(ov);
        }

        public void Done(int status, int cmd, byte token, long rows = 0)
        {
            Byte(token); UShort(status); UShort(cmd); Long(rows);
        }

        public void Error(string message)
        {
            var t = new TdsWriter();
            // Every error is sent as number 50000, state 1 and class 16, carrying the message of
            // whichever exception was caught. SQL Server sends each error with its own number,
            // state and class.
            t.Int(50000); t.Byte(1); t.Byte(16);
            t.UsVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message);
            t.BVarChar("standin"); t.BVarChar(""); t.Int(1);
            var a = t.ToArray();
            Byte(0xAA); UShort(a.Length); Bytes(a);
            Done(0x02, 0, 0xFD);
        }

        public void ReturnInt(int ordinal, string name, int value)
        {
            Byte(0xAC); UShort(ordinal); BVarChar(name); Byte(1);
            Int(0); UShort(0);
            Byte(0x26); Byte(4); Byte(4); Int(value);
        }

        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public void ColMetadata(Column[] cols)
        {
            Byte(0x81); UShort(cols.Length);
            foreach (var c in cols)
            {
                Int(0); UShort(0x01);
                Byte(c.Type);
                switch (c.Type)
                {
                    case 0x26: case 0x68: case 0x6D: case 0x6F: Byte(c.Length); break;
                    case 0x6A: Byte(c.Length); Byte(c.Precision); Byte(c.Scale); break;
                    case 0xE7: UShort(c.Length); Bytes(Collation); break;
                    case 0xA5: UShort(0xFFFF); break;
                }
                BVarChar(c.Name);
            }
        }

        public void Value(Column c, object v)
        {
            switch (c.Type)
            {
                case 0x26:
                    if (v == null) { Byte(0); return; }
                    long l = Convert.ToInt64(v);
                    Byte(c.Length);
                    if (c.Length == 2) UShort((int)(short)l); else if (c.Length == 4) Int((int)l); else Long(l);
                    return;
                case 0x68:
                    if (v == null) { Byte(0); return; }
                    Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); return;
                case 0x6D:
                    if (v == null) { Byte(0); return; }
                    // Every FLTN value is sent as 8 bytes, so a 4-byte float column reaches the
                    // client as a double, where SQL Server sends a real as 4 bytes.
                    Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); return;
                case 0x6F:
                    {
                        if (v == null) { Byte(0); return; }
                        DateTime d = (DateTime)v;
                        // Dates before 1753-01-01 are raised to that date, and the time is rounded
                        // to 1/300 s, as DATETIME holds it: 10:00:00.010 is 36,000,010 ms, which
                        // times 0.3 gives 10,800,003. Every date column is sent this way, while
                        // SQL Server sends date and datetime2 columns in their own types, with
                        // their full range and precision.
                        if (d < new DateTime(1753, 1, 1)) d = new DateTime(1753, 1, 1);
                        Byte(8);
                        Int((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
                        Bytes(BitConverter.GetBytes((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)));
                        return;
                    }
                case 0x6A:
                    {
                        if (v == null) { Byte(0); return; }
                        decimal d = Math.Round(Convert.ToDecimal(v), c.Scale);
                        Byte(17); Byte(d < 0 ? 0 : 1);
                        var big = new System.Numerics.BigInteger(Math.Abs(d) * Pow10(c.Scale));
                        var mag = big.ToByteArray();
                        var buf = new byte[16];
                        Array.Copy(mag, buf, Math.Min(16, mag.Length));
                        Bytes(buf);
                        return;
                    }
                case 0xE7:
                    {
                        if (v == null) { if (c.Plp) Long(-1); else UShort(0xFFFF); return; }
                        string s = v is DateTime dt ? dt.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                        byte[] data = Encoding.Unicode.GetBytes(s);
                        if (c.Plp) Plp(data); else { UShort(data.Length); Bytes(data); }
                        return;
                    }
                case 0xA5:
                    if (v == null) { Long(-1); return; }
                    Plp((byte[])v);
                    return;
            }
        }

        static decimal Pow10(int n) { decimal p = 1; for (int i = 0; i < n; i++) p *= 10; return p; }

        void Plp(byte[] data)
        {
            Long(data.Length);
            if (data.Length > 0) { Int(data.Length); Bytes(data); }
            Int(0);
        }
    }
}
