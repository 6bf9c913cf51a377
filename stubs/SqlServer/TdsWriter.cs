// Stands in for Microsoft SQL Server's answers on the wire: TDS tokens (LOGINACK, ENVCHANGE, COLMETADATA, ROW, DONE,
// ERROR, INFO, RETURNSTATUS) with SQL Server's own data types, so that SqlClient hands back int, decimal, bit, datetime.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The SQL Server type a result column is sent as.</summary>
    public enum SqlKind { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Float, Real, DateTime, Date, Time, NVarChar, VarBinary, Guid }

    public class ColumnInfo
    {
        public string Name;
        public SqlKind Kind;
        public int Length;      // chars for NVarChar, bytes for VarBinary; -1 = max
        public byte Precision;
        public byte Scale;
        public bool Identity;
    }

    public class TdsWriter
    {
        public const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
        // SQL_Latin1_General_CP1_CI_AS
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;

        public TdsWriter() { w = new BinaryWriter(ms, Encoding.Unicode); }

        public byte[] ToArray() { w.Flush(); return ms.ToArray(); }

        void BVarChar(string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { s = s ?? ""; if (s.Length > 32000) s = s.Substring(0, 32000); w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void EnvChangeString(byte type, string newValue, string oldValue)
        {
            newValue = newValue ?? ""; oldValue = oldValue ?? "";
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2));
            w.Write(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + newValue.Length + 1 + oldValue.Length));
            w.Write(type);
            w.Write((byte)newValue.Length); w.Write(newValue);
            w.Write((byte)oldValue.Length); w.Write(oldValue);
        }

        /// <summary>
        /// The TDS version and the server version bytes are fixed, whatever the client asked for.
        /// SQL Server reports the TDS version it agreed to and its own build.
        /// </summary>
        public void LoginAck(string progName)
        {
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + progName.Length * 2 + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(progName);
            w.Write(new byte[] { 16, 0, 0x03, 0xE8 });
        }

        public void Done(byte token, ushort status, ushort curCmd, long rows)
        {
            w.Write(token);
            w.Write(status);
            w.Write(curCmd);
            w.Write(rows);
        }

        public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

        public void Error(int number, byte state, byte cls, string message, string server, string proc, int line)
        {
            Message(0xAA, number, state, cls, message, server, proc, line);
        }

        public void Info(int number, byte state, byte cls, string message, string server, string proc, int line)
        {
            Message(0xAB, number, state, cls, message, server, proc, line);
        }

        void Message(byte token, int number, byte state, byte cls, string message, string server, string proc, int line)
        {
            message = message ?? "";
            if (message.Length > 32000) message = message.Substring(0, 32000);
            server = server ?? ""; proc = proc ?? "";
            w.Write(token);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + proc.Length * 2 + 4));
            w.Write(number);
            w.Write(state);
            w.Write(cls);
            UsVarChar(message);
            BVarChar(server);
            BVarChar(proc);
            w.Write(line);
        }

        public void ColMetadata(IList<ColumnInfo> cols)
        {
            w.Write((byte)0x81);
            w.Write((ushort)cols.Count);
            foreach (var c in cols)
            {
                w.Write(0u);               // user type
                // Every column is flagged nullable, even a NOT NULL one, whereas SQL Server clears
                // the nullable bit for NOT NULL columns.
                w.Write((ushort)(c.Identity ? 0x0019 : 0x0009));   // nullable + updatable unknown, or identity
                switch (c.Kind)
                {
                    case SqlKind.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case SqlKind.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case SqlKind.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
                    case SqlKind.TinyInt: w.Write((byte)0x26); w.Write((byte)1); break;
                    case SqlKind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case SqlKind.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write(c.Precision); w.Write(c.Scale); break;
                    case SqlKind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case SqlKind.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                    case SqlKind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case SqlKind.Date: w.Write((byte)0x28); break;
                    case SqlKind.Time: w.Write((byte)0x29); w.Write((byte)7); break;
                    case SqlKind.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
                    case SqlKind.NVarChar:
                        w.Write((byte)0xE7);
                        w.Write(c.Length < 0 ? (ushort)0xFFFF : (ushort)(c.Length * 2));
                        w.Write(Collation);
                        break;
                    case SqlKind.VarBinary:
                        w.Write((byte)0xA5);
                        w.Write(c.Length < 0 ? (ushort)0xFFFF : (ushort)c.Length);
                        break;
                }
                BVarChar(c.Name);
            }
        }

        static int DecimalBytes(byte precision)
        {
            if (precision <= 9) return 5;
            if (precision <= 19) return 9;
            if (precision <= 28) return 13;
            return 17;
        }

        public void Row(IList<ColumnInfo> cols, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                object v = values[i];
                bool isNull = v == null || v is DBNull;
                switch (c.Kind)
                {
                    case SqlKind.Int:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(v)); }
                        break;
                    case SqlKind.BigInt:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
                        break;
                    case SqlKind.SmallInt:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)2); w.Write(Convert.ToInt16(v)); }
                        break;
                    case SqlKind.TinyInt:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)1); w.Write(Convert.ToByte(v)); }
                        break;
                    case SqlKind.Bit:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v) ? 1 : 0)); }
                        break;
                    case SqlKind.Float:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); }
                        break;
                    case SqlKind.Real:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToSingle(v)); }
                        break;
                    case SqlKind.Decimal:
                        if (isNull) w.Write((byte)0); else WriteDecimal(Convert.ToDecimal(v), c.Precision, c.Scale);
                        break;
                    case SqlKind.DateTime:
                        if (isNull) w.Write((byte)0); else WriteDateTime(ToDateTime(v));
                        break;
                    case SqlKind.Date:
                        if (isNull) w.Write((byte)0);
                        else
                        {
                            int days = (ToDateTime(v).Date - DateTime.MinValue).Days;
                            w.Write((byte)3); w.Write((byte)days); w.Write((byte)(days >> 8)); w.Write((byte)(days >> 16));
                        }
                        break;
                    case SqlKind.Time:
                        if (isNull) w.Write((byte)0);
                        else
                        {
                            long ticks = v is TimeSpan ? ((TimeSpan)v).Ticks : ToDateTime(v).TimeOfDay.Ticks;
                            w.Write((byte)5);
                            for (int k = 0; k < 5; k++) w.Write((byte)(ticks >> (8 * k)));
                        }
                        break;
                    case SqlKind.Guid:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); }
                        break;
                    case SqlKind.NVarChar:
                        {
                            byte[] b = isNull ? null : Encoding.Unicode.GetBytes(ValueText(v));
                            if (c.Length < 0) Plp(b);
                            else if (b == null) w.Write((ushort)0xFFFF);
                            else { w.Write((ushort)b.Length); w.Write(b); }
                            break;
                        }
                    case SqlKind.VarBinary:
                        {
                            byte[] b = isNull ? null : (byte[])v;
                            if (c.Length < 0) Plp(b);
                            else if (b == null) w.Write((ushort)0xFFFF);
                            else { w.Write((ushort)b.Length); w.Write(b); }
                            break;
                        }
                }
            }
        }

        public static string ValueText(object v)
        {
            if (v is string) return (string)v;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is IFormattable) return ((IFormattable)v).ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            return v.ToString();
        }

        static DateTime ToDateTime(object v)
        {
            if (v is DateTime) return (DateTime)v;
            if (v is DateTimeOffset) return ((DateTimeOffset)v).LocalDateTime;
            return Convert.ToDateTime(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        void Plp(byte[] b)
        {
            if (b == null) { w.Write(ulong.MaxValue); return; }
            w.Write((ulong)b.Length);
            if (b.Length > 0) { w.Write((uint)b.Length); w.Write(b); }
            w.Write(0u);
        }

        void WriteDateTime(DateTime d)
        {
            // Dates before 1753-01-01 are silently moved to that day. SQL Server's datetime cannot
            // hold them, so it would raise an out-of-range error rather than send one.
            if (d < new DateTime(1753, 1, 1)) d = new DateTime(1753, 1, 1);
            int days = (d.Date - SqlEpoch).Days;
            long ticks300 = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
            if (ticks300 >= 25920000L) { days++; ticks300 = 0; }
            w.Write((byte)8);
            w.Write(days);
            w.Write((uint)ticks300);
        }

        void WriteDecimal(decimal d, byte precision, byte scale)
        {
            // The value is rounded to the column scale, but it is never checked against the column
            // precision. Once the magnitude no longer fits the chosen byte length, its high bytes
            // are dropped, where SQL Server would raise an arithmetic overflow.
            d = Math.Round(d, scale, MidpointRounding.AwayFromZero);
            int[] bits = decimal.GetBits(d);
            bool neg = (bits[3] & unchecked((int)0x80000000)) != 0;
            int curScale = (bits[3] >> 16) & 0xFF;
            // Bring the 96-bit magnitude to the column's scale.
            var mag = new System.Numerics.BigInteger((uint)bits[0]) | (new System.Numerics.BigInteger((uint)bits[1]) << 32) | (new System.Numerics.BigInteger((uint)bits[2]) << 64);
            if (curScale < scale) mag *= System.Numerics.BigInteger.Pow(10, scale - curScale);
            else if (curScale > scale) mag /= System.Numerics.BigInteger.Pow(10, curScale - scale);
            int len = DecimalBytes(precision);
            w.Write((byte)len);
            w.Write((byte)(neg ? 0 : 1));
            byte[] raw = mag.ToByteArray();
            for (int i = 0; i < len - 1; i++) w.Write(i < raw.Length ? raw[i] : (byte)0);
        }
    }
}
