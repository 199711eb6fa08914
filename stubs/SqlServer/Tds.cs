// Stand-in for Microsoft SQL Server: TDS 7.4 packets, response tokens, column types and RPC parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    // A result column type: K = 'i' int (Size bytes), 'b' bit, 'd' decimal, 'f' float (Size 4 or 8), 't' datetime,
    // 's' nvarchar (Size chars, -1 = max), 'x' varbinary(max).
    class ColType
    {
        public char K;
        public int Size;
        public byte Prec, Scale;

        public static ColType FromDecl(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string d = decl.Trim().ToLowerInvariant();
            int p = d.IndexOf('(');
            string name = (p < 0 ? d : d.Substring(0, p)).Trim();
            string[] args = p < 0 ? new string[0] : d.Substring(p + 1).TrimEnd(')', ' ').Split(',');
            int Arg(int i, int def) => i < args.Length && int.TryParse(args[i].Trim(), out int v) ? v : def;
            switch (name)
            {
                case "int": case "integer": return new ColType { K = 'i', Size = 4 };
                case "bigint": return new ColType { K = 'i', Size = 8 };
                case "smallint": return new ColType { K = 'i', Size = 2 };
                case "tinyint": return new ColType { K = 'i', Size = 1 };
                case "bit": return new ColType { K = 'b', Size = 1 };
                case "decimal": case "numeric": return new ColType { K = 'd', Prec = (byte)Arg(0, 18), Scale = (byte)Arg(1, 0) };
                // Money and smallmoney are announced as decimal(19,4) and decimal(10,4) in this
                // stub, unlike SQL Server, which sends them with their own money types.
                case "money": return new ColType { K = 'd', Prec = 19, Scale = 4 };
                case "smallmoney": return new ColType { K = 'd', Prec = 10, Scale = 4 };
                case "float": case "double": return new ColType { K = 'f', Size = 8 };
                case "real": return new ColType { K = 'f', Size = 4 };
                // Date, smalldatetime and datetime2 all become an 8-byte datetime here, so a date
                // column is sent with a time part and datetime2 loses precision below 1/300
                // second, unlike SQL Server, which sends each with its own type.
                case "datetime": case "smalldatetime": case "date": case "datetime2": return new ColType { K = 't', Size = 8 };
                case "varbinary": case "binary": case "image": case "blob": return new ColType { K = 'x', Size = -1 };
                case "ntext": case "text": case "xml": return new ColType { K = 's', Size = -1 };
            }
            // Any other name, including varchar, char, uniqueidentifier and time, falls through to
            // nvarchar here, unlike SQL Server, which keeps each declared type in its column
            // metadata.
            int n = args.Length > 0 && args[0].Trim() == "max" ? -1 : Arg(0, 4000);
            // A length above 4000 widens to nvarchar(max) in this stub, unlike SQL Server, which
            // rejects nvarchar lengths over 4000.
            return new ColType { K = 's', Size = n > 4000 ? -1 : n };
        }
    }

    class TdsWriter
    {
        // Chinese_PRC_CI_AS
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        static readonly DateTime Zero = new DateTime(1900, 1, 1);
        readonly MemoryStream m = new MemoryStream();
        int lastDone = -1;

        public void B(int v) => m.WriteByte((byte)v);
        public void U16(int v) { B(v); B(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Bytes(byte[] b) => m.Write(b, 0, b.Length);
        public void BStr(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsStr(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() => m.ToArray();

        // a token whose body is preceded by its USHORT length
        void Sized(int token, Action<TdsWriter> body)
        {
            var w = new TdsWriter();
            body(w);
            var b = w.ToArray();
            B(token);
            U16(b.Length);
            Bytes(b);
        }

        public void EnvChange(int type, string nv, string ov) => Sized(0xE3, w => { w.B(type); w.BStr(nv); w.BStr(ov); });
        public void EnvChange(int type, byte[] nv, byte[] ov) => Sized(0xE3, w => { w.B(type); w.B(nv.Length); w.Bytes(nv); w.B(ov.Length); w.Bytes(ov); });
        public void Error(int number, int cls, string msg) => Sized(0xAA, w => { w.I32(number); w.B(1); w.B(cls); w.UsStr(msg); w.BStr("CYTELIO"); w.BStr(""); w.I32(1); });

        public void LoginAck() => Sized(0xAD, w =>
        {
            w.B(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BStr("Microsoft SQL Server");
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        });

        public void Done(int token, int status, int cmd, long count)
        {
            lastDone = (int)m.Length;
            B(token);
            U16(status);
            U16(cmd);
            I64(count);
        }

        // The last DONE of a response has no DONE_MORE bit.
        public void Finish()
        {
            if (lastDone < 0) Done(0xFD, 0, 0, 0);
            m.GetBuffer()[lastDone + 1] &= 0xFE;
        }

        public void Send(Stream s, int packetSize)
        {
            var data = ToArray();
            var o = new MemoryStream();
            int off = 0, id = 1;
            do
            {
                int n = Math.Min(packetSize - 8, data.Length - off);
                bool last = off + n >= data.Length;
                o.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 });
                o.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            s.Write(o.GetBuffer(), 0, (int)o.Length);
            s.Flush();
        }

        public void ColMetadata(List<ColType> cols, List<string> names)
        {
            B(0x81);
            U16(cols.Count);
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                I32(0);
                // Every column is announced as nullable in this stub, unlike SQL Server, which
                // sets this flag from each column's definition.
                U16(1);
                switch (c.K)
                {
                    case 'i': B(0x26); B(c.Size); break;
                    case 'b': B(0x68); B(1); break;
                    case 'f': B(0x6D); B(c.Size); break;
                    case 'd': B(0x6A); B(17); B(c.Prec); B(c.Scale); break;
                    case 't': B(0x6F); B(8); break;
                    case 's': B(0xE7); U16(c.Size < 0 ? 0xFFFF : c.Size * 2); Bytes(Collation); break;
                    default: B(0xA5); U16(0xFFFF); break;
                }
                string n = names[i].Length > 128 ? names[i].Substring(0, 128) : names[i];
                BStr(n);
            }
        }

        public void Row(List<ColType> cols, object[] vals)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], vals[i] is DBNull ? null : vals[i]);
        }

        void Value(ColType c, object v)
        {
            switch (c.K)
            {
                case 'i':
                    if (v == null) { B(0); break; }
                    long l = Fn.ToLong(v);
                    B(c.Size);
                    for (int k = 0; k < c.Size; k++) B((int)(l >> (8 * k)));
                    break;
                case 'b':
                    if (v == null) { B(0); break; }
                    B(1);
                    B(Fn.ToLong(v) != 0 ? 1 : 0);
                    break;
                case 'f':
                    if (v == null) { B(0); break; }
                    B(c.Size);
                    Bytes(c.Size == 4 ? BitConverter.GetBytes((float)Fn.ToDouble(v)) : BitConverter.GetBytes(Fn.ToDouble(v)));
                    break;
                case 'd':
                    if (v == null) { B(0); break; }
                    decimal d = Math.Round(Fn.ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                    int[] bits = decimal.GetBits(d);
                    var mant = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                    mant *= BigInteger.Pow(10, c.Scale - ((bits[3] >> 16) & 0xFF));
                    var mb = mant.ToByteArray();
                    B(17);
                    B(bits[3] < 0 ? 0 : 1);
                    for (int k = 0; k < 16; k++) B(k < mb.Length ? mb[k] : 0);
                    break;
                case 't':
                    var t = v == null ? null : Fn.ToDate(v);
                    if (t == null) { B(0); break; }
                    int days = (t.Value.Date - Zero).Days;
                    long ticks = (long)Math.Round(t.Value.TimeOfDay.Ticks / 10000.0 * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    B(8);
                    I32(days);
                    I32((int)ticks);
                    break;
                case 's':
                    var sb = v == null ? null : Encoding.Unicode.GetBytes(Fn.ToText(v));
                    if (c.Size < 0) Plp(sb);
                    else if (sb == null) U16(0xFFFF);
                    else { U16(sb.Length); Bytes(sb); }
                    break;
                default:
                    Plp(v == null ? null : v as byte[] ?? Encoding.UTF8.GetBytes(Fn.ToText(v)));
                    break;
            }
        }

        void Plp(byte[] b)
        {
            if (b == null) { I64(-1); return; }
            I64(b.Length);
            if (b.Length > 0) { I32(b.Length); Bytes(b); }
            I32(0);
        }
    }

    class TdsReader
    {
        static readonly DateTime Zero = new DateTime(1900, 1, 1);
        public readonly byte[] D;
        public int P;

        public TdsReader(byte[] d) { D = d; }

        public bool More => P < D.Length;
        public int B() => D[P++];
        public int U16() { int v = D[P] | D[P + 1] << 8; P += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(D, P); P += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(D, P); P += 8; return v; }
        public byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(D, P, b, 0, n); P += n; return b; }
        public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));
        public void SkipAllHeaders() => P += BitConverter.ToInt32(D, P);

        // Reads one whole message (one or more packets); null at end of stream.
        public static byte[] Read(Stream s, out int type, out int status)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            type = status = 0;
            for (bool first = true; ; first = false)
            {
                if (!Fill(s, h)) return null;
                type = h[0];
                if (first) status = h[1];
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(s, body)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        static bool Fill(Stream s, byte[] b)
        {
            for (int n = 0; n < b.Length;)
            {
                int k = s.Read(b, n, b.Length - n);
                if (k <= 0) return false;
                n += k;
            }
            return true;
        }

        // One RPC parameter: name, status, TYPE_INFO and value, as a value SQLite can bind.
        public object Param(out string name)
        {
            name = Str(B());
            B();
            int type = B();
            switch (type)
            {
                case 0x1F: return DBNull.Value;
                case 0x30: return (long)B();
                case 0x32: return (long)B();
                case 0x34: return (long)(short)U16();
                case 0x38: return (long)I32();
                case 0x7F: return I64();
                case 0x3B: return (double)BitConverter.ToSingle(Take(4), 0);
                case 0x3E: return BitConverter.ToDouble(Take(8), 0);
                case 0x3D: case 0x3A: case 0x3C: case 0x7A: return Fixed(type, Take(type == 0x3D || type == 0x3C ? 8 : 4));
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    B();
                    int n = B();
                    return n == 0 ? DBNull.Value : Fixed(type, Take(n));
                }
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    B();
                    B();
                    int scale = B(), n = B();
                    if (n == 0) return DBNull.Value;
                    var d = Take(n);
                    var mant = new BigInteger(d.AsSpan(1), isUnsigned: true);
                    // Decimal and money parameters come back as double here, so digits beyond
                    // double precision are lost, unlike SQL Server, which keeps the exact decimal
                    // value.
                    return (double)((decimal)mant / (decimal)Math.Pow(10, scale)) * (d[0] == 0 ? -1 : 1);
                }
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = type == 0x28 ? 0 : B(), n = B();
                    return n == 0 ? DBNull.Value : Time(type, scale, Take(n));
                }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = U16();
                    var col = type == 0xA5 || type == 0xAD ? null : Take(5);
                    var d = max == 0xFFFF ? PlpRead() : Chunk(U16(), 0xFFFF);
                    return Text(type, col, d);
                }
                case 0x23: case 0x63: case 0x22:
                {
                    I32();
                    var col = type == 0x22 ? null : Take(5);
                    return Text(type, col, Chunk(I32(), -1));
                }
            }
            throw new Exception("Parameter type 0x" + type.ToString("X2") + " is not supported.");
        }

        byte[] Chunk(int n, int nul) => n == nul ? null : Take(n);

        byte[] PlpRead()
        {
            if (I64() == -1) return null;
            var ms = new MemoryStream();
            for (int n = I32(); n > 0; n = I32()) ms.Write(Take(n));
            return ms.ToArray();
        }

        static object Text(int type, byte[] col, byte[] d)
        {
            if (d == null) return DBNull.Value;
            if (type == 0xE7 || type == 0xEF || type == 0x63) return Encoding.Unicode.GetString(d);
            if (col == null) return d;
            int lcid = col[0] | col[1] << 8 | (col[2] & 0x0F) << 16;
            Encoding enc;
            try
            {
                enc = Encoding.GetEncoding(CultureInfo.GetCultureInfo(lcid).TextInfo.ANSICodePage);
            }
            catch (Exception)
            {
                enc = Encoding.Latin1;
            }
            return enc.GetString(d);
        }

        static object Fixed(int type, byte[] d)
        {
            int n = d.Length;
            switch (type)
            {
                case 0x26: return n == 1 ? (long)d[0] : n == 2 ? BitConverter.ToInt16(d, 0) : n == 4 ? BitConverter.ToInt32(d, 0) : BitConverter.ToInt64(d, 0);
                case 0x68: return (long)d[0];
                case 0x6D: return n == 4 ? (double)BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x24: return new Guid(d).ToString().ToUpperInvariant();
                case 0x3C: case 0x7A: case 0x6E:
                    long money = n == 4 ? BitConverter.ToInt32(d, 0) : (long)BitConverter.ToInt32(d, 0) << 32 | BitConverter.ToUInt32(d, 4);
                    return money / 10000.0;
            }
            var t = n == 4
                ? Zero.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2))
                : Zero.AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) / 0.3));
            return Fn.Canon(t);
        }

        static object Time(int type, int scale, byte[] d)
        {
            int tl = type == 0x28 ? 0 : scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
            long units = 0;
            for (int k = tl - 1; k >= 0; k--) units = units << 8 | d[k];
            long ticks = units * (long)Math.Pow(10, 7 - scale);
            if (type == 0x29) return new TimeSpan(ticks).ToString(@"hh\:mm\:ss\.fffffff");
            long days = d[tl] | d[tl + 1] << 8 | d[tl + 2] << 16;
            var t = new DateTime(days * TimeSpan.TicksPerDay + ticks);
            // The offset is added into the time and then dropped, so the parameter reaches SQLite
            // as a plain local time, unlike SQL Server, which keeps the offset with the
            // datetimeoffset value.
            if (type == 0x2B) t = t.AddMinutes(BitConverter.ToInt16(d, tl + 3));
            return Fn.Canon(t);
        }
    }
}
