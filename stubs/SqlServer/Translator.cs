// Stand-in for SQL Server (a TDS server over SQLite), used because SQL Server can't be had here: T-SQL to SQLite translation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer;

// A token. K: w word/keyword (also #temp, @@global), v @variable, q [quoted] name, s string, n number, b 0x.. blob, o operator.
// Txt marks text-valued operands (for + as ||), Dt date-valued ones (for date +/- days); Sp: whitespace before.
class Tok
{
	public string T; public char K; public bool Sp, Txt, Dt;
	public Tok(char k, string t, bool sp = true) { K = k; T = t; Sp = sp; Txt = k == 's'; }
	public string U => K == 'w' ? T.ToUpperInvariant() : "";
	public bool Is(string s) => (K == 'o' || K == 'w') && string.Equals(T, s, StringComparison.OrdinalIgnoreCase);
	public bool Name => K == 'w' || K == 'q';
	public Tok With(string t, char k = 'w') => new Tok(k, t, Sp) { Txt = Txt, Dt = Dt };
}

static class Lex
{
	static readonly Regex rx = new Regex(@"\s+|--[^\n]*|/\*[\s\S]*?\*/|[Nn]?'(?:[^']|'')*'|\[(?:[^\]]|\]\])*\]|""(?:[^""]|"""")*""|0[xX][0-9a-fA-F]*|(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?|[\p{L}_@#][\p{L}\p{Nd}_@#$]*|<=|>=|<>|!=|!<|!>|\|\||[-+*/]=|.", RegexOptions.Compiled);
	static readonly HashSet<string> hints = new HashSet<string>(V.CI) { "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "TABLOCK", "TABLOCKX", "HOLDLOCK", "NOWAIT", "READPAST", "XLOCK", "PAGLOCK", "SERIALIZABLE", "READCOMMITTED", "," };

	// Tokens of T-SQL text, without comments and table hints (WITH (..), (NOLOCK), OPTION (..), ON [PRIMARY]).
	public static List<Tok> Run(string s)
	{
		var r = new List<Tok>(); bool sp = false;
		foreach (Match m in rx.Matches(s))
		{
			string x = m.Value; char c = x[0];
			if (char.IsWhiteSpace(c) || x.StartsWith("--") || x.StartsWith("/*")) { sp = true; continue; }
			int q = x.IndexOf('\'');
			Tok t = x.Length > 1 && (q == 0 || q == 1 && (c == 'N' || c == 'n')) ? new Tok('s', x.Substring(q + 1, x.Length - q - 2).Replace("''", "'"))
				: c == '[' ? new Tok('q', x.Substring(1, x.Length - 2).Replace("]]", "]")) : c == '"' ? new Tok('q', x.Substring(1, x.Length - 2).Replace("\"\"", "\""))
				: c == '0' && x.Length > 1 && (x[1] == 'x' || x[1] == 'X') ? new Tok('b', (x.Length % 2 == 1 ? "0" : "") + x.Substring(2))
				: char.IsDigit(c) || c == '.' && x.Length > 1 ? new Tok('n', x)
				: char.IsLetter(c) || c == '_' || c == '@' || c == '#' ? new Tok(c == '@' && !x.StartsWith("@@") ? 'v' : 'w', x) : new Tok('o', x);
			t.Sp = sp; sp = false; r.Add(t);
		}
		var o = new List<Tok>();
		for (int i = 0; i < r.Count; i++)
		{
			var k = r[i]; bool open = i + 1 < r.Count && r[i + 1].Is("(");
			// WITH (...) and OPTION (...) are dropped along with table hints, so NOLOCK, UPDLOCK,
			// HOLDLOCK and query options change nothing here, whereas SQL Server applies them.
			if ((k.Is("WITH") || k.Is("OPTION")) && open) { i = Match(r, i + 1); continue; }
			if (k.Is("(") && i > 0 && r[i - 1].Name && i + 1 < r.Count && r[i + 1].K == 'w' && hints.Contains(r[i + 1].T))
			{
				int e = Match(r, i);
				if (r.Skip(i + 1).Take(e - i - 1).All(x => hints.Contains(x.T))) { i = e; continue; }
			}
			if ((k.Is("ON") || k.Is("TEXTIMAGE_ON")) && i + 1 < r.Count && r[i + 1].K == 'q' && r[i + 1].T.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase)) { i++; continue; }
			o.Add(k);
		}
		return o;
	}

	public static int Match(List<Tok> t, int open)
	{
		for (int i = open, d = 0; i < t.Count; i++) if (t[i].Is("(")) d++; else if (t[i].Is(")") && --d == 0) return i;
		return t.Count - 1;
	}

	// t[a..b) split at depth-0 commas.
	public static List<List<Tok>> Split(List<Tok> t, int a, int b)
	{
		var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
		for (int i = a; i < b; i++)
		{
			if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
			if (d == 0 && t[i].Is(",")) { r.Add(cur); cur = new List<Tok>(); } else cur.Add(t[i]);
		}
		if (cur.Count > 0 || r.Count > 0) r.Add(cur);
		return r;
	}

	public static string Out(Tok t) => t.K == 's' ? "'" + t.T.Replace("'", "''") + "'" : t.K == 'b' ? "X'" + t.T + "'"
		: t.K == 'q' ? "[" + t.T + "]" : t.T;
	public static string Render(IEnumerable<Tok> ts)
	{
		var sb = new StringBuilder(); Tok p = null;
		foreach (var t in ts) { if (p != null && (t.Sp || p.K != 'o' && t.K != 'o' || p.T == "-" && t.T == "-")) sb.Append(' '); sb.Append(Out(t)); p = t; }
		return sb.ToString();
	}
	public static string Raw(IEnumerable<Tok> ts) => string.Concat(ts.Select(x => x.T));
	public static List<Tok> Sub(List<Tok> t, int a, int b) => t.GetRange(a, Math.Max(0, b - a));
}

// Static type of a select-list item (T-SQL type or null) and whether it has a name.
class Item { public string Type; public bool Named; }

// Translates one T-SQL statement into SQLite. Two passes: Norm (flat: names, #temp, @@globals, date literals) and Seq
// (per parenthesis level: TOP, function rules, + as ||, date arithmetic); statement rules for CREATE/ALTER TABLE, UPDATE, DELETE...
class Tr
{
	readonly Interp X;
	public HashSet<string> Sys = new HashSet<string>();
	public List<(string alias, string schema, string table)> Tabs = new List<(string, string, string)>();
	public Tr(Interp x) { X = x; }
	static HashSet<string> Set(string s) => new HashSet<string>(s.Split(' '), V.CI);
	static readonly HashSet<string> kw = Set("SELECT FROM WHERE JOIN INNER LEFT RIGHT OUTER CROSS FULL ON GROUP ORDER BY HAVING UNION ALL EXCEPT INTERSECT AS SET VALUES INTO AND OR NOT WHEN THEN ELSE END CASE IS IN LIKE BETWEEN EXISTS NULL DISTINCT TOP LIMIT WITH OUTPUT DEFAULT COLLATE ESCAPE OVER APPLY UPDATE DELETE INSERT OFFSET FETCH ASC DESC RETURNING"),
		listEnd = Set("FROM WHERE INTO UNION EXCEPT INTERSECT GROUP ORDER HAVING VALUES SELECT"),
		textFns = Set("SUBSTRING SUBSTR REPLACE UPPER LOWER LTRIM RTRIM TRIM CONCAT REPLICATE SPACE CHAR NCHAR LEFT RIGHT"),
		dropWords = Set("CLUSTERED NONCLUSTERED ROWGUIDCOL SPARSE ASC DESC"),
		tblCons = Set("CONSTRAINT PRIMARY UNIQUE FOREIGN CHECK INDEX DEFAULT");
	static bool Cons(List<Tok> it) => it[0].K == 'w' && tblCons.Contains(it[0].T);

	// A date literal ('2024-01-31', '2024-01-31 10:00:00:123', '20240131', '31.01.2024') in canonical form, else null.
	public static string DateLit(string s) => s.Length > 7 && char.IsDigit(s[0]) && (s.Length > 8 || s.StartsWith("19") || s.StartsWith("20")) && V.TryDate(s, out var d) ? V.Canon(d) : null;

	static bool Eq(Tok t, string s) => t != null && string.Equals(t.T, s, StringComparison.OrdinalIgnoreCase);

	public List<Tok> Norm(List<Tok> t)
	{
		var o = new List<Tok>();
		for (int i = 0; i < t.Count; i++)
		{
			var k = t[i];
			if (!(k.Name && i + 1 < t.Count && t[i + 1].Is(".") && !(i > 0 && t[i - 1].Is(".")))) { o.AddRange(One(k)); continue; }
			var p = new List<Tok> { k }; int j = i + 1;
			while (j + 1 < t.Count && t[j].Is("."))
				if (t[j + 1].Is(".")) { p.Add(null); j++; }
				else if (t[j + 1].Name || t[j + 1].Is("*")) { p.Add(t[j + 1]); j += 2; }
				else break;
			i = j - 1;
			// db.dbo.t / db..t / dbo.t / sys.databases ...
			string sys = Sys1(p.Count > 1 ? p[p.Count - 2]?.T : null, p[p.Count - 1].T);
			if (sys != null && (p.Count == 2 || p.Count == 3 && (p[0] == null || Eq(p[0], "master")))) p = new List<Tok> { p[p.Count - 1].With(sys) };
			else if (p.Count >= 3 && (p[1] == null || Eq(p[1], "dbo")))
			{
				var rest = p.Skip(2).ToList();
				if (!Eq(p[0], "tempdb") && !Eq(p[0], X.S.CurDb)) { X.S.Attach(p[0].T); rest.Insert(0, p[0]); }
				p = rest;
			}
			else if (Eq(p[0], "dbo")) p.RemoveAt(0);
			for (int n = 0; n < p.Count; n++) { if (n > 0) o.Add(new Tok('o', ".", false)); var x = One(p[n]).ToList(); x[0] = x[0].With(x[0].T, x[0].K); x[0].Sp = n == 0 && k.Sp; o.AddRange(x); }
		}
		return o;
	}

	string Sys1(string schema, string name)
	{
		string s = (schema ?? "").ToLowerInvariant() + "." + name.ToLowerInvariant(), r = null;
		// Only sys.databases and sysdatabases are mapped; other catalog views such as sys.tables
		// keep their names and reach SQLite as they are.
		if (s == "sys.databases" || s.EndsWith(".sysdatabases")) r = "__dbs";
		if (r != null) Sys.Add(r);
		return r;
	}

	IEnumerable<Tok> One(Tok k)
	{
		string u = k.U;
		if (u.StartsWith("#")) return new[] { k.With(k.T.TrimStart('#') + "__tmp") };
		if (u == "@@IDENTITY") return Lex.Run("last_insert_rowid()");
		if (u.StartsWith("@@"))
		{
			// @@FETCH_STATUS is always -1, as if no fetch ever succeeded, where SQL Server gives 0
			// after a successful FETCH.
			var n = u == "@@ROWCOUNT" ? X.S.RowCount : u == "@@TRANCOUNT" ? X.S.TranCount : u == "@@ERROR" ? X.S.LastError?.Number ?? 0 : u == "@@SPID" ? X.S.Spid : u == "@@FETCH_STATUS" ? -1 : (int?)null;
			// @@VERSION gives a fixed text and every other unlisted @@ name gives the string
			// SQLSTUB, where SQL Server gives each its own value and rejects an unknown one.
			return new[] { n != null ? k.With(n.ToString(), 'n') : new Tok('s', u == "@@VERSION" ? "Microsoft SQL Server 2019 (stand-in over SQLite)" : "SQLSTUB", k.Sp) };
		}
		if (u == "CURRENT_TIMESTAMP") return Now();
		if (u == "SYSDATABASES") return new[] { k.With(Sys1(null, k.T)) };
		if (k.K == 'v' && (X.IsText(k.T) || V.IsDate(X.VarType(k.T)))) return new[] { new Tok('v', k.T, k.Sp) { Txt = X.IsText(k.T), Dt = !X.IsText(k.T) } };
		// A string literal that parses as a date is rewritten to V.Canon's form, so SELECT
		// '20240131' returns that form rather than the literal text that SQL Server returns.
		if (k.K == 's' && DateLit(k.T) is string d) return new[] { k.With(d, 's') };
		return new[] { k };
	}

	static List<Tok> Now() => Date(Lex.Run("(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))"));
	static List<Tok> Date(List<Tok> r) { r[0].Dt = r[r.Count - 1].Dt = true; return r; }
	static List<Tok> Call(string f, params List<Tok>[] args)
	{
		var o = new List<Tok> { new Tok('w', f) { Txt = true }, new Tok('o', "(", false) };
		for (int i = 0; i < args.Length; i++) { if (i > 0) o.Add(new Tok('o', ",", false)); o.AddRange(args[i]); }
		o.Add(new Tok('o', ")", false) { Txt = true });
		return o;
	}
	static List<Tok> Num(List<Tok> o) { o[0].Txt = o[o.Count - 1].Txt = false; return o; }
	static List<Tok> Str(string s) => new List<Tok> { new Tok('s', s) };
	static bool Texty(List<Tok> x) => x.Count > 0 && (x[0].Txt || x[x.Count - 1].Txt);

	// Function rules: T-SQL function name -> SQLite expression (arguments come untranslated).
	delegate List<Tok> Rule(Tr tr, List<List<Tok>> a);
	static readonly Dictionary<string, Rule> rules = new Dictionary<string, Rule>(V.CI)
	{
		["ISNULL"] = (tr, a) => { var x = a.Select(tr.Seq).ToArray(); var r = Call("ifnull", x); return x.Any(Texty) ? r : Num(r); },
		["LEN"] = (tr, a) => Num(Call("length", Call("rtrim", tr.Seq(a[0])))),
		["GETDATE"] = (tr, a) => Now(),
		["SYSDATETIME"] = (tr, a) => Now(),
		["CONVERT"] = (tr, a) => Conv(Lex.Raw(a[0]), tr.Seq(a[1]), a.Count > 2 ? tr.Seq(a[2]) : null),
		["CAST"] = (tr, a) => { int at = At(a[0], 0, "AS"); return Conv(Lex.Raw(a[0].Skip(at + 1)), tr.Seq(a[0].Take(at).ToList()), null); },
		["DATEADD"] = (tr, a) => Date(Num(Call("__dateadd", Str(a[0][0].T), tr.Seq(a[1]), tr.Seq(a[2])))),
		["DATEDIFF"] = (tr, a) => Num(Call("__datediff", Str(a[0][0].T), tr.Seq(a[1]), tr.Seq(a[2]))),
		["DATEPART"] = (tr, a) => Num(Call("__datepart", Str(a[0][0].T), tr.Seq(a[1]))),
		["YEAR"] = (tr, a) => Num(Call("__datepart", Str("year"), tr.Seq(a[0]))),
		["MONTH"] = (tr, a) => Num(Call("__datepart", Str("month"), tr.Seq(a[0]))),
		["DAY"] = (tr, a) => Num(Call("__datepart", Str("day"), tr.Seq(a[0]))),
		["SCOPE_IDENTITY"] = (tr, a) => Lex.Run("last_insert_rowid()"),
		["LEFT"] = (tr, a) => Call("__left", tr.Seq(a[0]), tr.Seq(a[1])),
		["RIGHT"] = (tr, a) => Call("__right", tr.Seq(a[0]), tr.Seq(a[1])),
		["DB_NAME"] = (tr, a) => Str(tr.X.S.CurDb),
		["OBJECT_ID"] = (tr, a) =>
		{   // OBJECT_ID('[dbo].x') / ('tempdb..#x'): 1 when a table, view, index or procedure of that name exists
			// The result is 1 rather than the object's id, and the object-type argument is ignored
			// so that a name of any kind matches, where SQL Server returns the id only for the
			// type given.
			var n = tr.Norm(Lex.Run(a[0][0].T)).Last().T.Replace("'", "''");
			return Lex.Run("(SELECT 1 FROM (SELECT name FROM sqlite_master UNION ALL SELECT name FROM temp.sqlite_master UNION ALL SELECT name FROM __procs) WHERE name = '" + n + "')");
		},
	};

	static List<Tok> Conv(string type, List<Tok> x, List<Tok> style)
	{
		var r = style == null ? Call("__conv", Str(type), x) : Call("__conv", Str(type), x, style);
		return V.IsDate(type) ? Date(Num(r)) : V.IsChar(V.Base(type, out _, out _)) ? r : Num(r);
	}

	// Translates one parenthesis level (recursing into groups).
	public List<Tok> Seq(List<Tok> t)
	{
		var o = new List<Tok>(); List<Tok> lim = null, off = null; bool inList = false, itemStart = false;
		for (int i = 0; i < t.Count; i++)
		{
			var k = t[i]; bool call = i + 1 < t.Count && t[i + 1].Is("(");
			if (k.Is("("))
			{
				int e = Lex.Match(t, i); var inner = Seq(Lex.Sub(t, i + 1, e));
				o.Add(k); o.AddRange(inner); o.Add(new Tok('o', ")", t[e].Sp) { Txt = inner.Any(x => x.T == "||") || inner.Count == 1 && inner[0].Txt });
				i = e; itemStart = false; continue;
			}
			if (k.Is("SELECT"))
			{
				o.Add(k); inList = itemStart = true; int j = i + 1;
				if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) o.Add(t[j++]);
				if (j + 1 < t.Count && t[j].Is("TOP"))
				{
					if (t[++j].Is("(")) { int e = Lex.Match(t, j); lim = Seq(Lex.Sub(t, j + 1, e)); j = e + 1; } else lim = new List<Tok> { t[j++] };
					// TOP n PERCENT drops the limit altogether and returns all rows, and WITH TIES
					// is skipped, where SQL Server returns that share of the rows plus the tied
					// ones.
					if (j < t.Count && t[j].Is("PERCENT")) { lim = null; j++; }
					if (j + 1 < t.Count && t[j].Is("WITH") && t[j + 1].Is("TIES")) j += 2;
				}
				i = j - 1; continue;
			}
			if (inList && itemStart && k.Name && i + 1 < t.Count && t[i + 1].T == "=")
			{   // SELECT alias = expr
				int e = i + 2;
				for (int d = 0; e < t.Count; e++) { if (t[e].Is("(")) d++; else if (t[e].Is(")")) d--; else if (d == 0 && (t[e].Is(",") || listEnd.Contains(t[e].T))) break; }
				o.AddRange(Seq(Lex.Sub(t, i + 2, e))); o.Add(new Tok('w', "AS")); o.Add(k.With(k.T, k.K)); o[o.Count - 1].Sp = true;
				i = e - 1; itemStart = false; continue;
			}
			itemStart = inList && k.Is(",");
			if (k.K == 'w' && listEnd.Contains(k.T)) inList = false;
			if (k.Is("OFFSET") && i + 2 < t.Count && t[i + 2].T.StartsWith("ROW", StringComparison.OrdinalIgnoreCase))
			{   // OFFSET n ROWS [FETCH NEXT m ROWS ONLY]
				off = new List<Tok> { t[i + 1] }; i += 2;
				if (i + 3 < t.Count && t[i + 1].Is("FETCH")) { lim = new List<Tok> { t[i + 3] }; i += 5; }
				continue;
			}
			if (k.K == 'w' && call && rules.TryGetValue(k.T, out var rule))
			{
				int e = Lex.Match(t, i + 1); var r = rule(this, Lex.Split(t, i + 2, e)); r[0].Sp = k.Sp;
				o.AddRange(r); i = e; continue;
			}
			if (k.K == 'w' && call && textFns.Contains(k.T))
			{
				int e = Lex.Match(t, i + 1);
				o.AddRange(Call(k.T, Seq(Lex.Sub(t, i + 2, e)))); o[o.Count - 1].Sp = false; i = e; continue;
			}
			if (k.Name && !call && !(i + 1 < t.Count && t[i + 1].Is(".")) && V.IsDate(ColType(i > 1 && t[i - 1].Is(".") ? t[i - 2].T : null, k.T))) { k = k.With(k.T, k.K); k.Dt = true; }
			o.Add(k);
		}
		if (lim != null || off != null) { o.Add(new Tok('w', "LIMIT")); o.AddRange(lim ?? Lex.Run("-1")); }
		if (off != null) { o.Add(new Tok('w', "OFFSET")); o.AddRange(off); }
		FixDates(o); FixCompare(o); FixPlus(o);
		return o;
	}

	// A text variable compared with a date column is converted to a date first, as SQL Server
	// converts by type precedence ('20261201' against a DATETIME column).
	static void FixCompare(List<Tok> o)
	{
		for (int j = 1; j + 1 < o.Count; j++)
		{
			if (!(o[j].K == 'o' && "=<>!".Contains(o[j].T[0]))) continue;
			int v = o[j - 1].Dt && o[j + 1].K == 'v' && o[j + 1].Txt ? j + 1 : o[j + 1].Dt && o[j - 1].K == 'v' && o[j - 1].Txt ? j - 1 : -1;
			if (v < 0) continue;
			var r = Conv("DATETIME", new List<Tok> { o[v] }, null);
			r[0].Sp = o[v].Sp; o.RemoveAt(v); o.InsertRange(v, r);
			if (v > j) j += r.Count;
		}
	}

	// date +/- number becomes __dateadd('day', ...), as T-SQL adds days to a datetime.
	static void FixDates(List<Tok> o)
	{
		for (int j = 1; j + 1 < o.Count; j++)
		{
			if (!(o[j].K == 'o' && (o[j].T == "+" || o[j].T == "-") && o[j - 1].Dt)) continue;
			int e = j + 1, b = j - 1;
			if (o[e].K == 'w' && e + 1 < o.Count && o[e + 1].Is("(")) e++;
			if (o[e].Is("(")) e = Lex.Match(o, e);
			if (o[e].Dt) continue;
			if (o[b].Is(")")) { for (int d = 0; b >= 0; b--) if (o[b].Is(")")) d++; else if (o[b].Is("(") && --d == 0) break; if (b > 0 && o[b - 1].K == 'w' && !kw.Contains(o[b - 1].T)) b--; }
			else if (b > 1 && o[b - 1].Is(".")) b -= 2;
			var r = Date(Num(Call("__dateadd", Str("day"), Lex.Run(o[j].T == "-" ? "-(" : "(").Concat(Lex.Sub(o, j + 1, e + 1)).Concat(Lex.Run(")")).ToList(), Lex.Sub(o, b, j))));
			r[0].Sp = o[b].Sp; o.RemoveRange(b, e - b + 1); o.InsertRange(b, r); j = b;
		}
	}

	// + becomes || in each depth-0 segment (between commas, comparisons and keywords) where a + has a text operand.
	static void FixPlus(List<Tok> o)
	{
		int seg = 0;
		for (int i = 0, d = 0; i <= o.Count; i++)
		{
			if (i < o.Count && o[i].Is("(")) d++; else if (i < o.Count && o[i].Is(")")) d--;
			else if (i == o.Count || d == 0 && (o[i].K == 'o' && (o[i].T == "," || o[i].T == ";" || "=<>!".Contains(o[i].T[0])) || o[i].K == 'w' && kw.Contains(o[i].T)))
			{
				var pl = new List<int>();
				for (int j = seg, dd = 0; j < i; j++) if (o[j].Is("(")) dd++; else if (o[j].Is(")")) dd--; else if (dd == 0 && o[j].K == 'o' && o[j].T == "+") pl.Add(j);
				// A + with any text operand turns every + of the segment into ||, so 1 + '2' gives
				// '12' here, where SQL Server converts '2' to int and gives 3.
				if (pl.Any(j => j > seg && o[j - 1].Txt || j + 1 < i && o[j + 1].Txt)) foreach (var j in pl) o[j] = new Tok('o', "||");
				seg = i + 1;
			}
		}
	}

	// ---------------- statements ----------------
	public List<string> Statement(List<Tok> n)
	{
		string u0 = n[0].U, u1 = n.Count > 1 ? n[1].U : "";
		if (u0 == "CREATE" && u1 == "TABLE") return CreateTable(n);
		if (u0 == "CREATE" && (u1 == "INDEX" || u1 == "UNIQUE" || u1.EndsWith("CLUSTERED"))) return CreateIndex(n);
		if (u0 == "ALTER" && u1 == "TABLE") return AlterTable(n);
		if (u0 == "DROP" && u1 == "INDEX")
		{   // DROP INDEX ix ON t | DROP INDEX t.ix
			int on = At(n, 2, "ON");
			// IF EXISTS makes dropping a missing index a no-op, where SQL Server raises an error.
			return new List<string> { "DROP INDEX IF EXISTS [" + (on > 0 ? n[on + 1].T + "_" + n[on - 1].T : n[2].T + "_" + n[n.Count - 1].T) + "]" };
		}
		if (u0 != "CREATE" && u0 != "ALTER" && u0 != "DROP") FindTables(n);
		// DELETE leaves sqlite_sequence alone, so identity values continue after the highest one
		// used, where SQL Server's TRUNCATE TABLE resets them to the seed.
		if (u0 == "TRUNCATE") return new List<string> { "DELETE FROM " + Lex.Render(n.Skip(2)) };
		return new List<string> { Lex.Render(Seq(u0 == "UPDATE" ? Update(n) : n)) };
	}

	public static int At(List<Tok> t, int from, params string[] w)
	{
		for (int i = from, d = 0; i < t.Count; i++) if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--; else if (d == 0 && t[i].K == 'w' && w.Any(t[i].Is)) return i;
		return -1;
	}

	// UPDATE t SET t.c = ..: SET columns unqualified; with a FROM clause (joins) each value is a subquery joined on rowid.
	List<Tok> Update(List<Tok> n)
	{
		int set = At(n, 1, "SET"); if (set < 0) return n;
		int from = At(n, set, "FROM"), where = At(n, set, "WHERE"), end = from > 0 ? from : where > 0 ? where : n.Count;
		var o = n.Take(set + 1).ToList();
		foreach (var a in Lex.Split(n, set + 1, end))
		{
			if (o.Count > set + 1) o.Add(new Tok('o', ","));
			int eq = a.FindIndex(x => x.T == "=");
			o.AddRange(a.Skip((eq > 0 ? a.FindLastIndex(eq, x => x.Is(".")) : -1) + 1));
		}
		if (from < 0) return o.Concat(n.Skip(end)).ToList();
		// UPDATE a SET .. FROM t a JOIN .. WHERE c: UPDATE t AS __u SET .. FROM (SELECT rowid AS __rid, * FROM t) a JOIN .. WHERE (c) AND __u.rowid = a.__rid
		string alias = n[1].T, tbl = alias; var f = Lex.Sub(n, from, where > 0 ? where : n.Count);
		for (int j = 1; j < f.Count; j++)
		{
			if (!f[j].Name || !(f[j - 1].Is("FROM") || f[j - 1].Is("JOIN") || f[j - 1].Is(","))) continue;
			int k = j + 1, e; string t = f[j].T;
			if (k + 1 < f.Count && f[k].Is(".")) { t = f[j].T + "].[" + f[k + 1].T; k += 2; }
			e = k < f.Count && f[k].Is("AS") ? k + 1 : k;
			bool named = e < f.Count && f[e].Name && !kw.Contains(f[e].T);
			if (!V.CI.Equals(named ? f[e].T : f[k - 1].T, alias)) continue;
			tbl = t; f.RemoveRange(j, (named ? e + 1 : k) - j); f.InsertRange(j, Lex.Run("(SELECT rowid AS __rid, * FROM [" + t + "]) [" + alias + "]")); break;
		}
		o[1] = new Tok('w', "[" + tbl + "] AS __u");
		var w = where > 0 ? Lex.Run("WHERE (").Concat(n.Skip(where + 1)).Concat(Lex.Run(") AND")) : Lex.Run("WHERE");
		return o.Concat(f).Concat(w).Concat(Lex.Run("__u.rowid = [" + alias + "].__rid")).ToList();
	}

	// A table name at t[i..] (rendered; i moves past it) and its last part.
	static string TableName(List<Tok> t, ref int i, out string plain)
	{
		var sb = new StringBuilder(Lex.Out(t[i])); plain = t[i++].T;
		while (i + 1 < t.Count && t[i].Is(".")) { sb.Append('.').Append(Lex.Out(t[i + 1])); plain = t[i + 1].T; i += 2; }
		return sb.ToString();
	}

	// CREATE TABLE: IDENTITY -> INTEGER PRIMARY KEY AUTOINCREMENT (declared type kept in __coltypes), text columns COLLATE NOCASE.
	List<string> CreateTable(List<Tok> n)
	{
		int i = 2; string name = TableName(n, ref i, out var tbl);
		bool temp = tbl.EndsWith("__tmp");
		if (i >= n.Count || !n[i].Is("(")) return new List<string> { Lex.Render(Seq(n)) };
		var items = Lex.Split(n, i + 1, Lex.Match(n, i));
		var cols = new List<string>(); var r = new List<string> { null }; var decls = new Dictionary<string, string>(V.CI);
		string ident = items.FirstOrDefault(it => it.Count > 0 && !Cons(it) && it.Any(x => x.Is("IDENTITY")))?[0].T;
		foreach (var it0 in items)
		{
			var it = it0;
			if (it.Count == 0 || it[0].Is("INDEX")) continue;
			if (!Cons(it)) { cols.Add(ColumnDef(it, tbl, temp, r, decls)); continue; }
			if (it[0].Is("CONSTRAINT")) it = it.Skip(2).ToList();
			it = it.Where(x => x.K != 'w' || !dropWords.Contains(x.T)).ToList();
			if (it[0].Is("PRIMARY") && ident != null)
			{
				var keys = it.Where(x => x.Name && !x.Is("PRIMARY") && !x.Is("KEY")).ToList();
				if (keys.Count == 1 && Eq(keys[0], ident)) continue;
				it = Lex.Run("UNIQUE").Concat(it.Skip(2)).ToList();
			}
			cols.Add(Lex.Render(Seq(Norm(it))));
		}
		r[0] = "CREATE " + (temp ? "TEMP TABLE [" + tbl + "]" : "TABLE " + name) + " (" + string.Join(", ", cols) + ")";
		return r;
	}

	string ColumnDef(List<Tok> it, string tbl, bool temp, List<string> extra, Dictionary<string, string> decls = null)
	{
		if (it.Count > 2 && it[1].Is("AS") && decls != null) return ComputedDef(it, decls);
		if (it.Count < 2 || it[1].Is("AS")) return Lex.Render(Seq(it));
		int j = 1; string decl = it[j++].T.ToUpperInvariant();
		if (j < it.Count && (it[j].Is("PRECISION") || it[j].Is("VARYING"))) decl += " " + it[j++].U;
		if (j < it.Count && it[j].Is("(")) { int e = Lex.Match(it, j); decl += Lex.Raw(Lex.Sub(it, j, e + 1)).ToUpperInvariant(); j = e + 1; }
		string b = V.Base(decl, out int a1, out _);
		var rest = new List<Tok>(); bool ident = false; long seed = 1;
		for (int k = j; k < it.Count; k++)
		{
			var x = it[k];
			// Only the seed of IDENTITY(seed, increment) is read, and AUTOINCREMENT always steps
			// by 1, where SQL Server uses the given increment.
			if (x.Is("IDENTITY")) { ident = true; if (k + 2 < it.Count && it[k + 1].Is("(")) { long.TryParse(it[k + 2].T, out seed); k = Lex.Match(it, k + 1); } }
			else if (x.Is("COLLATE")) k++;
			else if (x.Is("NOT") && k + 1 < it.Count && it[k + 1].Is("FOR")) k += 2;
			else if (x.Is("DEFAULT") && k + 2 < it.Count && it[k + 1].K == 'w' && it[k + 2].Is("("))
			{   // DEFAULT fn() needs parentheses in SQLite
				int e = Lex.Match(it, k + 2);
				rest.Add(x); rest.Add(new Tok('o', "(")); rest.AddRange(Lex.Sub(it, k + 1, e + 1)); rest.Add(new Tok('o', ")", false)); k = e;
			}
			else if (ident && (x.Is("PRIMARY") || x.Is("KEY"))) { }
			else if (x.K != 'w' || !dropWords.Contains(x.T)) rest.Add(x);
		}
		string col = Lex.Out(it[0]), q = "'" + tbl.Replace("'", "''") + "'";
		if (ident)
		{
			if (!temp) extra.Add("INSERT OR REPLACE INTO __coltypes(tbl, col, type) VALUES (" + q + ", '" + it[0].T.Replace("'", "''") + "', '" + decl + "')");
			if (seed != 1) extra.Add("INSERT INTO " + (temp ? "temp." : "") + "sqlite_sequence(name, seq) VALUES (" + q + ", " + (seed - 1) + ")");
			return col + " INTEGER PRIMARY KEY AUTOINCREMENT " + Lex.Render(Seq(Norm(rest)));
		}
		string type = decl == "INTEGER" ? "INT" : a1 < 0 ? b : decl;
		if (decls != null) decls[it[0].T] = type;
		// Declared COLLATE clauses are skipped and every text column gets NOCASE, which folds only
		// ASCII letters, so a case-sensitive collation becomes insensitive and non-ASCII letters
		// still compare by case, unlike SQL Server's column collations.
		return col + " " + type + " " + Lex.Render(Seq(Norm(rest))) + (V.IsChar(b) ? " COLLATE NOCASE" : "");
	}

	// A computed column (name AS (expr)) is declared with the type SQL Server gives it, where the text shows it: that of a
	// column declared before it, or INT for a CASE of whole numbers; SQLite then compares it with text as SQL Server does.
	string ComputedDef(List<Tok> it, Dictionary<string, string> decls)
	{
		var e = it.Skip(2).ToList();
		while (e.Count > 2 && e[0].Is("(") && Lex.Match(e, 0) == e.Count - 1) e = e.GetRange(1, e.Count - 2);
		string type = null;
		if (e.Count == 1 && e[0].Name) decls.TryGetValue(e[0].T, out type);
		else if (e[0].Is("CASE") && Enumerable.Range(1, e.Count - 1).Where(k => e[k - 1].Is("THEN") || e[k - 1].Is("ELSE")).All(k => e[k].K == 'n' && !e[k].T.Contains("."))) type = "INT";
		if (type == null) return Lex.Render(Seq(it));
		return Lex.Out(it[0]) + " " + type + " AS (" + Lex.Render(Seq(Norm(e))) + ")" + (V.IsChar(V.Base(type, out _, out _)) ? " COLLATE NOCASE" : "");
	}

	// CREATE [UNIQUE] [NON]CLUSTERED INDEX ix ON t (cols) [INCLUDE (..)] [WHERE ..]: index names get the table's name in front.
	List<string> CreateIndex(List<Tok> n)
	{
		var t = n.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
		int ix = At(t, 1, "INDEX"), p = At(t, ix, "ON") + 1;
		string tbl = TableName(t, ref p, out var plain);
		int close = Lex.Match(t, p), wh = At(t, close, "WHERE");
		// IF NOT EXISTS makes creating an index that already exists a no-op, where SQL Server
		// raises an error for the duplicate name.
		return new List<string> { Lex.Render(t.Take(ix)) + " INDEX IF NOT EXISTS [" + plain + "_" + t[ix + 1].T + "] ON " + tbl + " " + Lex.Render(Lex.Sub(t, p, close + 1)) + (wh > 0 ? " " + Lex.Render(Seq(t.Skip(wh).ToList())) : "") };
	}

	// ALTER TABLE t ADD col type, ...: one ADD COLUMN each; constraints and ALTER COLUMN are no-ops.
	List<string> AlterTable(List<Tok> n)
	{
		int i = 2; string tbl = TableName(n, ref i, out var plain);
		var r = new List<string>();
		if (i < n.Count && n[i].Is("ADD"))
			foreach (var it in Lex.Split(n, i + 1, n.Count))
				if (it.Count > 0 && !Cons(it)) r.Add("ALTER TABLE " + tbl + " ADD COLUMN " + ColumnDef(it.Where(x => !x.Is("IDENTITY")).ToList(), plain, false, new List<string>()));
		// Only ADD and DROP COLUMN produce statements, while ALTER COLUMN and ADD CONSTRAINT give
		// none, so a column keeps its old type, where SQL Server changes it.
		if (i + 1 < n.Count && n[i].Is("DROP") && n[i + 1].Is("COLUMN")) r.Add(Lex.Render(n));
		return r;
	}

	// ---------------- static typing of select items ----------------
	bool found;
	public void FindTables(List<Tok> t)
	{
		if (found) return; found = true;
		for (int i = 1; i < t.Count; i++)
		{
			var p = t[i - 1];
			if (!t[i].Name || !(p.Is("FROM") || p.Is("JOIN") || p.Is(",") || p.Is("UPDATE") || p.Is("INTO") || p.Is("APPLY"))) continue;
			string schema = null, name = t[i].T; int j = i + 1;
			if (j + 1 < t.Count && t[j].Is(".") && t[j + 1].Name) { schema = name; name = t[j + 1].T; j += 2; }
			if (j < t.Count && t[j].Is("(") || X.S.Cur.Table(schema, name) == null) continue;
			if (j < t.Count && t[j].Is("AS")) j++;
			string alias = j < t.Count && t[j].Name && !kw.Contains(t[j].T) ? t[j].T : name;
			Tabs.Add((alias, schema, name));
			if (alias != name) Tabs.Add((name, schema, name));
		}
	}

	public string ColType(string qual, string col)
	{
		foreach (var (alias, schema, table) in Tabs)
			if ((qual == null || alias.Equals(qual, StringComparison.OrdinalIgnoreCase)) && X.S.Cur.ColType(schema, table, col) is string ty) return ty;
		return null;
	}

	// The select items of a statement (types merged over UNION arms), or null.
	public Item[] Items(List<Tok> t)
	{
		Item[] res = null;
		for (int i = 0, d = 0; i < t.Count; i++)
		{
			if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
			if (d != 0 || !t[i].Is("SELECT")) continue;
			int j = i + 1;
			if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j++;
			if (j + 1 < t.Count && t[j].Is("TOP")) { j = t[j + 1].Is("(") ? Lex.Match(t, j + 1) + 1 : j + 2; if (j < t.Count && t[j].Is("PERCENT")) j++; }
			int e = At(t, j, listEnd.ToArray()); if (e < 0) e = t.Count;
			var arm = Lex.Split(t, j, e).Select(ItemOf).ToArray();
			if (res == null) res = arm;
			else if (res.Length == arm.Length) for (int k = 0; k < res.Length; k++) res[k].Type ??= arm[k].Type;
			i = e - 1;
		}
		return res;
	}

	Item ItemOf(List<Tok> e)
	{
		int n = e.Count;
		if (n > 2 && e[0].Name && e[1].T == "=") return new Item { Named = true, Type = Ty(e.Skip(2).ToList()) };
		if (n >= 2 && (e[n - 1].Name || e[n - 1].K == 's') && !kw.Contains(e[n - 1].T) && (e[n - 2].Is("AS") || (e[n - 2].K != 'o' || e[n - 2].T == ")") && !kw.Contains(e[n - 2].T)))
			return new Item { Named = true, Type = Ty(e.Take(e[n - 2].Is("AS") ? n - 2 : n - 1).ToList()) };
		return new Item { Named = n == 1 && e[0].Name || n == 3 && e[1].Is(".") && e[2].Name, Type = Ty(e) };
	}

	static readonly string[] prec = "DATETIME2 DATETIME SMALLDATETIME DATE FLOAT REAL DECIMAL NUMERIC MONEY SMALLMONEY BIGINT INT SMALLINT TINYINT BIT".Split(' ');
	// The type of highest precedence (T-SQL's rule for mixed operands).
	static string Best(IEnumerable<string> ts)
	{
		string best = null; int bi = 99; bool txt = false;
		foreach (var t in ts.Where(x => x != null)) { int i = Array.IndexOf(prec, V.Base(t, out _, out _)); if (i < 0) txt = true; else if (i < bi) { bi = i; best = t; } }
		return best ?? (txt ? "NVARCHAR" : null);
	}

	// Static T-SQL type of an expression: literals, columns, variables, functions, CASE, arithmetic.
	public string Ty(List<Tok> e)
	{
		while (e.Count > 2 && e[0].Is("(") && Lex.Match(e, 0) == e.Count - 1) e = Lex.Sub(e, 1, e.Count - 1);
		int ov = e.FindLastIndex(x => x.Is("OVER"));
		if (ov > 0 && ov + 1 < e.Count && Lex.Match(e, ov + 1) == e.Count - 1) e = e.Take(ov).ToList();
		if (e.Count == 0) return null;
		var k = e[0];
		if (e.Count == 1)
			return k.K == 'n' ? (k.T.IndexOfAny(new[] { 'e', 'E' }) >= 0 ? "FLOAT" : k.T.Contains(".") ? "DECIMAL(38," + (k.T.Length - k.T.IndexOf('.') - 1) + ")" : long.TryParse(k.T, out var l) && l <= int.MaxValue ? "INT" : "BIGINT")
				: k.K == 's' ? (DateLit(k.T) == k.T ? "DATETIME" : "VARCHAR") : k.K == 'v' ? X.VarType(k.T)
				: k.U == "@@IDENTITY" ? "NUMERIC(38,0)" : k.U.StartsWith("@@") ? "INT" : k.Name && k.U != "NULL" ? ColType(null, k.T) : null;
		if (e.Count == 3 && e[1].Is(".") && e[2].Name) return ColType(k.T, e[2].T);
		if (k.Is("SELECT")) return Items(e)?.FirstOrDefault()?.Type;
		if (k.K == 'w' && e[1].Is("(") && Lex.Match(e, 1) == e.Count - 1)
		{
			var a = Lex.Split(e, 2, e.Count - 1);
			if (a.Count > 0 && a[0].Count > 1 && a[0][0].Is("DISTINCT")) a[0] = a[0].Skip(1).ToList();
			switch (k.U)
			{
				case "COUNT": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "LEN": case "CHARINDEX": return "INT";
				case "ROW_NUMBER": case "RANK": case "DENSE_RANK": return "BIGINT";
				case "CAST": return Lex.Raw(a[0].Skip(At(a[0], 0, "AS") + 1));
				case "CONVERT": return Lex.Raw(a[0]);
				case "SUM": case "AVG": case "MIN": case "MAX": case "ABS": case "ROUND": case "FLOOR": case "CEILING": return Ty(a[0]);
				case "COALESCE": case "ISNULL": return a.Select(Ty).FirstOrDefault(x => x != null);
				case "IIF": return Best(new[] { Ty(a[1]), Ty(a[2]) });
				case "GETDATE": case "DATEADD": case "SYSDATETIME": return "DATETIME";
				case "SCOPE_IDENTITY": return "NUMERIC(38,0)";
				case "POWER": case "SQRT": case "LOG": case "EXP": return "FLOAT";
				case "NEWID": return "UNIQUEIDENTIFIER";
			}
			return textFns.Contains(k.T) ? "NVARCHAR" : X.S.Cur.GetProc(k.T)?.Returns; // scalar function: its RETURNS type
		}
		var parts = new List<List<Tok>>(); var cur = new List<Tok>(); bool plus = false;
		if (k.Is("CASE"))
		{   // the types of the THEN / ELSE branches
			var br = new List<string>();
			for (int i = 1, d = 0, cs = 0, st = -1; i < e.Count; i++)
			{
				if (e[i].Is("(")) d++; else if (e[i].Is(")")) d--; else if (e[i].Is("CASE")) cs++; else if (e[i].Is("END") && cs > 0) cs--;
				else if (d == 0 && cs == 0 && (e[i].Is("WHEN") || e[i].Is("ELSE") || e[i].Is("END") || e[i].Is("THEN")))
				{
					if (st > 0) br.Add(Ty(Lex.Sub(e, st, i)));
					st = e[i].Is("THEN") || e[i].Is("ELSE") ? i + 1 : -1;
				}
			}
			return Best(br);
		}
		for (int i = 0, d = 0; i < e.Count; i++)
		{
			if (e[i].Is("(")) d++; else if (e[i].Is(")")) d--;
			if (d == 0 && e[i].K == 'o' && e[i].T.Length == 1 && "+-*/%".Contains(e[i].T)) { if (cur.Count > 0) parts.Add(cur); cur = new List<Tok>(); plus |= e[i].T == "+"; }
			else cur.Add(e[i]);
		}
		parts.Add(cur);
		if (parts.Count == 1) return parts[0].Count < e.Count ? Ty(parts[0]) : null;
		var ts = parts.Select(Ty).ToList();
		return plus && ts.Any(x => x != null && V.IsChar(V.Base(x, out _, out _))) ? "NVARCHAR" : Best(ts);
	}
}

// SQLite functions standing for T-SQL built-ins (CONVERT/CAST, DATEADD, DATEDIFF, DATEPART, LEFT, RIGHT, CHARINDEX, ...).
static class Funcs
{
	static readonly CultureInfo En = CultureInfo.InvariantCulture;
	static readonly Dictionary<string, string> parts = "yy:year yyyy:year year:year qq:quarter q:quarter quarter:quarter mm:month m:month month:month dy:dayofyear y:dayofyear dayofyear:dayofyear dd:day d:day day:day wk:week ww:week week:week dw:weekday w:weekday weekday:weekday hh:hour hour:hour mi:minute n:minute minute:minute ss:second s:second second:second ms:millisecond millisecond:millisecond"
		.Split(' ').ToDictionary(x => x.Split(':')[0], x => x.Split(':')[1], V.CI);
	/// <summary>
	/// Dateparts outside this table, such as microsecond or nanosecond, raise error 155, though SQL
	/// Server accepts them.
	/// </summary>
	static string Part(object p) => parts.TryGetValue(V.Str(p), out var r) ? r : throw new SqlErr(155, "'" + p + "' is not a recognized datepart option.");
	static long Units(DateTime d, long unit) => d.Ticks / unit;

	static object DateAdd(object[] a)
	{
		if (a[1] == null || a[2] == null) return null;
		var d = V.Date(a[2]); int n = (int)Math.Truncate(V.Dbl(a[1]));
		return V.Canon(Part(a[0]) switch
		{
			"year" => d.AddYears(n), "quarter" => d.AddMonths(3 * n), "month" => d.AddMonths(n), "week" => d.AddDays(7 * n), "hour" => d.AddHours(n),
			"minute" => d.AddMinutes(n), "second" => d.AddSeconds(n), "millisecond" => d.AddMilliseconds(n), _ => d.AddDays(n)
		});
	}

	static object DateDiff(object[] a)
	{
		if (a[1] == null || a[2] == null) return null;
		DateTime x = V.Date(a[1]), y = V.Date(a[2]);
		return Part(a[0]) switch
		{
			"year" => y.Year - x.Year, "quarter" => (y.Year - x.Year) * 4L + (y.Month - 1) / 3 - (x.Month - 1) / 3, "month" => (y.Year - x.Year) * 12L + y.Month - x.Month,
			"week" => (y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).Days / 7, "hour" => Units(y, 36000000000) - Units(x, 36000000000),
			"minute" => Units(y, 600000000) - Units(x, 600000000), "second" => Units(y, 10000000) - Units(x, 10000000), "millisecond" => Units(y, 10000) - Units(x, 10000),
			_ => (long)(y.Date - x.Date).Days
		};
	}

	static object DatePart(object[] a)
	{
		if (a[1] == null) return null;
		var d = V.Date(a[1]);
		return (long)(Part(a[0]) switch
		{
			"year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
			"weekday" => (int)d.DayOfWeek + 1, "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond, _ => d.Day
		});
	}

	static readonly Dictionary<int, string> styles = new Dictionary<int, string>
	{
		[101] = "MM/dd/yyyy", [102] = "yyyy.MM.dd", [103] = "dd/MM/yyyy", [104] = "dd.MM.yyyy", [105] = "dd-MM-yyyy", [108] = "HH:mm:ss", [111] = "yyyy/MM/dd",
		[112] = "yyyyMMdd", [114] = "HH:mm:ss:fff", [120] = "yyyy-MM-dd HH:mm:ss", [121] = V.Fmt, [23] = "yyyy-MM-dd", [126] = "yyyy-MM-ddTHH:mm:ss.fff",
	};

	// CONVERT(type, value [, style]) and CAST(value AS type).
	public static object Conv(object[] a)
	{
		string type = V.Str(a[0]); object v = a[1];
		if (v == null) return null;
		string b = V.Base(type, out int n, out _);
		int style = a.Length > 2 && a[2] != null ? (int)V.Lng(a[2]) : -1;
		bool known = styles.TryGetValue(style, out var f);
		if (V.IsChar(b))
		{
			string r = known && v is string s && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$") ? V.Date(s).ToString(f, En)
				: v is double d ? d.ToString(Math.Abs(d) >= 1e15 || d != 0 && Math.Abs(d) < 1e-4 ? "0.#####e+0" : "0.##############", En) : V.Str(v);
			if (n == 0 && !type.Contains("(") && !b.Contains("TEXT")) n = 30;
			return n > 0 && r.Length > n ? r.Substring(0, n) : r;
		}
		if (V.IsDate(b) || b == "TIME")
		{
			var dt = v is long || v is double ? new DateTime(1900, 1, 1).AddDays(V.Dbl(v))
				: known && DateTime.TryParseExact(V.Str(v).Trim(), new[] { f, f + " HH:mm:ss", f + " HH:mm" }, En, DateTimeStyles.None, out var p) ? p : V.Date(v);
			if (b == "SMALLDATETIME") dt = new DateTime((dt.Ticks + 300000000) / 600000000 * 600000000);
			return b == "TIME" ? dt.ToString("HH:mm:ss.fff", En) : V.Canon(b == "DATE" ? dt.Date : dt);
		}
		if (b == "UNIQUEIDENTIFIER") return Guid.Parse(V.Str(v)).ToString().ToUpperInvariant();
		if (b.EndsWith("BINARY") || b == "IMAGE") return v is byte[] ? v : Rd.Tr.GetBytes(V.Str(v));
		return V.Coerce(v is string sv && sv.Trim() == "" ? 0L : v, type);
	}

	public static void Builtins(Action<string, Func<object[], object>> add)
	{
		add("__conv", Conv);
		add("__dateadd", DateAdd);
		add("__datediff", DateDiff);
		add("__datepart", DatePart);
		// A negative length gives an empty string, where SQL Server's LEFT and RIGHT raise an
		// invalid-length error.
		add("__left", a => a[0] == null || a[1] == null ? null : V.Str(a[0]).Substring(0, (int)Math.Max(0, Math.Min(V.Lng(a[1]), V.Str(a[0]).Length))));
		add("__right", a => { if (a[0] == null || a[1] == null) return null; var s = V.Str(a[0]); return s.Substring(s.Length - (int)Math.Max(0, Math.Min(V.Lng(a[1]), s.Length))); });
		add("charindex", a =>
		{
			if (a[0] == null || a[1] == null) return null;
			int st = a.Length > 2 && a[2] != null ? Math.Max(1, (int)V.Lng(a[2])) : 1; string s = V.Str(a[1]);
			// The search always ignores case, where SQL Server follows the collation of its
			// operands.
			return st > s.Length ? 0L : s.IndexOf(V.Str(a[0]), st - 1, StringComparison.OrdinalIgnoreCase) + 1L;
		});
		// A negative count gives an empty string here and in space, where SQL Server's REPLICATE
		// and SPACE return NULL.
		add("replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(V.Str(a[0]), (int)Math.Max(0, V.Lng(a[1])))));
		add("space", a => a[0] == null ? null : new string(' ', (int)Math.Max(0, V.Lng(a[0]))));
		add("newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
		add("concat", a => string.Concat(a.Select(x => V.Str(x) ?? "")));
		add("upper", a => a[0] == null ? null : V.Str(a[0]).ToUpperInvariant());
		add("lower", a => a[0] == null ? null : V.Str(a[0]).ToLowerInvariant());
	}
}
