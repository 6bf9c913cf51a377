// Stands in for Microsoft SQL Server's reading of RPC parameters: TYPE_INFO and values of the SQL Server types that
// SqlClient and NHibernate send with sp_executesql (NVARCHAR, INTN, DECIMALN, DATETIMN, BITN, FLTN, GUID, VARBINARY ...).
using System;
using System.Text;

namespace SqlServerStandIn
{
    public class RpcParameter
    {
        public string Name;
        public bool Output;
        public object Value;      // DBNull.Value for NULL
        public SqlKind Kind;
    }

    public class TypeInfo
    {
        public byte Type;
        public SqlKind Kind;
        public int Fixed;
        public byte Precision, Scale;
        public bool Plp;
    }

    public class TdsReader
    {
        readonly byte[] b;
        int pos;
        static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

        public TdsReader(byte[] buffer, int offset) { b = buffer; pos = offset; }

        public bool End { get { return pos >= b.Length; } }
        public byte Peek() { return b[pos]; }
        public byte Byte() { return b[pos++]; }
        public ushort UShort() { ushort v = BitConverter.ToUInt16(b, pos); pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(b, pos); pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(b, pos); pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, pos, r, 0, n); pos += n; return r; }
        public string UnicodeString(int chars) { string s = Encoding.Unicode.GetString(b, pos, chars * 2); pos += chars * 2; return s; }

        public RpcParameter Parameter()
        {
            var p = new RpcParameter();
            p.Name = UnicodeString(Byte());
            byte status = Byte();
            // Only the by-reference bit is read. The other status bits, such as 0x02 for a default
            // value, are ignored here, whereas SQL Server uses the parameter's default when that
            // bit is set.
            p.Output = (status & 0x01) != 0;
            var t = TypeInfo(p.Name);
            p.Value = Value(t);
            p.Kind = t.Kind;
            return p;
        }

        /// <summary>TYPE_INFO of a parameter or of a bulk-load column.</summary>
        public TypeInfo TypeInfo(string what)
        {
            var t = new TypeInfo { Type = Byte() };
            switch (t.Type)
            {
                case 0x30: t.Kind = SqlKind.TinyInt; t.Fixed = 1; break;     // INT1
                case 0x34: t.Kind = SqlKind.SmallInt; t.Fixed = 2; break;    // INT2
                case 0x38: t.Kind = SqlKind.Int; t.Fixed = 4; break;         // INT4
                case 0x7F: t.Kind = SqlKind.BigInt; t.Fixed = 8; break;      // INT8
                case 0x32: t.Kind = SqlKind.Bit; t.Fixed = 1; break;         // BIT
                case 0x3E: t.Kind = SqlKind.Float; t.Fixed = 8; break;       // FLT8
                case 0x3B: t.Kind = SqlKind.Real; t.Fixed = 4; break;        // FLT4
                case 0x3D: t.Kind = SqlKind.DateTime; t.Fixed = 8; break;    // DATETIME
                case 0x3A: t.Kind = SqlKind.DateTime; t.Fixed = 4; break;    // DATETIM4
                case 0x3C: t.Kind = SqlKind.Decimal; t.Fixed = 8; break;     // MONEY
                case 0x7A: t.Kind = SqlKind.Decimal; t.Fixed = 4; break;     // MONEY4
                case 0x26: Byte(); t.Kind = SqlKind.Int; break;              // INTN (kind set by the value's length)
                case 0x68: Byte(); t.Kind = SqlKind.Bit; break;
                case 0x6D: Byte(); t.Kind = SqlKind.Float; break;
                case 0x6E: Byte(); t.Kind = SqlKind.Decimal; break;
                case 0x6A: case 0x6C: Byte(); t.Precision = Byte(); t.Scale = Byte(); t.Kind = SqlKind.Decimal; break;
                case 0x6F: Byte(); t.Kind = SqlKind.DateTime; break;
                case 0x28: t.Kind = SqlKind.Date; break;
                case 0x29: t.Scale = Byte(); t.Kind = SqlKind.Time; break;
                case 0x2A: case 0x2B: t.Scale = Byte(); t.Kind = SqlKind.DateTime; break;
                case 0x24: Byte(); t.Kind = SqlKind.Guid; break;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    t.Plp = UShort() == 0xFFFF; Bytes(5); t.Kind = SqlKind.NVarChar; break;
                case 0xA5: case 0xAD:
                    t.Plp = UShort() == 0xFFFF; t.Kind = SqlKind.VarBinary; break;
                case 0x63: case 0x23: case 0x22:
                    Int(); if (t.Type != 0x22) Bytes(5);
                    t.Kind = t.Type == 0x22 ? SqlKind.VarBinary : SqlKind.NVarChar; break;
                case 0xF1:
                    // The schema collection names of typed XML are read and thrown away, so no
                    // schema validation happens, unlike in SQL Server.
                    if (Byte() == 1) { UnicodeString(Byte()); UnicodeString(Byte()); UnicodeString(UShort()); }
                    t.Plp = true; t.Kind = SqlKind.NVarChar; break;
                default:
                    // Types outside this switch fail here, while SQL Server also accepts other RPC
                    // parameter types, such as sql_variant (0x62) and table-valued parameters
                    // (0xF3).
                    throw new SqlServerError(8016, "The SQL Server stand-in does not support TDS type 0x" + t.Type.ToString("X2") + " (" + what + ").");
            }
            return t;
        }

        /// <summary>A value of the type read by TypeInfo (DBNull.Value for NULL).</summary>
        public object Value(TypeInfo t)
        {
            switch (t.Type)
            {
                case 0x30: return Byte();
                case 0x34: return (short)UShort();
                case 0x38: return Int();
                case 0x7F: return Long();
                case 0x32: return Byte() != 0;
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3B: return BitConverter.ToSingle(Bytes(4), 0);
                case 0x3D: return DateTimeValue(8);
                case 0x3A: return DateTimeValue(4);
                case 0x3C: { long hi = (uint)Int(); long lo = (uint)Int(); return ((hi << 32) | lo) / 10000m; }
                case 0x7A: return Int() / 10000m;
                case 0x26:
                    {
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        t.Kind = len == 8 ? SqlKind.BigInt : len == 2 ? SqlKind.SmallInt : len == 1 ? SqlKind.TinyInt : SqlKind.Int;
                        if (len == 1) return Byte();
                        if (len == 2) return (short)UShort();
                        if (len == 4) return Int();
                        return Long();
                    }
                case 0x68: { int len = Byte(); return len == 0 ? (object)DBNull.Value : Byte() != 0; }
                case 0x6D:
                    {
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        if (len == 4) return (double)BitConverter.ToSingle(Bytes(4), 0);
                        return BitConverter.ToDouble(Bytes(8), 0);
                    }
                case 0x6E:
                    {
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        if (len == 4) return Int() / 10000m;
                        long hi = (uint)Int(); long lo = (uint)Int();
                        return ((hi << 32) | lo) / 10000m;
                    }
                case 0x6A: case 0x6C:
                    {
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        bool positive = Byte() == 1;
                        byte[] mag = Bytes(len - 1);
                        var big = new System.Numerics.BigInteger(Concat(mag, new byte[] { 0 }));
                        decimal d = (decimal)big;
                        for (int i = 0; i < t.Scale; i++) d /= 10m;
                        d = decimal.Round(d, t.Scale);
                        return positive ? d : -d;
                    }
                case 0x6F: { int len = Byte(); return len == 0 ? (object)DBNull.Value : DateTimeValue(len); }
                case 0x28: { int len = Byte(); return len == 0 ? (object)DBNull.Value : DateTime.MinValue.AddDays(Date3()); }
                case 0x29: { int len = Byte(); return len == 0 ? (object)DBNull.Value : TimeSpan.FromTicks(TimeTicks(len, t.Scale)); }
                case 0x2A:
                    {
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        long ticks = TimeTicks(len - 3, t.Scale);
                        return DateTime.MinValue.AddDays(Date3()).AddTicks(ticks);
                    }
                case 0x2B:
                    {
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        long ticks = TimeTicks(len - 5, t.Scale);
                        var utc = DateTime.MinValue.AddDays(Date3()).AddTicks(ticks);
                        short offMin = (short)UShort();
                        // The offset is added to the UTC value and then dropped, so a plain
                        // DateTime comes back, whereas SQL Server keeps a datetimeoffset as UTC
                        // time plus its offset.
                        return utc.AddMinutes(offMin);
                    }
                case 0x24: { int len = Byte(); return len == 0 ? (object)DBNull.Value : new Guid(Bytes(16)); }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    {
                        bool unicode = t.Type == 0xE7 || t.Type == 0xEF;
                        byte[] data = t.Plp ? PlpBytes() : ShortBytes();
                        if (data == null) return DBNull.Value;
                        // Non-Unicode text is always decoded as code page 1252, and the five
                        // collation bytes skipped in TypeInfo are never used, whereas SQL Server
                        // uses the code page of the collation that was sent.
                        return unicode ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(1252).GetString(data);
                    }
                case 0xA5: case 0xAD:
                    {
                        byte[] data = t.Plp ? PlpBytes() : ShortBytes();
                        return data == null ? (object)DBNull.Value : data;
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        // In a bulk load the value is preceded by a text pointer; in an RPC it is not.
                        int len = Int();
                        if (len == -1) return DBNull.Value;
                        byte[] data = Bytes(len);
                        if (t.Type == 0x22) return data;
                        return t.Type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(1252).GetString(data);
                    }
                case 0xF1:
                    {
                        byte[] data = PlpBytes();
                        return data == null ? (object)DBNull.Value : Encoding.Unicode.GetString(data).TrimStart('\uFEFF');
                    }
            }
            throw new SqlServerError(8016, "The SQL Server stand-in does not support TDS type 0x" + t.Type.ToString("X2") + ".");
        }

        static byte[] Concat(byte[] a, byte[] c) { var r = new byte[a.Length + c.Length]; a.CopyTo(r, 0); c.CopyTo(r, a.Length); return r; }

        int Date3() { int d = b[pos] | (b[pos + 1] << 8) | (b[pos + 2] << 16); pos += 3; return d; }

        long TimeTicks(int len, byte scale)
        {
            long v = 0;
            for (int i = 0; i < len; i++) v |= (long)b[pos + i] << (8 * i);
            pos += len;
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }

        DateTime DateTimeValue(int len)
        {
            if (len == 4)
            {
                int days = UShort(); int minutes = UShort();
                return SqlEpoch.AddDays(days).AddMinutes(minutes);
            }
            int d = Int(); uint t = (uint)Int();
            // The count of 1/300-second ticks is rounded to whole milliseconds here, while SQL
            // Server's datetime keeps 1/300-second steps, which it shows as .000, .003 and .007.
            return SqlEpoch.AddDays(d).AddTicks((long)Math.Round(t * (TimeSpan.TicksPerSecond / 300.0) / TimeSpan.TicksPerMillisecond) * TimeSpan.TicksPerMillisecond);
        }

        byte[] ShortBytes()
        {
            int len = UShort();
            if (len == 0xFFFF) return null;
            return Bytes(len);
        }

        byte[] PlpBytes()
        {
            ulong total = (ulong)Long();
            if (total == ulong.MaxValue) return null;
            var ms = new System.IO.MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0) break;
                ms.Write(b, pos, chunk); pos += chunk;
            }
            return ms.ToArray();
        }
    }

    /// <summary>An error that goes back to the client as a TDS ERROR token (the client throws SqlException).</summary>
    public class SqlServerError : Exception
    {
        public int Number;
        public int Class = 16;
        public SqlServerError(int number, string message) : base(message) { Number = number; }
        public SqlServerError(int number, string message, int cls) : base(message) { Number = number; Class = cls; }
    }
}
