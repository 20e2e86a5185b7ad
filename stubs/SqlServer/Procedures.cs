// Stand-in for SQL Server (a TDS server over SQLite), used because SQL Server can't be had here: batches, stored procedures, the interpreter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServer;

// A statement: S simple (tokens T), B block (A), I if (condition T, then A, else B), W while (condition T, body A).
class St { public char K; public List<Tok> T; public List<St> A, B; }
class Ret : Exception { public object V; public Ret(object v) { V = v; } }
class Brk : Exception { public bool Cont; }

// Splits tokens into statements (T-SQL needs no semicolons), with IF/ELSE, WHILE and BEGIN..END structure.
class Parser
{
	List<Tok> t; int p;
	static HashSet<string> Set(string s) => new HashSet<string>(s.Split(' '));
	static readonly HashSet<string> start = Set("SELECT INSERT UPDATE DELETE DECLARE SET IF WHILE BEGIN END RETURN EXEC EXECUTE PRINT RAISERROR THROW DROP CREATE ALTER TRUNCATE COMMIT ROLLBACK BREAK CONTINUE USE WITH ELSE GO MERGE WAITFOR"),
		setOps = Set("UNION ALL EXCEPT INTERSECT AS"), objs = Set("TABLE VIEW PROCEDURE PROC INDEX FUNCTION TRIGGER DATABASE"), modules = Set("PROC PROCEDURE FUNCTION TRIGGER VIEW");
	// Keywords that continue the statement before them: UNION SELECT, ON DELETE, DROP TABLE IF ...
	static bool Glue(string pv, string u) => u == "SELECT" && setOps.Contains(pv) || pv == "FOR" && (u == "SELECT" || u == "UPDATE") || pv == "ON" && (u == "DELETE" || u == "UPDATE") || u == "IF" && objs.Contains(pv);

	public static List<St> Parse(List<Tok> t) { var ps = new Parser { t = t }; return ps.List(false); }
	string U(int i) => i >= 0 && i < t.Count ? t[i].U : "";
	List<St> One() { var s = Stmt(); return s == null ? new List<St>() : new List<St> { s }; }

	List<St> List(bool block)
	{
		var l = new List<St>();
		while (p < t.Count && !(block && U(p) == "END")) { var s = Stmt(); if (s != null) l.Add(s); }
		if (block) p++;
		return l;
	}

	St Stmt()
	{
		while (p < t.Count && t[p].Is(";")) p++;
		if (p >= t.Count) return null;
		string u = U(p), u1 = U(p + 1);
		if (u == "BEGIN" && u1 != "TRAN" && u1 != "TRANSACTION" && u1 != "DISTRIBUTED") { p++; return new St { K = 'B', A = List(true) }; }
		if (u == "IF" || u == "WHILE")
		{
			p++; var s = new St { K = u[0], T = Cond(), A = One() };
			while (p < t.Count && t[p].Is(";")) p++;
			if (u == "IF" && U(p) == "ELSE") { p++; s.B = One(); }
			return s;
		}
		int i = p + (u1 == "OR" ? 3 : 1);
		if ((u == "CREATE" || u == "ALTER") && modules.Contains(U(i))) { var r = t.Skip(p).ToList(); p = t.Count; return new St { K = 'S', T = r }; }
		return new St { K = 'S', T = Simple() };
	}

	List<Tok> Cond()
	{
		int s = p;
		for (int d = 0, cs = 0; p < t.Count; p++)
		{
			string u = t[p].U;
			if (t[p].Is("(")) d++; else if (t[p].Is(")")) d--;
			else if (d == 0 && u == "CASE") cs++; else if (d == 0 && u == "END" && cs > 0) cs--;
			else if (d == 0 && cs == 0 && p > s && start.Contains(u) && u != "END" && u != "ELSE") break;
		}
		return t.GetRange(s, p - s);
	}

	List<Tok> Simple()
	{
		int s = p, d = 0, cs = 0; string k0 = U(p); bool set = false, src = false, main = false;
		for (p++; p < t.Count; p++)
		{
			if (t[p].Is("(")) d++; else if (t[p].Is(")")) d--;
			if (d > 0 || t[p].K != 'w' && !t[p].Is(";")) continue;
			if (t[p].Is(";")) { p++; return t.GetRange(s, p - s - 1); }
			string u = t[p].U, pv = U(p - 1);
			if (u == "CASE") cs++;
			else if (u == "END" || u == "ELSE") { if (cs == 0) break; if (u == "END") cs--; }
			else if (u == "VALUES") src = true;
			else if (!start.Contains(u) || Glue(pv, u) || k0 == "ALTER" && (u == "DROP" || u == "SET")) continue;
			else if ((u == "SELECT" || u == "EXEC" || u == "EXECUTE") && k0 == "INSERT" && !src) src = true;
			else if (u == "SET" && k0 == "UPDATE" && !set) set = true;
			else if (k0 == "WITH" && !main && (u == "SELECT" || u == "INSERT" || u == "UPDATE" || u == "DELETE")) { main = true; if (u != "SELECT") k0 = u; }
			else if (u == "WITH" && !(p + 2 < t.Count && t[p + 1].Name && (t[p + 2].Is("AS") || t[p + 2].Is("(")))) continue;
			else break;
		}
		return t.GetRange(s, p - s);
	}
}

class PDef { public string Name, Type; public List<Tok> Def; public bool Out; }
class Arg { public string Name, OutVar; public object Value, Result; public bool Out, IsDefault; }

// A stored procedure or scalar function (kind "P" or "FN <return type>"), parsed once per text.
class Proc
{
	public string Kind, Returns; public List<PDef> Params = new List<PDef>(); public List<St> Body;
	static readonly Dictionary<string, Proc> cache = new Dictionary<string, Proc>();

	public static Proc Get(string name, string kind, string ps, string body)
	{
		string key = name + "\n" + kind + "\n" + ps + "\n" + body;
		lock (cache) if (cache.TryGetValue(key, out var c)) return c;
		var p = new Proc { Kind = kind.Length > 2 ? kind.Substring(0, 2) : kind, Returns = kind.Length > 3 ? kind.Substring(3) : null, Body = Parser.Parse(Lex.Run(body)) };
		var t = Lex.Run(ps);
		foreach (var it in Lex.Split(t, 0, t.Count).Where(x => x.Count > 1 && x[0].K == 'v'))
		{
			int j = it[1].Is("AS") ? 2 : 1, ts = j++, e = it.Count;
			if (j < it.Count && it[j].Is("(")) j = Lex.Match(it, j) + 1;
			var d = new PDef { Name = it[0].T, Type = Lex.Raw(Lex.Sub(it, ts, j)) };
			while (e > j && (it[e - 1].Is("OUTPUT") || it[e - 1].Is("OUT") || it[e - 1].Is("READONLY"))) d.Out |= !it[--e].Is("READONLY");
			if (j < e && it[j].T == "=") d.Def = Lex.Sub(it, j + 1, e);
			p.Params.Add(d);
		}
		lock (cache) cache[key] = p;
		return p;
	}
}

// Runs T-SQL statements on the session's SQLite connection, with its own variables (bound as SQLite @parameters).
class Interp
{
	public Session S;
	public Dictionary<string, object> Vs = new Dictionary<string, object>(V.CI);
	readonly Dictionary<string, string> ty = new Dictionary<string, string>(V.CI);
	public Interp(Session s) { S = s; }

	public bool IsText(string v) => V.IsChar(V.Base(VarType(v), out _, out _));
	public string VarType(string v) => ty.TryGetValue(v, out var t) ? t : null;
	public object Get(string name) => Vs.TryGetValue(name, out var v) ? v : throw new SqlErr(137, "Must declare the scalar variable \"" + name + "\".");
	public void Set(string name, object v) { Get(name); Vs[name] = V.Coerce(v, VarType(name)); }
	public void Declare(string name, string type, object v) { ty[name] = type; Vs[name] = V.Coerce(v, type); }

	static readonly Dictionary<string, List<St>> parsed = new Dictionary<string, List<St>>();
	public void RunText(string sql)
	{
		List<St> l;
		lock (parsed) if (!parsed.TryGetValue(sql, out l)) { if (parsed.Count > 2000) parsed.Clear(); parsed[sql] = l = Parser.Parse(Lex.Run(sql)); }
		Run(l);
	}
	public void Run(List<St> l) { foreach (var s in l) Run(s); }

	void Run(St s)
	{
		switch (s.K)
		{
			case 'B': Run(s.A); break;
			case 'I': if (Cond(s.T)) Run(s.A); else if (s.B != null) Run(s.B); break;
			case 'W':
				while (Cond(s.T))
					try { Run(s.A); }
					catch (Brk b) { if (!b.Cont) break; }
				break;
			default: Simple(s.T); break;
		}
	}

	void Done(long n, bool count, int cmd = 0) { if (S.Mute == 0) S.Out.Done(S.InRpc ? 0xFF : 0xFD, count ? 0x10 : 0, n, cmd); }

	(Rs, Tr, List<Tok>) RunSel(List<Tok> t)
	{
		var tr = new Tr(this); var n = tr.Norm(t); var sql = tr.Statement(n)[0];
		S.EnsureSys(tr.Sys);
		return (S.Cur.Run(sql, Get), tr, n);
	}
	public object Eval(IEnumerable<Tok> e) { var rs = RunSel(Lex.Run("SELECT").Concat(e).ToList()).Item1; return rs.Rows.Count > 0 ? rs.Rows[0][0] : null; }
	bool Cond(List<Tok> c) => V.Lng(Eval(Lex.Run("CASE WHEN (").Concat(c).Concat(Lex.Run(") THEN 1 ELSE 0 END")))) == 1;

	void Simple(List<Tok> t)
	{
		if (t.Count == 0) return;
		string u = t[0].U, u1 = t.Count > 1 ? t[1].U : "", k = u1 == "OR" && t.Count > 3 ? t[3].U : u1;
		switch (u)
		{
			case "DECLARE":
				foreach (var it in Lex.Split(t, 1, t.Count))
				{
					int j = it.Count > 1 && it[1].Is("AS") ? 2 : 1, ts = j++;
					// Table variables and cursors are refused here with error 50000, while SQL
					// Server accepts both in DECLARE.
					if (it.Count <= ts || it[0].K != 'v' || it[ts].Is("TABLE") || it[ts].Is("CURSOR")) throw new SqlErr(50000, "Not supported by the SQL Server stand-in: " + Lex.Render(t));
					if (j < it.Count && it[j].Is("(")) j = Lex.Match(it, j) + 1;
					Declare(it[0].T, Lex.Raw(Lex.Sub(it, ts, j)), j < it.Count && it[j].T == "=" ? Eval(it.Skip(j + 1)) : null);
				}
				return;
			case "SET":
				if (t.Count > 2 && t[1].K == 'v') Set(t[1].T, Eval(Compound(t[1], t[2].T, t.Skip(3))));
				return;
			case "EXEC": case "EXECUTE": Exec(t, 1); return;
			case "RETURN": throw new Ret(t.Count > 1 ? Eval(t.Skip(1)) : null);
			case "BREAK": case "CONTINUE": throw new Brk { Cont = u == "CONTINUE" };
			// WAITFOR returns at once here, without the delay or the wait for a time that SQL
			// Server performs.
			case "GO": case "WAITFOR": case "END": return;
			case "BEGIN": S.Begin(); return;
			case "COMMIT": S.Commit(); return;
			case "ROLLBACK": S.Rollback(); return;
			case "PRINT": if (S.Mute == 0) S.Out.Msg(false, 0, 0, V.Str(Eval(t.Skip(1))) ?? ""); return;
			case "RAISERROR": Raise(t); return;
			case "USE": S.Use(t[1].T); return;
			case "CREATE": case "ALTER": case "DROP":
				if (u1 == "DATABASE") { if (u == "CREATE") S.EnsureDb(t[2].T); }
				else if (u == "DROP" && (u1 == "PROC" || u1 == "PROCEDURE" || u1 == "FUNCTION")) S.Cur.Run("DELETE FROM __procs WHERE name=@n", n => t[t.Count - 1].T);
				else if (u != "DROP" && (k == "PROC" || k == "PROCEDURE" || k == "FUNCTION")) Module(t, t.FindIndex(x => x.U == k) + 1, k == "FUNCTION");
				else if (u != "DROP" && k == "VIEW") View(t, t.FindIndex(x => x.U == k) + 1);
				else if (k != "TRIGGER") break;
				Done(0, false); return;
			case "SELECT":
				int a = t.Count > 1 && t[1].Is("DISTINCT") ? 2 : 1;
				if (a + 1 < t.Count && t[a].Is("TOP")) a = t[a + 1].Is("(") ? Lex.Match(t, a + 1) + 1 : a + 2;
				if (a + 1 < t.Count && t[a].K == 'v' && t[a + 1].T.EndsWith("=")) { Assign(t, a); return; }
				int into = Tr.At(t, 1, "INTO", "FROM");
				if (into > 0 && t[into].Is("INTO")) { SelectInto(t, into); return; }
				break;
		}
		Query(t);
	}

	// @v op= expr as @v op (expr).
	static List<Tok> Compound(Tok v, string op, IEnumerable<Tok> e) => op.Length == 2 ? new[] { v, new Tok('o', op.Substring(0, 1)), new Tok('o', "(") }.Concat(e).Concat(Lex.Run(")")).ToList() : e.ToList();

	// SELECT @a = x, @b = y FROM ...: the last row's values.
	void Assign(List<Tok> t, int j)
	{
		int e = Tr.At(t, j, "FROM"); if (e < 0) e = t.Count;
		var sel = t.Take(j).ToList(); var vars = new List<string>();
		foreach (var it in Lex.Split(t, j, e))
		{
			if (vars.Count > 0) sel.Add(new Tok('o', ","));
			vars.Add(it[0].T); sel.AddRange(Compound(it[0], it[1].T, it.Skip(2)));
		}
		var rs = RunSel(sel.Concat(t.Skip(e)).ToList()).Item1;
		if (rs.Rows.Count > 0) for (int i = 0; i < vars.Count; i++) Set(vars[i], rs.Rows[rs.Rows.Count - 1][i]);
		S.RowCount = rs.Rows.Count;
	}

	// Result column types: declared (identity columns via __coltypes), else the item's static type, else a column of that name, else the values.
	Col[] Type(Rs rs, Tr tr, Item[] items)
	{
		int n = rs.Names.Length; var cols = new Col[n]; bool al = items != null && items.Length == n;
		for (int i = 0; i < n; i++)
		{
			string t = rs.Decl[i];
			if (t == "INTEGER") t = S.Cur.ColType(null, rs.Tbl[i], rs.Orig[i]) ?? t;
			if (string.IsNullOrEmpty(t) && al) t = items[i].Type;
			if (string.IsNullOrEmpty(t)) t = tr.ColType(null, rs.Names[i]);
			cols[i] = Col.Make(rs.Orig[i] == null && al && !items[i].Named ? "" : rs.Names[i], t, rs.Rows, i);
		}
		return cols;
	}

	void Query(List<Tok> t)
	{
		var tr = new Tr(this); var n = tr.Norm(t);
		string u = n[0].U;
		bool dml = u == "INSERT" || u == "UPDATE" || u == "DELETE" || u == "TRUNCATE" || u == "WITH" && n.Any(x => x.Is("INSERT") || x.Is("UPDATE") || x.Is("DELETE"));
		var sqls = tr.Statement(n);
		S.EnsureSys(tr.Sys);
		for (int i = 0; i < sqls.Count; i++)
		{
			var rs = S.Cur.Run(sqls[i], Get);
			if (i > 0) continue;
			S.RowCount = dml ? rs.Changes : rs.Rows.Count;
			if (rs.Names.Length == 0) { Done(rs.Changes, dml); continue; }
			var cols = Type(rs, tr, tr.Items(n));
			if (S.Mute > 0) continue;
			S.Out.ColMeta(cols);
			foreach (var r in rs.Rows) S.Out.Row(cols, r);
			Done(rs.Rows.Count, true, 0xC1);
		}
		if (sqls.Count == 0) Done(0, false);
		if (u == "CREATE" || u == "ALTER" || u == "DROP") S.Cur.Invalidate();
	}

	static string TypeName(Col c) => c.T switch
	{
		Col.INTN => c.Len == 8 ? "BIGINT" : c.Len == 4 ? "INT" : c.Len == 2 ? "SMALLINT" : "TINYINT",
		Col.BITN => "BIT", Col.FLTN => c.Len == 4 ? "REAL" : "FLOAT", Col.DECN => "DECIMAL(" + c.P + "," + c.S + ")",
		Col.DATETIMN => "DATETIME", Col.GUID => "UNIQUEIDENTIFIER", Col.VARBIN => "VARBINARY", _ => "NVARCHAR COLLATE NOCASE"
	};

	// SELECT ... INTO t FROM ...: a table with the result's column types, then INSERT ... SELECT.
	void SelectInto(List<Tok> t, int into)
	{
		int e = into + 2; while (e + 1 < t.Count && t[e].Is(".")) e += 2;
		var (rs, tr, n) = RunSel(t.Take(into).Concat(t.Skip(e)).ToList());
		string target = Lex.Render(tr.Norm(Lex.Sub(t, into + 1, e))), sql = tr.Statement(n)[0];
		var cols = Type(rs, tr, tr.Items(n));
		S.Cur.Exec("CREATE " + (target.EndsWith("__tmp") ? "TEMP " : "") + "TABLE " + target + " (" + string.Join(", ", cols.Select((c, i) => "[" + (rs.Names[i] == "" ? "Column" + (i + 1) : rs.Names[i]) + "] " + TypeName(c))) + ")");
		var ins = S.Cur.Run("INSERT INTO " + target + " " + sql, Get);
		S.Cur.Invalidate(); S.RowCount = ins.Changes;
		Done(ins.Changes, true);
	}

	// EXEC [@rc =] proc [@p =] value [OUTPUT], ... | EXEC (@sql)
	public void Exec(List<Tok> t, int i)
	{
		string rc = null;
		if (t[i].K == 'v' && i + 1 < t.Count && t[i + 1].T == "=") { rc = t[i].T; i += 2; }
		if (t[i].Is("(")) { new Interp(S).RunText(V.Str(Eval(Lex.Sub(t, i + 1, Lex.Match(t, i))))); return; }
		string name = t[i].K == 'v' ? V.Str(Get(t[i].T)) : t[i].T;
		// Only the last dotted part of the name is kept, so database and schema parts play no part
		// in finding the procedure here. SQL Server resolves the procedure by them.
		for (i++; i + 1 < t.Count && t[i].Is("."); i += 2) name = t[i + 1].T;
		var args = new List<Arg>();
		foreach (var it0 in Lex.Split(t, i, t.Count).Where(x => x.Count > 0))
		{
			var it = it0; var a = new Arg();
			if (it.Count > 2 && it[0].K == 'v' && it[1].T == "=") { a.Name = it[0].T; it = it.Skip(2).ToList(); }
			if (it.Last().Is("OUTPUT") || it.Last().Is("OUT")) { a.Out = true; it.RemoveAt(it.Count - 1); if (it[0].K == 'v') a.OutVar = it[0].T; }
			if (it.Count == 1 && it[0].Is("DEFAULT")) a.IsDefault = true;
			else a.Value = it.Count == 1 && it[0].K == 'v' ? Get(it[0].T) : Eval(it);
			args.Add(a);
		}
		int st = CallProc(name, args);
		foreach (var a in args) if (a.OutVar != null) Set(a.OutVar, a.Result);
		if (rc != null) Set(rc, (long)st);
	}

	// Runs a stored procedure; sets Arg.Result of OUTPUT arguments; returns the RETURN status.
	public int CallProc(string name, List<Arg> args)
	{
		var it = new Interp(S); var p = S.Cur.GetProc(name);
		if (p?.Kind != "P") throw new SqlErr(2812, "Could not find stored procedure '" + name + "'.");
		foreach (var a in args) if (a.Name != null && !p.Params.Any(x => V.CI.Equals(x.Name, a.Name))) throw new SqlErr(8145, a.Name + " is not a parameter for procedure " + name + ".");
		var pos = args.Where(a => a.Name == null).ToList(); var map = new Dictionary<PDef, Arg>();
		// Only the declared parameters are walked, so extra positional arguments are silently
		// ignored; SQL Server rejects such a call with error 8144.
		for (int k = 0; k < p.Params.Count; k++)
		{
			var pd = p.Params[k];
			var a = args.FirstOrDefault(x => V.CI.Equals(pd.Name, x.Name)) ?? (k < pos.Count ? pos[k] : null);
			if (a != null) map[pd] = a;
			if (a != null && !a.IsDefault) it.Declare(pd.Name, pd.Type, a.Value);
			else if (pd.Def != null || pd.Out) it.Declare(pd.Name, pd.Type, pd.Def == null ? null : Eval(pd.Def));
			else throw new SqlErr(201, "Procedure or function '" + name + "' expects parameter '" + pd.Name + "', which was not supplied.");
		}
		int status = 0;
		try { it.Run(p.Body); } catch (Ret r) { status = r.V == null ? 0 : (int)V.Lng(r.V); }
		// An argument marked OUTPUT gets a value back here even when the parameter was not
		// declared OUTPUT. SQL Server rejects that call with error 8162.
		foreach (var kv in map) if (kv.Key.Out || kv.Value.Out) kv.Value.Result = it.Vs[kv.Key.Name];
		return status;
	}

	public object CallFunction(Proc p, object[] args)
	{
		var it = new Interp(S);
		// Missing function arguments here quietly take the parameter's default, or NULL. SQL
		// Server requires every argument of a scalar function and needs DEFAULT written out for a
		// defaulted one.
		for (int k = 0; k < p.Params.Count; k++) it.Declare(p.Params[k].Name, p.Params[k].Type, k < args.Length ? args[k] : p.Params[k].Def == null ? null : Eval(p.Params[k].Def));
		S.Mute++;
		try { it.Run(p.Body); return null; }
		catch (Ret r) { return V.Coerce(r.V, p.Returns); }
		finally { S.Mute--; }
	}

	// RAISERROR(msg, severity, state [, args]): an ERROR token (INFO below severity 11); execution goes on, as in T-SQL.
	void Raise(List<Tok> t)
	{
		var a = Lex.Split(t, 2, Lex.Match(t, 1)).Select(x => Eval(x)).ToList();
		int sev = a.Count > 1 ? (int)V.Lng(a[1]) : 16, k = 3;
		// The whole format specifier, flags, width and precision included, is replaced by the
		// argument's plain text. SQL Server's RAISERROR applies width and precision to the
		// argument.
		string msg = Regex.Replace(a[0] is string s ? s : "Error " + V.Str(a[0]), @"%[-+ #0]*\d*(?:\.\d+)?(?:l|h|I64)?[sdiuxXo]", m => k < a.Count ? V.Str(a[k++]) : m.Value);
		// Severities above 16 are reported as class 16 and never end the connection here. In SQL
		// Server, severities 20 and above terminate it.
		var err = new SqlErr(50000, msg) { Class = Math.Min(sev, 16) };
		if (sev >= 11 && S.Mute > 0) throw err;
		if (sev >= 11) S.LastError = err;
		if (S.Mute == 0) S.Out.Msg(sev >= 11, 50000, err.Class, msg);
	}

	static int AsAt(List<Tok> t, int i)
	{
		for (int d = 0; i < t.Count; i++) if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--; else if (d == 0 && t[i].Is("AS") && t[i - 1].K != 'v' && !t[i - 1].U.StartsWith("EXEC")) return i;
		throw new SqlErr(156, "Incorrect syntax: AS expected in " + Lex.Render(t));
	}

	// CREATE PROCEDURE / FUNCTION: stored in __procs (name, kind, params, body), run when called.
	void Module(List<Tok> t, int i, bool fn)
	{
		string name = t[i].T;
		for (i++; i + 1 < t.Count && t[i].Is("."); i += 2) name = t[i + 1].T;
		int asAt = AsAt(t, i), end = asAt, with = t.FindIndex(i, x => x.Is("WITH")), rt = t.FindIndex(i, x => x.Is("RETURNS"));
		if (with >= 0 && with < end) end = with;
		string kind = fn ? "FN " + Lex.Raw(Lex.Sub(t, rt + 1, end)) : "P";
		var ps = Lex.Sub(t, i, fn ? rt : end);
		if (ps.Count > 0 && ps[0].Is("(") && Lex.Match(ps, 0) == ps.Count - 1) ps = Lex.Sub(ps, 1, ps.Count - 1);
		var body = t.Skip(asAt + 1).ToList();
		if (fn && body.Count > 0 && !body[0].Is("BEGIN")) body.Insert(0, new Tok('w', "RETURN"));
		// INSERT OR REPLACE makes CREATE overwrite an existing module of the same name and makes
		// ALTER create a missing one. SQL Server fails CREATE with error 2714 and also refuses
		// ALTER of an object that does not exist.
		S.Cur.Run("INSERT OR REPLACE INTO __procs(name, kind, params, body) VALUES (@n, @k, @p, @b)", v => v == "@n" ? name : v == "@k" ? kind : v == "@p" ? Lex.Render(ps) : Lex.Render(body));
		if (fn) S.Cur.RegUdf(name);
	}

	// CREATE VIEW: translated; static types of expression columns go to __coltypes.
	void View(List<Tok> t, int i)
	{
		int asAt = AsAt(t, i);
		var tr = new Tr(this); var n = tr.Norm(t.Skip(asAt + 1).ToList());
		string name = Lex.Render(tr.Norm(Lex.Sub(t, i, asAt))), plain = t[asAt - 1].Is(")") ? t[i].T : t[asAt - 1].T;
		var sql = tr.Statement(n)[0];
		S.Cur.Exec("DROP VIEW IF EXISTS " + name.Split('(')[0]);
		S.Cur.Exec("CREATE VIEW " + name + " AS " + sql);
		var items = tr.Items(n); var cols = S.Cur.Run("PRAGMA table_info('" + plain.Replace("'", "''") + "')").Rows;
		for (int k = 0; items != null && items.Length == cols.Count && k < cols.Count; k++)
			if ((cols[k][2] as string ?? "") == "" && items[k].Type != null)
				S.Cur.Run("INSERT OR REPLACE INTO __coltypes(tbl, col, type) VALUES (@t, @c, @y)", v => v == "@t" ? plain : v == "@c" ? cols[k][1] : items[k].Type);
		S.Cur.Invalidate();
	}
}
