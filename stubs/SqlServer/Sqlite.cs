// Stand-in for SQL Server (a TDS server over SQLite), used because SQL Server can't be had here: the SQLite binding and value helpers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using P = System.IntPtr;

namespace SqlServer;

static class L
{
	const string D = "sqlite3";
	[DllImport(D)] public static extern int sqlite3_open_v2(byte[] f, out P db, int flags, P vfs);
	[DllImport(D)] public static extern int sqlite3_close_v2(P db);
	[DllImport(D)] public static extern int sqlite3_prepare_v2(P db, byte[] sql, int n, out P st, P tail);
	[DllImport(D)] public static extern int sqlite3_step(P st);
	[DllImport(D)] public static extern int sqlite3_finalize(P st);
	[DllImport(D)] public static extern int sqlite3_column_count(P st);
	[DllImport(D)] public static extern P sqlite3_column_name16(P st, int i);
	[DllImport(D)] public static extern P sqlite3_column_decltype16(P st, int i);
	[DllImport(D)] public static extern P sqlite3_column_table_name16(P st, int i);
	[DllImport(D)] public static extern P sqlite3_column_origin_name16(P st, int i);
	[DllImport(D)] public static extern int sqlite3_column_type(P st, int i);
	[DllImport(D)] public static extern long sqlite3_column_int64(P st, int i);
	[DllImport(D)] public static extern double sqlite3_column_double(P st, int i);
	[DllImport(D)] public static extern P sqlite3_column_text16(P st, int i);
	[DllImport(D)] public static extern P sqlite3_column_blob(P st, int i);
	[DllImport(D)] public static extern int sqlite3_column_bytes(P st, int i);
	[DllImport(D)] public static extern int sqlite3_bind_parameter_count(P st);
	[DllImport(D)] public static extern P sqlite3_bind_parameter_name(P st, int i);
	[DllImport(D)] public static extern int sqlite3_bind_int64(P st, int i, long v);
	[DllImport(D)] public static extern int sqlite3_bind_double(P st, int i, double v);
	[DllImport(D, CharSet = CharSet.Unicode)] public static extern int sqlite3_bind_text16(P st, int i, string v, int n, P d);
	[DllImport(D)] public static extern int sqlite3_bind_blob(P st, int i, byte[] v, int n, P d);
	[DllImport(D)] public static extern int sqlite3_changes(P db);
	[DllImport(D)] public static extern P sqlite3_errmsg16(P db);
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void Fn(P ctx, int n, P argv);
	[DllImport(D)] public static extern int sqlite3_create_function_v2(P db, byte[] name, int n, int enc, P app, Fn f, P step, P fin, P destroy);
	[DllImport(D)] public static extern int sqlite3_value_type(P v);
	[DllImport(D)] public static extern long sqlite3_value_int64(P v);
	[DllImport(D)] public static extern double sqlite3_value_double(P v);
	[DllImport(D)] public static extern P sqlite3_value_text16(P v);
	[DllImport(D)] public static extern P sqlite3_value_blob(P v);
	[DllImport(D)] public static extern int sqlite3_value_bytes(P v);
	[DllImport(D)] public static extern void sqlite3_result_int64(P c, long v);
	[DllImport(D)] public static extern void sqlite3_result_double(P c, double v);
	[DllImport(D, CharSet = CharSet.Unicode)] public static extern void sqlite3_result_text16(P c, string v, int n, P d);
	[DllImport(D)] public static extern void sqlite3_result_null(P c);
	[DllImport(D, CharSet = CharSet.Unicode)] public static extern void sqlite3_result_error16(P c, string v, int n);
	public static string S(P p) => p == P.Zero ? null : Marshal.PtrToStringUni(p);
	public static byte[] U8(string s) => Encoding.UTF8.GetBytes(s + "\0");
	public static byte[] Blob(P p, int n) { var b = new byte[n]; if (n > 0) Marshal.Copy(p, b, 0, n); return b; }
}

// A statement's result: column names, declared types, origin table/column, rows (long, double, string, byte[], null).
class Rs { public string[] Names, Decl, Tbl, Orig; public List<object[]> Rows = new List<object[]>(); public int Changes; }

class SqlErr : Exception { public int Number, Class = 16; public SqlErr(int n, string m) : base(m) { Number = n; } }

// One SQLite connection (one database of one session), with the T-SQL stand-in functions and a catalogue of declared column types.
class Db
{
	public P H; public Session S;
	readonly List<L.Fn> keep = new List<L.Fn>();
	static readonly Dictionary<string, L.Fn> shared = new Dictionary<string, L.Fn>();
	static readonly P Transient = new P(-1);

	public Db(string path, Session s)
	{
		S = s;
		if (L.sqlite3_open_v2(L.U8(path), out H, 6, P.Zero) != 0) throw new SqlErr(4060, "Cannot open database file " + path);
		Exec("PRAGMA busy_timeout=10000"); Exec("PRAGMA journal_mode=WAL"); Exec("PRAGMA foreign_keys=OFF");
		lock (shared) if (shared.Count == 0) Funcs.Builtins((n, f) => shared[n] = Wrap(f));
		foreach (var kv in shared) Reg(kv.Key, kv.Value);
		if (Run("SELECT 1 FROM sqlite_master WHERE name='__procs'").Rows.Count == 0)
		{
			Exec("CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, params TEXT, body TEXT)");
			Exec("CREATE TABLE IF NOT EXISTS __coltypes(tbl TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE, type TEXT, PRIMARY KEY(tbl, col))");
		}
		foreach (var r in Run("SELECT name FROM __procs WHERE kind LIKE 'FN%'").Rows) RegUdf((string)r[0]);
	}

	public void RegUdf(string name) => Fn(name, a => S.CallFunction(this, name, a));
	void Reg(string name, L.Fn d) => L.sqlite3_create_function_v2(H, L.U8(name), -1, 1, P.Zero, d, P.Zero, P.Zero, P.Zero);
	void Fn(string name, Func<object[], object> f) { var d = Wrap(f); keep.Add(d); Reg(name, d); }

	static L.Fn Wrap(Func<object[], object> f) => (ctx, n, argv) =>
	{
		try
		{
			var a = new object[n];
			for (int i = 0; i < n; i++)
			{
				var v = Marshal.ReadIntPtr(argv, i * P.Size);
				a[i] = Value(L.sqlite3_value_type(v), () => L.sqlite3_value_int64(v), () => L.sqlite3_value_double(v), () => L.S(L.sqlite3_value_text16(v)), () => L.Blob(L.sqlite3_value_blob(v), L.sqlite3_value_bytes(v)));
			}
			switch (f(a))
			{
				case null: L.sqlite3_result_null(ctx); break;
				case long l: L.sqlite3_result_int64(ctx, l); break;
				case int i: L.sqlite3_result_int64(ctx, i); break;
				case double d: L.sqlite3_result_double(ctx, d); break;
				case object o: var s = V.Str(o); L.sqlite3_result_text16(ctx, s, s.Length * 2, Transient); break;
			}
		}
		catch (Exception e) { L.sqlite3_result_error16(ctx, e.Message, -1); }
	};

	static object Value(int type, Func<long> l, Func<double> d, Func<string> s, Func<byte[]> b) => type == 1 ? l() : type == 2 ? d() : type == 3 ? s() : type == 4 ? (object)b() : null;

	public void Exec(string sql) => Run(sql);

	static int Code(string m) => m.Contains("no such table") || m.Contains("no such view") ? 208 : m.Contains("no such column") ? 207
		: m.Contains("UNIQUE constraint") || m.Contains("PRIMARY KEY") ? 2627 : m.Contains("NOT NULL constraint") ? 515 : m.Contains("locked") ? 1205 : 50000;

	SqlErr Err(string sql) { var m = L.S(L.sqlite3_errmsg16(H)); return new SqlErr(Code(m), m + " [SQL: " + sql + "]"); }

	// Runs one statement; vars gives the value of "@name" parameters.
	public Rs Run(string sql, Func<string, object> vars = null)
	{
		if (L.sqlite3_prepare_v2(H, L.U8(sql), -1, out var st, P.Zero) != 0) throw Err(sql);
		var rs = new Rs { Names = new string[0] };
		if (st == P.Zero) return rs;
		try
		{
			for (int i = 1, np = L.sqlite3_bind_parameter_count(st); i <= np; i++)
			{
				var p = L.sqlite3_bind_parameter_name(st, i); int len = 0;
				while (p != P.Zero && Marshal.ReadByte(p, len) != 0) len++;
				switch (p == P.Zero || vars == null ? null : vars(Encoding.UTF8.GetString(L.Blob(p, len))))
				{
					case null: break;
					case long l: L.sqlite3_bind_int64(st, i, l); break;
					case int n: L.sqlite3_bind_int64(st, i, n); break;
					case bool b: L.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
					case double d: L.sqlite3_bind_double(st, i, d); break;
					case decimal m: L.sqlite3_bind_double(st, i, (double)m); break;
					case byte[] bs: L.sqlite3_bind_blob(st, i, bs, bs.Length, Transient); break;
					case object o: var s = V.Str(o); L.sqlite3_bind_text16(st, i, s, s.Length * 2, Transient); break;
				}
			}
			int nc = L.sqlite3_column_count(st);
			rs.Names = new string[nc]; rs.Decl = new string[nc]; rs.Tbl = new string[nc]; rs.Orig = new string[nc];
			for (int i = 0; i < nc; i++)
			{
				rs.Names[i] = L.S(L.sqlite3_column_name16(st, i)); rs.Decl[i] = L.S(L.sqlite3_column_decltype16(st, i));
				rs.Tbl[i] = L.S(L.sqlite3_column_table_name16(st, i)); rs.Orig[i] = L.S(L.sqlite3_column_origin_name16(st, i));
			}
			for (int rc; (rc = L.sqlite3_step(st)) != 101;)
			{
				if (rc != 100) throw Err(sql);
				var row = new object[nc];
				for (int i = 0; i < nc; i++)
					row[i] = Value(L.sqlite3_column_type(st, i), () => L.sqlite3_column_int64(st, i), () => L.sqlite3_column_double(st, i), () => L.S(L.sqlite3_column_text16(st, i)), () => L.Blob(L.sqlite3_column_blob(st, i), L.sqlite3_column_bytes(st, i)));
				rs.Rows.Add(row);
			}
			rs.Changes = L.sqlite3_changes(H);
		}
		finally { L.sqlite3_finalize(st); }
		return rs;
	}

	public void Close() { if (H != P.Zero) L.sqlite3_close_v2(H); H = P.Zero; }

	// Catalogue: declared types of tables' and views' columns (identity and view expression types come from __coltypes).
	readonly Dictionary<string, Dictionary<string, string>> cat = new Dictionary<string, Dictionary<string, string>>(V.CI);
	public void Invalidate() => cat.Clear();

	public Dictionary<string, string> Table(string schema, string tbl)
	{
		string key = schema + "." + tbl, q = "'" + tbl.Replace("'", "''") + "'", sc = schema == null ? "" : "[" + schema + "].";
		if (cat.TryGetValue(key, out var d)) return d;
		try
		{
			var rs = Run("PRAGMA " + sc + "table_info(" + q + ")");
			if (rs.Rows.Count == 0) return cat[key] = null;
			d = new Dictionary<string, string>(V.CI);
			foreach (var r in rs.Rows) d[(string)r[1]] = (string)r[2];
			foreach (var r in Run("SELECT col, type FROM " + sc + "__coltypes WHERE tbl=" + q).Rows) d[(string)r[0]] = (string)r[1];
		}
		catch (SqlErr) { }
		return cat[key] = d;
	}

	public string ColType(string schema, string tbl, string col) => tbl != null && col != null && Table(schema, tbl) is Dictionary<string, string> d && d.TryGetValue(col, out var t) ? t : null;

	public Proc GetProc(string name)
	{
		var r = Run("SELECT name, kind, params, body FROM __procs WHERE name=@n", n => name).Rows;
		return r.Count == 0 ? null : Proc.Get((string)r[0][0], (string)r[0][1], (string)r[0][2], (string)r[0][3]);
	}
}

// Value helpers: canonical date text, conversions between SQLite values and T-SQL types.
static class V
{
	public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	public static readonly StringComparer CI = StringComparer.OrdinalIgnoreCase;
	public const string Fmt = "yyyy-MM-dd HH:mm:ss.fff";
	static readonly string[] formats = { Fmt, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss:FFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm" };
	public static string Canon(DateTime d) => d.ToString(Fmt, Inv);
	public static bool TryDate(object v, out DateTime d)
	{
		d = v is DateTime x ? x : default;
		return v is DateTime || v is string s && DateTime.TryParseExact(s.Trim(), formats, Inv, DateTimeStyles.None, out d);
	}
	public static DateTime Date(object v) => TryDate(v, out var d) ? d : throw new SqlErr(241, "Conversion failed when converting date and/or time from character string: " + v);
	public static string Str(object v) => v switch
	{
		null => null,
		string s => s,
		double d => d.ToString("G15", Inv),
		DateTime t => Canon(t),
		bool b => b ? "1" : "0",
		byte[] bs => "0x" + BitConverter.ToString(bs).Replace("-", ""),
		Guid g => g.ToString().ToUpperInvariant(),
		IFormattable f => f.ToString(null, Inv),
		_ => v.ToString()
	};
	public static double Dbl(object v) => v switch
	{
		long l => l, double d => d, bool b => b ? 1 : 0, decimal m => (double)m, int i => i,
		string s when double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var r) => r,
		_ => throw new SqlErr(8114, "Error converting data type to numeric: " + Str(v))
	};
	public static long Lng(object v) => v switch
	{
		long l => l, int i => i, bool b => b ? 1 : 0,
		string s when long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var r) => r,
		double d when Math.Abs(d - Math.Round(d)) < 1e-9 && Math.Abs(d) < 9e18 => (long)Math.Round(d),
		_ => throw new SqlErr(245, "Conversion failed when converting the value '" + Str(v) + "' to data type int.")
	};
	public static decimal Dec(object v) => v is string s ? decimal.Parse(s.Trim(), NumberStyles.Float, Inv) : v is double d ? (decimal)d : v is decimal m ? m : Lng(v);
	public static bool Bool(object v) => v is string s && (s = s.Trim().ToLowerInvariant()) is var t && (t == "true" || t == "false") ? t == "true" : Dbl(v) != 0;

	// Base name and arguments of a T-SQL type text such as "DECIMAL(18,2)" or "[nvarchar](max)" (MAX gives -1).
	public static string Base(string t, out int a1, out int a2)
	{
		a1 = a2 = 0;
		if (t == null) return "";
		t = t.Replace("[", "").Replace("]", "").Trim().ToUpperInvariant();
		int p = t.IndexOf('(');
		string b = (p < 0 ? t : t.Substring(0, p)).Trim();
		if (p >= 0)
		{
			var args = t.Substring(p + 1).TrimEnd(')', ' ').Split(',');
			a1 = args[0].Trim() == "MAX" ? -1 : int.TryParse(args[0].Trim(), out var x) ? x : 0;
			if (args.Length > 1) int.TryParse(args[1].Trim(), out a2);
		}
		return b.StartsWith("DOUBLE") ? "FLOAT" : b.Split(' ')[0];
	}
	public static bool IsChar(string b) => b.Contains("CHAR") || b == "TEXT" || b == "NTEXT" || b == "SYSNAME" || b == "XML";
	public static bool IsDate(string t) { var b = Base(t, out _, out _); return b.StartsWith("DATE") || b == "SMALLDATETIME"; }

	// Converts a value to the SQLite form of a declared T-SQL type (variables and parameters).
	public static object Coerce(object v, string type)
	{
		if (v == null || type == null) return v;
		string b = Base(type, out int n, out int s);
		switch (b)
		{
			case "INT": case "BIGINT": case "SMALLINT": case "TINYINT": case "INTEGER": return v is double || v is string ? (long)Math.Truncate(Dbl(v)) : Lng(v);
			case "BIT": return Bool(v) ? 1L : 0L;
			case "FLOAT": case "REAL": return Dbl(v);
			case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return Math.Round(Dbl(v), b.EndsWith("MONEY") ? 4 : n == 0 ? 2 : s, MidpointRounding.AwayFromZero);
			case "UNIQUEIDENTIFIER": return Str(v).ToUpperInvariant();
		}
		if (IsDate(b)) return v is string || v is DateTime ? Canon(b == "DATE" ? Date(v).Date : Date(v)) : v;
		if (IsChar(b)) { var r = Str(v); return n > 0 && r.Length > n ? r.Substring(0, n) : r; }
		return v;
	}
}
