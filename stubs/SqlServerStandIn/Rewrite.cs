// T-SQL -> PostgreSQL rewriting for the SQL Server stand-in (see Program.cs).
// Covers what the project's SQL and schema script use; anything else is passed through unchanged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    // One PostgreSQL statement. Kind is the first T-SQL word ("select", "insert", ...) or "skip".
    class Stmt
    {
        public string Sql, Kind, Table;
        public List<string> Params = new List<string>();  // T-SQL names behind $1, $2, ...
        public Dictionary<string, string> Names = new Dictionary<string, string>(); // lower case -> spelling
    }

    static class TSql
    {
        // K: w word, q [quoted] name, s string, n number, p @param, v @@variable, o operator/punctuation
        public struct Tok { public char K; public string T; public Tok(char k, string t) { K = k; T = t; } public string L => T?.ToLowerInvariant(); }

        static readonly HashSet<string> Hints = new HashSet<string> { "nolock", "readpast", "rowlock", "updlock", "holdlock", "tablock", "tablockx", "paglock", "xlock", "readuncommitted", "readcommitted", "nowait", "index", "serializable", "repeatableread", "forceseek" };
        // words PostgreSQL will not take as a bare name or label
        static readonly HashSet<string> PgOnly = new HashSet<string> { "year", "month", "day", "hour", "minute", "second", "limit", "offset", "both", "leading", "trailing", "only", "window", "returning", "array", "analyse", "analyze", "asymmetric", "symmetric", "do", "placing", "variadic", "verbose", "ilike", "similar", "overlaps" };
        static readonly HashSet<string> Starts = new HashSet<string> { "select", "insert", "update", "delete", "set", "declare", "create", "alter", "drop", "truncate", "use", "exec", "execute", "if", "begin", "commit", "rollback", "print", "merge" };
        /// <summary>
        /// Statements that start with these words get Kind skip and no SQL text, while SQL Server
        /// would run them. So SET options and assignments, USE, PRINT, BEGIN, COMMIT and ROLLBACK
        /// have no effect, and no transaction is opened. An IF keeps no condition: Split makes a
        /// body such as DROP after the test into its own statement, which is translated like any
        /// other.
        /// </summary>
        static readonly HashSet<string> Skip = new HashSet<string> { "set", "use", "print", "if", "begin", "commit", "rollback", "go" };
        /// <summary>
        /// tinyint becomes smallint, which allows negative and larger values where SQL Server keeps
        /// tinyint within 0 to 255.
        /// </summary>
        static readonly Dictionary<string, string> Types = new Dictionary<string, string> {
            ["nvarchar"] = "varchar", ["varchar"] = "varchar", ["nchar"] = "char", ["char"] = "char", ["ntext"] = "text", ["text"] = "text",
            ["int"] = "int", ["integer"] = "int", ["bigint"] = "bigint", ["smallint"] = "smallint", ["tinyint"] = "smallint", ["bit"] = "boolean",
            ["float"] = "float8", ["real"] = "real", ["decimal"] = "decimal", ["numeric"] = "numeric", ["money"] = "numeric(19,4)", ["smallmoney"] = "numeric(10,4)",
            ["datetime"] = "timestamp(3)", ["datetime2"] = "timestamp", ["smalldatetime"] = "timestamp(0)", ["date"] = "date", ["time"] = "time",
            ["datetimeoffset"] = "timestamptz", ["uniqueidentifier"] = "uuid", ["varbinary"] = "bytea", ["binary"] = "bytea", ["image"] = "bytea",
            ["sysname"] = "varchar(128)", ["xml"] = "xml" };

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>(); int i = 0, n = s.Length;
            Func<int, char> at = k => k < n ? s[k] : '\0';
            while (i < n)
            {
                char c = s[i]; int j = i + 1;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && at(j) == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && at(j) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && at(j) == '\''))
                {
                    int k = c == '\'' ? j : j + 1;
                    while (k < n && !(s[k] == '\'' && at(k + 1) != '\'')) k += s[k] == '\'' ? 2 : 1;
                    int st = c == '\'' ? i : j;
                    r.Add(new Tok('s', s.Substring(st, Math.Min(k + 1, n) - st))); i = k + 1; continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); int k = j;
                    for (; k < n; k++) { if (s[k] == close) { if (at(k + 1) == close) { sb.Append(close); k++; } else break; } else sb.Append(s[k]); }
                    r.Add(new Tok('q', sb.ToString())); i = k + 1; continue;
                }
                if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    int k = c == '@' && at(j) == '@' ? j + 1 : j;
                    while (k < n && (char.IsLetterOrDigit(s[k]) || s[k] == '_' || s[k] == '$' || s[k] == '#' || s[k] == '@')) k++;
                    string w = s.Substring(i, k - i);
                    r.Add(new Tok(c != '@' ? 'w' : w.StartsWith("@@") ? 'v' : 'p', w)); i = k; continue;
                }
                if (char.IsDigit(c) || (c == '.' && char.IsDigit(at(j))))
                {
                    int k = i;
                    while (k < n && (char.IsDigit(s[k]) || s[k] == '.')) k++;
                    if (k < n && (s[k] == 'e' || s[k] == 'E') && (char.IsDigit(at(k + 1)) || ((at(k + 1) == '-' || at(k + 1) == '+') && char.IsDigit(at(k + 2))))) { k += 2; while (k < n && char.IsDigit(s[k])) k++; }
                    r.Add(new Tok('n', s.Substring(i, k - i))); i = k; continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "!<" || two == "!>" || two == "||" || two == "::") { r.Add(new Tok('o', two)); i += 2; continue; }
                r.Add(new Tok('o', c.ToString())); i++;
            }
            return r;
        }

        // Splits a batch into statements: at ';' and where a new statement keyword starts at paren depth 0.
        public static List<List<Tok>> Split(List<Tok> toks)
        {
            var res = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0; bool values = false;
            foreach (var t in toks)
            {
                if (t.T == "(") depth++; else if (t.T == ")") depth--;
                if (depth == 0 && t.K == 'o' && t.T == ";") { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); values = false; continue; }
                if (depth == 0 && t.K == 'w' && cur.Count > 0 && StartsNew(cur, t.L, values)) { res.Add(cur); cur = new List<Tok>(); values = false; }
                if (t.K == 'w' && t.L == "values") values = true;
                cur.Add(t);
            }
            if (cur.Count > 0) res.Add(cur);
            return res;
        }

        static bool StartsNew(List<Tok> cur, string w, bool values)
        {
            string kind = cur[0].L, prev = cur[cur.Count - 1].L;
            if (!Starts.Contains(w) || (prev == "on" && (w == "delete" || w == "update"))) return false;
            if (kind == "create" || kind == "alter")
                return w == "create" || w == "insert" || w == "set" || w == "if" || w == "use" || w == "print" || w == "exec" || w == "declare" || (w == "alter" && kind == "create");
            if (w == "select")
                return !(prev == "union" || prev == "all" || prev == "except" || prev == "intersect" || kind == "with" || (kind == "insert" && !values));
            if (w == "set") return kind != "update";
            return true;
        }

        public static List<Stmt> Translate(string sql, Func<string, bool> isStringParam)
        {
            return Split(Lex(sql)).Select(st => One(st, isStringParam)).ToList();
        }

        static string Quote(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

        static Stmt One(List<Tok> st, Func<string, bool> isStr)
        {
            var r = new Stmt { Kind = st[0].K == 'w' ? st[0].L : "?" };
            // sp_addextendedproperty calls are skipped, and so is ALTER with CHECK or NOCHECK but
            // no ADD. Constraints are therefore never switched off or on, as SQL Server would do.
            if (Skip.Contains(r.Kind) || ((r.Kind == "exec" || r.Kind == "execute") && st.Any(t => t.L == "sp_addextendedproperty")) || (r.Kind == "alter" && st.Any(t => t.L == "check" || t.L == "nocheck") && !st.Any(t => t.L == "add"))) { r.Kind = "skip"; return r; }
            bool ddl = r.Kind == "create" || r.Kind == "alter";
            if (r.Kind == "alter") st = AlterDefault(st);
            int n = st.Count;
            var match = new int[n]; var open = new Stack<int>();
            for (int k = 0; k < n; k++) { if (st[k].T == "(" && st[k].K == 'o') open.Push(k); else if (st[k].T == ")" && st[k].K == 'o' && open.Count > 0) match[match[k] = open.Pop()] = k; }
            var sb = new StringBuilder(); var pm = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var after = new Dictionary<int, string>(); var openAs = new Dictionary<int, string>(); var limits = new Dictionary<int, string>();
            var fn = new Stack<string>(); int depth = 0;
            if (r.Kind == "insert")
            {
                int k = n > 1 && st[1].L == "into" ? 2 : 1;
                while (k + 1 < n && st[k + 1].T == ".") { k += 2; while (k < n && st[k].T == ".") k++; }
                if (k < n && (st[k].K == 'w' || st[k].K == 'q')) r.Table = Quote(st[k].T);
            }
            Action<string> emit = x => sb.Append(x).Append(' ');
            Func<string, string> param = name =>
            {
                if (!pm.TryGetValue(name, out int ix)) { r.Params.Add(name); pm[name] = ix = r.Params.Count; }
                return "$" + ix;
            };
            Func<Tok, bool> isS = x => x.K == 's' || (x.K == 'p' && isStr(x.T));
            for (int i = 0; i < n; i++)
            {
                Tok t = st[i], prev = i > 0 ? st[i - 1] : default, next = i + 1 < n ? st[i + 1] : default;
                string lw = t.L, nl = next.L;
                if ((t.K == 'w' || t.K == 'q') && nl == "." && (lw == "dbo" || (i + 2 < n && (st[i + 2].T == "." || st[i + 2].L == "dbo"))))
                { while (i + 1 < n && st[i + 1].T == ".") i++; continue; } // [db].[dbo].T, db..T, dbo.T -> T
                if (t.K == 'o')
                {
                    if (t.T == "(")
                    {
                        // Table hints such as NOLOCK are dropped along with their parentheses, so
                        // the locking they ask of SQL Server does not happen.
                        if (Hints.Contains(nl ?? "") && match[i] > i) { i = match[i]; continue; } // T (nolock)
                        fn.Push(prev.K == 'w' ? prev.L : ""); depth++;
                        emit(openAs.TryGetValue(i, out var o) ? o : "("); continue;
                    }
                    if (t.T == ")")
                    {
                        if (limits.TryGetValue(depth, out var lim)) { emit("limit " + lim); limits.Remove(depth); }
                        depth--; if (fn.Count > 0) fn.Pop();
                        emit(")"); if (after.TryGetValue(i, out var a)) emit(a); continue;
                    }
                    if (t.T == "+" && (isS(prev) || isS(next))) { emit("||"); continue; }
                    emit(t.T == "!<" ? ">=" : t.T == "!>" ? "<=" : t.T); continue;
                }
                if (t.K == 's' || t.K == 'n') { emit(t.T); continue; }
                if (t.K == 'p') { emit(param(t.T)); continue; }
                if (t.K == 'v')
                {
                    // @@ERROR is always 0, @@VERSION is a fixed prefix joined to PostgreSQL's
                    // version(), and any @@ variable not listed becomes null. SQL Server instead
                    // gives the last statement's error number, its own version text and each
                    // variable's value.
                    emit(lw == "@@identity" || lw == "@@rowcount" || lw == "@@trancount" ? param(lw) : lw == "@@version" ? "'Microsoft SQL Server stand-in on ' || version()"
                        : lw == "@@spid" ? "pg_backend_pid()" : lw == "@@error" ? "0" : "null");
                    continue;
                }
                // names and keywords
                bool typeCtx = (ddl && (prev.K == 'w' || prev.K == 'q') && prev.L != "table" && prev.L != "exists") || (prev.L == "as" && fn.Count > 0 && fn.Peek() == "cast");
                if (typeCtx && Types.TryGetValue(lw, out var pgType))
                {
                    if (nl == "(" && match[i + 1] > i)
                    {
                        // A size or precision is dropped for max, binary, date-time and float
                        // types. So float(24) becomes 8-byte float8, although SQL Server stores
                        // float(1) to float(24) as 4-byte real.
                        if (st[i + 2].L == "max" || pgType == "bytea" || pgType.Contains("timestamp") || lw == "float") { if (st[i + 2].L == "max" && pgType != "bytea") pgType = "text"; i = match[i + 1]; }
                    }
                    emit(pgType); continue;
                }
                if (t.K == 'q')
                {
                    if (!r.Names.ContainsKey(lw)) r.Names[lw] = t.T;
                    emit(Quote(t.T)); continue;
                }
                if (nl == "(" && match[i + 1] > i)
                {
                    int close = match[i + 1];
                    switch (lw)
                    {
                        case "isnull": emit("coalesce"); continue;
                        case "len": emit("length"); continue;
                        case "sum": emit("tsum"); continue;
                        case "getdate": case "sysdatetime": case "current_timestamp": emit("localtimestamp"); i = close; continue;
                        case "getutcdate": case "sysutcdatetime": emit("(now() at time zone 'utc')"); i = close; continue;
                        case "newid": emit("gen_random_uuid()"); i = close; continue;
                        case "scope_identity": emit(param("@@identity")); i = close; continue;
                        case "count":
                            if (close + 2 < n && st[close + 1].L == "over" && st[close + 2].T == "(") close = match[close + 2];
                            emit("cast(count"); after[close] = "as int)"; continue;
                        case "year": case "month": case "day":
                            emit("cast(extract"); openAs[i + 1] = "(" + lw + " from"; after[close] = "as int)"; continue;
                    }
                }
                if (ddl)
                {
                    // IDENTITY's seed and step are dropped, so numbering starts at 1 and steps by
                    // 1 whatever SQL Server was told.
                    if (lw == "identity") { emit("generated by default as identity"); if (nl == "(") i = match[i + 1]; continue; }
                    if (lw == "clustered" || lw == "nonclustered" || lw == "asc" || lw == "desc") continue;
                    // WITH NOCHECK is dropped, so adding a constraint still checks the rows
                    // already in the table, which SQL Server would skip.
                    if (lw == "with" && (nl == "(" || nl == "check" || nl == "nocheck")) { i = nl == "(" ? match[i + 1] : i + 1; continue; }
                    if ((lw == "on" || lw == "textimage_on") && next.K != 'o' && (nl == "primary" || lw == "textimage_on") && (i + 2 >= n || st[i + 2].L != "key")) { i++; continue; }
                }
                if (lw == "with" && nl == "(" && i + 2 < n && Hints.Contains(st[i + 2].L ?? "")) { i = match[i + 1]; continue; }
                if (lw == "top")
                {
                    string lim;
                    if (nl == "(" && match[i + 1] == i + 3) { var x = st[i + 2]; lim = x.K == 'p' ? param(x.T) : x.T; i += 3; }
                    else { lim = next.K == 'p' ? param(next.T) : next.T; i++; }
                    limits[depth] = lim; continue;
                }
                // COLLATE and its collation name are dropped, so the collation asked for is not
                // applied.
                if (lw == "collate") { i++; continue; }
                if (lw == "delete" && nl != "from") { emit("delete from"); continue; }
                if (lw == "insert" && nl != "into") { emit("insert into"); continue; }
                if (lw == "drop" && nl == "table" && i + 2 < n && st[i + 2].L != "if") { emit("drop table if exists"); i++; continue; }
                if (t.K == 'w')
                {
                    if (!r.Names.ContainsKey(lw)) r.Names[lw] = t.T;
                    if (PgOnly.Contains(lw) || lw.Contains("#") || lw.Contains("$")) { emit(Quote(t.T)); continue; }
                }
                emit(t.T);
            }
            if (limits.TryGetValue(0, out var l0)) emit("limit " + l0);
            r.Sql = sb.ToString().TrimEnd();
            return r;
        }

        // ALTER TABLE T ADD [CONSTRAINT c] DEFAULT (x) FOR col  ->  ALTER TABLE T ALTER COLUMN col SET DEFAULT (x)
        static List<Tok> AlterDefault(List<Tok> st)
        {
            int add = st.FindIndex(t => t.L == "add"), def = st.FindIndex(t => t.L == "default"), fr = st.FindLastIndex(t => t.L == "for");
            if (add < 0 || def < add || fr < def || fr + 1 >= st.Count) return st;
            var r = st.Take(add).ToList();
            r.Add(new Tok('w', "alter")); r.Add(new Tok('w', "column")); r.Add(st[fr + 1]); r.Add(new Tok('w', "set"));
            r.AddRange(st.Skip(def).Take(fr - def));
            return r;
        }
    }
}
