// Stand-in for SQL Server (a TDS server over SQLite), used because SQL Server can't be had here: TDS tokens and data types (MS-TDS 2.2).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServer;

// Builds a stream of TDS tokens.
class W
{
	public MemoryStream M = new MemoryStream();
	int lastDone = -1;
	public static readonly byte[] Coll = { 0x1F, 0x04, 0xD0, 0, 0 }; // Turkish_CI_AS: VARCHAR parameters arrive in code page 1254
	public void B(int v) => M.WriteByte((byte)v);
	public void U16(int v) { B(v); B(v >> 8); }
	public void I32(int v) { U16(v); U16(v >> 16); }
	public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
	public void Bs(byte[] b) => M.Write(b, 0, b.Length);
	public void BStr(string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); B(s.Length); Bs(Encoding.Unicode.GetBytes(s)); }
	void Sized(int tok, Action<W> body) { B(tok); var w = new W(); body(w); U16((int)w.M.Length); w.M.WriteTo(M); }

	public void Done(int tok, int status, long count, int cmd = 0) { B(tok); lastDone = (int)M.Length; U16(status | 1); U16(cmd); I64(count); }
	// The reply: DONE_MORE cleared on the final DONE (one is added when something follows the last DONE).
	public byte[] Finish()
	{
		if (lastDone < 0 || lastDone + 12 != M.Length) Done(0xFD, 0, 0);
		var b = M.ToArray(); b[lastDone] &= 0xFE; return b;
	}
	public void Env(int type, string nv, string ov) => Sized(0xE3, w => { w.B(type); w.BStr(nv); w.BStr(ov); });
	public void Env(int type, byte[] nv, byte[] ov) => Sized(0xE3, w => { w.B(type); w.B(nv.Length); w.Bs(nv); w.B(ov.Length); w.Bs(ov); });
	public void Msg(bool error, int num, int cls, string msg, string proc = "") => Sized(error ? 0xAA : 0xAB, w =>
	{
		msg = msg.Length > 30000 ? msg.Substring(0, 30000) : msg;
		// The state and line number are always sent as 1 and the server name is fixed, whereas SQL
		// Server sends the error's own state, its server name and the batch line where the error
		// arose.
		w.I32(num); w.B(1); w.B(cls); w.U16(msg.Length); w.Bs(Encoding.Unicode.GetBytes(msg)); w.BStr("SQLSTUB"); w.BStr(proc); w.I32(1);
	});
	public void LoginAck() => Sized(0xAD, w => { w.B(1); w.Bs(new byte[] { 0x74, 0, 0, 4 }); w.BStr("Microsoft SQL Server"); w.Bs(new byte[] { 15, 0, 7, 0xD0 }); });
	public void ColMeta(Col[] cols)
	{
		B(0x81); U16(cols.Length);
		foreach (var c in cols) { I32(0); U16(9); c.TypeInfo(this); BStr(c.Name); }
	}
	public void Row(Col[] cols, object[] row) { B(0xD1); for (int i = 0; i < cols.Length; i++) cols[i].Val(this, row[i]); }
	public void RetVal(int ord, string name, Col c, object v) { B(0xAC); U16(ord); BStr(name); B(1); I32(0); U16(9); c.TypeInfo(this); c.Val(this, v); }
	public void Plp(byte[] b)
	{
		I64(b == null ? -1 : b.Length);
		if (b == null) return;
		if (b.Length > 0) { I32(b.Length); Bs(b); }
		I32(0);
	}
}

// A column or return value on the wire: INTN, BITN, FLTN, DECIMALN, DATETIMN, GUID, NVARCHAR or VARBINARY(max).
class Col
{
	public string Name = ""; public byte T; public int Len; public byte P, S; public bool Plp;
	public const byte INTN = 0x26, BITN = 0x68, FLTN = 0x6D, DECN = 0x6A, DATETIMN = 0x6F, GUID = 0x24, NVARCHAR = 0xE7, VARBIN = 0xA5;

	// Wire form of a declared T-SQL type (null when unknown).
	public static Col For(string type)
	{
		string b = V.Base(type, out int a1, out int a2);
		// Every type V.IsChar accepts goes out as NVARCHAR, so VARCHAR, CHAR and TEXT columns
		// arrive as Unicode, whereas SQL Server sends them as single-byte types in the column's
		// code page.
		if (V.IsChar(b)) return new Col { T = NVARCHAR, Len = a1, Plp = a1 < 0 || b.EndsWith("TEXT") };
		// Every type V.IsDate accepts goes out as an 8-byte DATETIME rounded to 1/300 second, so
		// DATE and DATETIME2 columns lose their own wire types, which SQL Server keeps.
		if (V.IsDate(b)) return new Col { T = DATETIMN, Len = 8 };
		// MONEY and SMALLMONEY go out as DECIMAL(19,4) and TIMESTAMP or ROWVERSION as
		// VARBINARY(max), where SQL Server sends its MONEY types and an 8-byte BINARY.
		return b switch
		{
			"BIGINT" => new Col { T = INTN, Len = 8 },
			"INT" or "INTEGER" => new Col { T = INTN, Len = 4 },
			"SMALLINT" => new Col { T = INTN, Len = 2 },
			"TINYINT" => new Col { T = INTN, Len = 1 },
			"BIT" => new Col { T = BITN, Len = 1 },
			"FLOAT" => new Col { T = FLTN, Len = 8 },
			"REAL" => new Col { T = FLTN, Len = 4 },
			"DECIMAL" or "NUMERIC" => new Col { T = DECN, P = (byte)(a1 > 0 ? Math.Min(a1, 38) : 18), S = (byte)Math.Min(a1 > 0 ? a2 : 2, 28) },
			"MONEY" or "SMALLMONEY" => new Col { T = DECN, P = 19, S = 4 },
			"UNIQUEIDENTIFIER" => new Col { T = GUID, Len = 16 },
			"VARBINARY" or "BINARY" or "IMAGE" or "BLOB" or "TIMESTAMP" or "ROWVERSION" => new Col { T = VARBIN, Plp = true },
			_ => null
		};
	}

	// Converts a value to this wire type, throwing when it does not fit.
	public object Conv(object v)
	{
		if (v == null) return null;
		switch (T)
		{
			case INTN:
				long x = V.Lng(v), max = Len == 8 ? long.MaxValue : (1L << (Len * 8 - 1)) - 1;
				return Len == 1 && (x < 0 || x > 255) || Len > 1 && (x > max || x < -max - 1) ? throw new OverflowException() : x;
			case BITN: return V.Bool(v);
			case FLTN: return V.Dbl(v);
			case DECN: var m = Math.Round(V.Dec(v), S, MidpointRounding.AwayFromZero); decimal.Truncate(Math.Abs(m) * Pow10(S)); return m;
			case DATETIMN: var d = V.Date(v); return d.Year < 1753 ? throw new OverflowException() : d;
			case GUID: return v is byte[] g && g.Length == 16 ? new Guid(g) : Guid.Parse(V.Str(v));
			case NVARCHAR: return V.Str(v);
			default: return v as byte[] ?? throw new InvalidCastException();
		}
	}

	static decimal Pow10(int s) { decimal r = 1; while (s-- > 0) r *= 10; return r; }

	public void TypeInfo(W w)
	{
		w.B(T);
		if (T == DECN) { w.B(17); w.B(P); w.B(S); }
		else if (T == NVARCHAR) { w.U16(Plp ? 0xFFFF : Len * 2); w.Bs(W.Coll); }
		else if (T == VARBIN) w.U16(0xFFFF);
		else w.B(Len);
	}

	public void Val(W w, object v)
	{
		if (T == NVARCHAR || T == VARBIN)
		{
			var b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
			if (Plp) w.Plp(b); else if (b == null) w.U16(0xFFFF); else { w.U16(b.Length); w.Bs(b); }
			return;
		}
		if (v == null) { w.B(0); return; }
		w.B(T == DECN ? 17 : Len);
		switch (T)
		{
			case INTN: long x = (long)v; if (Len == 1) w.B((int)x); else if (Len == 2) w.U16((int)x); else if (Len == 4) w.I32((int)x); else w.I64(x); break;
			case BITN: w.B((bool)v ? 1 : 0); break;
			case FLTN: if (Len == 4) w.Bs(BitConverter.GetBytes((float)(double)v)); else w.I64(BitConverter.DoubleToInt64Bits((double)v)); break;
			case DECN:
				var m = (decimal)v; var bits = decimal.GetBits(decimal.Truncate(Math.Abs(m) * Pow10(S)));
				w.B(m < 0 ? 0 : 1); w.I32(bits[0]); w.I32(bits[1]); w.I32(bits[2]); w.I32(0);
				break;
			case DATETIMN:
				var d = (DateTime)v; int days = (d.Date - new DateTime(1900, 1, 1)).Days;
				long t = (long)Math.Round(d.TimeOfDay.Ticks * 0.00003);
				if (t >= 25920000) { days++; t = 0; }
				w.I32(days); w.I32((int)t);
				break;
			case GUID: w.Bs(((Guid)v).ToByteArray()); break;
		}
	}

	// The wire type of result column i: its T-SQL type when all values fit it, else one inferred from the values.
	public static Col Make(string name, string type, List<object[]> rows, int i)
	{
		var c = For(type);
		if (c == null || !c.Fit(rows, i))
		{
			bool txt = false, blob = false, real = false, num = false;
			foreach (var r in rows) { txt |= r[i] is string; blob |= r[i] is byte[]; real |= r[i] is double; num |= r[i] is long; }
			c = blob && !txt && !real && !num ? new Col { T = VARBIN, Plp = true } : txt || blob || !(real || num) ? new Col { T = NVARCHAR }
				: real ? new Col { T = FLTN, Len = 8 } : new Col { T = INTN, Len = 8 };
			c.Fit(rows, i);
		}
		c.Name = name ?? "";
		if (c.T == NVARCHAR && !c.Plp)
		{
			int max = 0;
			foreach (var r in rows) if (r[i] is string s && s.Length > max) max = s.Length;
			if (max > 4000) c.Plp = true; else if (c.Len <= 0 || c.Len > 4000 || max > c.Len) c.Len = 4000;
		}
		return c;
	}

	bool Fit(List<object[]> rows, int i)
	{
		var conv = new object[rows.Count];
		try { for (int j = 0; j < rows.Count; j++) conv[j] = Conv(rows[j][i]); }
		catch (Exception) { return false; }
		for (int j = 0; j < rows.Count; j++) rows[j][i] = conv[j];
		return true;
	}

	// Wire form of a RETURNVALUE: the parameter's own type.
	public static Col ForParam(TI ti) { var c = For(ti.Name) ?? new Col { T = NVARCHAR }; c.Plp |= c.T == NVARCHAR; return c; }
}

// TYPE_INFO of an RPC parameter, with the T-SQL type name it stands for.
class TI { public byte T; public int Len; public byte S; public string Name; }

// Reads RPC parameters (MS-TDS 2.2.6.6): values come as long, double, string, byte[], DateTime, Guid or null.
static class Rd
{
	public static int U16(byte[] d, int p) => d[p] | d[p + 1] << 8;
	public static int I32(byte[] d, int p) => BitConverter.ToInt32(d, p);
	public static TI TypeInfo(byte[] d, ref int p)
	{
		var t = new TI { T = d[p++] };
		switch (t.T)
		{
			case 0x1F: t.Name = "NVARCHAR"; break;
			case 0x28: t.Name = "DATE"; break;
			case 0x2A: t.S = d[p++]; t.Name = "DATETIME2"; break;
			case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
				t.Len = d[p++];
				t.Name = t.T == 0x26 ? (t.Len == 8 ? "BIGINT" : t.Len == 4 ? "INT" : t.Len == 2 ? "SMALLINT" : "TINYINT") : t.T == 0x68 ? "BIT"
					: t.T == 0x6D ? (t.Len == 4 ? "REAL" : "FLOAT") : t.T == 0x6E ? "MONEY" : t.T == 0x6F ? (t.Len == 4 ? "SMALLDATETIME" : "DATETIME") : "UNIQUEIDENTIFIER";
				break;
			case 0x6A: case 0x6C: case 0x37: case 0x3F: t.Len = d[p++]; t.Name = "DECIMAL(" + d[p++] + "," + (t.S = d[p++]) + ")"; break;
			case 0xA7: case 0xAF: case 0xE7: case 0xEF:
				t.Len = U16(d, p); p += 7;
				t.Name = (t.T == 0xE7 || t.T == 0xEF ? "NVARCHAR" : "VARCHAR") + (t.Len == 0xFFFF ? "(MAX)" : "");
				break;
			case 0xA5: case 0xAD: t.Len = U16(d, p); p += 2; t.Name = "VARBINARY"; break;
			case 0x23: case 0x63: p += 9; t.Name = t.T == 0x63 ? "NTEXT" : "TEXT"; break;
			case 0x22: p += 4; t.Name = "IMAGE"; break;
			// Parameters of other types, such as TIME, DATETIMEOFFSET, XML or table-valued ones,
			// are refused with error 8016, although SQL Server accepts them.
			default: throw new SqlErr(8016, "Unsupported parameter data type 0x" + t.T.ToString("X2"));
		}
		return t;
	}

	static byte[] Take(byte[] d, ref int p, int n) { var b = new byte[n]; Array.Copy(d, p, b, 0, n); p += n; return b; }
	static long LE(byte[] b, int off, int n) { long v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | b[off + i]; return v; }

	public static object Value(byte[] d, ref int p, TI t)
	{
		byte[] b = null; int n;
		switch (t.T)
		{
			case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
				if (t.Len != 0xFFFF) { n = U16(d, p); p += 2; b = n == 0xFFFF ? null : Take(d, ref p, n); }
				else if (BitConverter.ToInt64(d, (p += 8) - 8) != -1)
				{
					var ms = new MemoryStream();
					while ((n = I32(d, p)) != 0) { ms.Write(d, p + 4, n); p += 4 + n; }
					p += 4; b = ms.ToArray();
				}
				return Bytes(b, t);
			case 0x23: case 0x63: case 0x22: n = I32(d, p); p += 4; return n == -1 ? null : Bytes(Take(d, ref p, n), t);
		}
		int len = t.T == 0x1F ? 0 : d[p++];
		if (len == 0) return null;
		var v = Take(d, ref p, len);
		switch (t.T)
		{
			case 0x26: return len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v, 0) : len == 4 ? BitConverter.ToInt32(v, 0) : BitConverter.ToInt64(v, 0);
			case 0x68: return v[0] != 0 ? 1L : 0L;
			case 0x6D: return len == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
			// MONEY parameters come back as double, so values beyond about 15 significant digits
			// lose the exactness that SQL Server keeps for MONEY.
			case 0x6E: return (double)((len == 4 ? BitConverter.ToInt32(v, 0) : (long)BitConverter.ToInt32(v, 0) << 32 | BitConverter.ToUInt32(v, 4)) / 10000m);
			case 0x6F:
				return len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2))
					: new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) / 0.3));
			case 0x28: return new DateTime(1, 1, 1).AddDays(LE(v, 0, 3));
			case 0x2A: // DATETIME2: time in 10^-scale seconds, then days since 0001-01-01
				int tl = len - 3; long ticks = LE(v, 0, tl);
				for (int i = t.S; i < 7; i++) ticks *= 10;
				return new DateTime(1, 1, 1).AddDays(LE(v, tl, 3)).AddTicks(ticks);
			case 0x24: return new Guid(v);
			default: // DECIMALN / NUMERICN: sign byte, then a little-endian magnitude
				double m = 0; for (int i = len - 1; i >= 1; i--) m = m * 256 + v[i];
				return (v[0] == 0 ? -m : m) / Math.Pow(10, t.S);
		}
	}

	static object Bytes(byte[] b, TI t) => b == null ? null : t.T == 0xA5 || t.T == 0xAD || t.T == 0x22 ? b
		: (object)(t.T == 0xE7 || t.T == 0xEF || t.T == 0x63 ? Encoding.Unicode : Tr).GetString(b);

	public static readonly Encoding Tr = Encoding.GetEncoding(1254);
}
